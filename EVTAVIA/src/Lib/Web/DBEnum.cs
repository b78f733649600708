/*
 * Groups three small code enums; State maps Fail to 0 and Success to 1.
 */
namespace EVTAVIA.Controllers
{
    public static class DBEnum
    {
        public enum State
        {
            Fail = 0,
            Success = 1
        }

        public enum MessageBasic
        {
            YYT = 0
        }

        public enum AppOpenType
        {
            Url = 0
        }
    }
}
