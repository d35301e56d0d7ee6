/*
 * Creates the single export engine that the add-on control and the settings window share.
 */
using ExportComputerDVAVIAddonLib;

namespace ExportComputerDVAVIAddonDll
{
    internal class SaveEngine
    {
        public static MVExportComputerDVAVIAddon m_ExportComputerAVIEngine = new MVExportComputerDVAVIAddonClass();
    }
}
