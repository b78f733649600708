using System;

namespace EVTAVIA.Controllers
{
    public static class DB_RobotConfig
    {
        public static bool DBReWriteRobot(object dBName, string v1, byte[] tdata, string v2)
        {
            throw Lacking.Of("DB_RobotConfig.DBReWriteRobot");
        }

        public static bool DBReWriteRobotGy(object dBName, string v1, byte[] tdata, string v2)
        {
            throw Lacking.Of("DB_RobotConfig.DBReWriteRobotGy");
        }

        public static bool DBDelRobot(object dBName, string v)
        {
            throw Lacking.Of("DB_RobotConfig.DBDelRobot");
        }

        public static bool DBDelRobotGy(object dBName, string v)
        {
            throw Lacking.Of("DB_RobotConfig.DBDelRobotGy");
        }
    }
}
