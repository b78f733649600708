using Model;

namespace Holders
{
    public static class SingletonHolder73
    {
        public static void SetTeamID(Belrator_XGPushModel m, string value) => m.TeamID = value;

        public static void Set(Belrator_XGPushModel m, string value) => m.TeamID = value;
    }
}
