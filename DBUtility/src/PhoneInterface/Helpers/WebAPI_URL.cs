namespace DBUtility.PhoneInterface
{
    /// <summary>The named values of WebAPI_URL that the phone classes read. A value this repository does not hold fails when read, naming itself.</summary>
    internal static class WebAPI_URL
    {
        public static string GETPTYPESTOCKCARGOQTYWEB
        {
            get { return NotInRepository.Value<string>("WebAPI_URL.GETPTYPESTOCKCARGOQTYWEB"); }
        }

        public static string GetStockHasQtyCargoListWeb
        {
            get { return NotInRepository.Value<string>("WebAPI_URL.GetStockHasQtyCargoListWeb"); }
        }
    }
}
