namespace WELRENIX
{
    /// <summary>The entry points of the 7.8 upgrade that Install calls.</summary>
    public partial class HistoricalVersion78
    {
        /// <summary>Structure, then the edition's data.</summary>
        public bool InstallScript078(string EditionName)
        {
            return TableStructure() && TableData(EditionName);
        }

        /// <summary>Structure only, as in the table-structure upgrade.</summary>
        public bool RunHistoricalVersion78()
        {
            return TableStructure();
        }
    }
}
