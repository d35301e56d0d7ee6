/*
 * Creates one engine instance in a static field, shared by both settings views.
 */
using ExportMobileWMVAddonLib;

namespace ExportMobileWMVAddonDll
{
    class SaveEngine
    {
        public static MVExportMobileWMVAddon m_ExportMobileWMVEngine = new MVExportMobileWMVAddonClass();
    }
}
