namespace DBUtility.PhoneInterface
{
    partial class ERPA8Top_98_3
    {
        /// <summary>The log the TOP report queries write to.</summary>
        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger(typeof(ERPA8Top_98_3));
    }
}
