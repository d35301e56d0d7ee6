/*
 * Holds the static engine instance shared by the add-on control and its settings dialog.
 */
namespace ExportHDMOVAddonDll
{
    class SaveEngine
    {
        public static ExportHDMOVAddonLib.MVExportHDMOVAddon m_ExportMOVHDEngine = new ExportHDMOVAddonLib.MVExportHDMOVAddonClass();
    }
}
