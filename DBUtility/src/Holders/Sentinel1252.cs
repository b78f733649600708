using Model;

namespace Holders
{
    public static class Sentinel1252
    {
        public static void Apply(KHTGetPTypeDetailInfoByIDModel model, string value) => model.PTypeName = value;
        public static void Assign(KHTGetPTypeDetailInfoByIDModel model, string value) => model.PTypeName = value;
    }
}
