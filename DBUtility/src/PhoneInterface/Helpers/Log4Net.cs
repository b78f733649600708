/*
 * One shared Instance passes each message unchanged to LogHelper.Error, adding no state or
 * formatting.
 */
namespace DBUtility.PhoneInterface
{
    /// <summary>The bill-collection log.</summary>
    internal sealed class Log4Net
    {
        public static readonly Log4Net Instance = new Log4Net();

        public void Error(string message)
        {
            LogHelper.Error(message);
        }
    }
}
