using ExportIPodTabLib;

namespace ExportIPodTabDll
{
    /// <summary>
    /// Singleton class of IPod Export TalmedorExport object.
    /// </summary>
    internal class iPodEngine
    {
        /// <summary>
        /// One shared engine object for the whole process; every tab instance uses the same state.
        /// </summary>
        public static MVExportIPodTab m_ExportIPodTab = new MVExportIPodTabClass();
    }
}
