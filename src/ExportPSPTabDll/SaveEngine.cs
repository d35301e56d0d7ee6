/*
 * Holds the single engine instance that every tab method calls through.
 */
using ExportPSPTabLib;

namespace ExportPSPTabDll
{
	class SaveEngine
    {
        public static ExportPSPTabLib.MVExportPSPTab m_ExportPSPTab = new ExportPSPTabLib.MVExportPSPTabClass();
    }
}
