namespace Model.HttpTool
{
    /// <summary>Replies of the boss-report and data-board methods.</summary>
    public static class HttpTool
    {
        /// <summary>The reply to a request that lacks its company or database code (as GetBillCode answers it).</summary>
        public static string GetParameterStateReturnValue()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(new { State = "Error", Value = "传入值错误！" });
        }
    }
}
