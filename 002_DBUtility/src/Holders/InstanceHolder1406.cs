using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder1406
    {
        public static string Get(GetSerialTrackOnLineRootObject model) => model.serial;
    }
}
