namespace DBUtility.PhoneInterface
{
    /// <summary>Maps a stock in/out business kind to its visit kind (the mapping is not in this repository).</summary>
    internal class StockInOutMapping
    {
        public int VisType(string business)
        {
            throw NotInRepository.Rule("StockInOutMapping.VisType");
        }
    }
}
