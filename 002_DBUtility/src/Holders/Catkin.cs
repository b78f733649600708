using DBUtility.Class;

namespace Holders
{
    public static class Catkin
    {
        public static JsonUtility Create() => new JsonUtility();
    }
}
