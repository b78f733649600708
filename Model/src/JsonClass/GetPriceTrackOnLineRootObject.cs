namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method GetPriceTrackOnLine (价格跟踪).
    /// </summary>
    public class GetPriceTrackOnLineRootObject
    {
        public string Userid { get; set; }
        public string BelratorSign { get; set; }
        public string PageIndex { get; set; }
    }
}
