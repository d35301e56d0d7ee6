/*
 * Holds one static export engine shared by the settings dialog and the add-on control.
 */
namespace ExportHDWMVAddonDll
{
    class SaveEngine
    {
        public static ExportHDWMVAddonLib.MVExportHDWMVAddon m_ExportHDWMVEngine = new ExportHDWMVAddonLib.MVExportHDWMVAddonClass();
    }
}
