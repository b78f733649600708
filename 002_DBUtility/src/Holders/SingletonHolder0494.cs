using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder0494
    {
        public static int Get(GetProcurementDetailObject back) => back.yuecaigou;
    }
}
