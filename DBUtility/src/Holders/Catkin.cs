using DBUtility.PhoneInterface;

namespace Holders
{
    public static class Catkin
    {
        internal static JsonUtility Create() => new JsonUtility();
    }
}
