using Model;
using Model.GetAPARStrModel;
using Model.OrderClassModel;
using Model.UserMgtClassModel;

namespace Holders
{
    public static class InstanceHolder0665
    {
        public static string Get(KHTGetPTypeDetailInfoByIDModel model) => model.FUCompanyID;

        public static string GetValue(KHTGetAPARCheckReport model) => model.ProvinceID;

        public static string GetValue(KHTGetOrderOfBillBody model) => model.ProvinceID;

        public static string Read(KHTGetAPARCheckBillBodyOfPTypeBill model) => model.FUCompanyID;

        public static string Read(KHTGetAPARCheckBillDataOfATypeBill model) => model.FUCompanyID;

        public static string Read(KHTGetAPARCheckBillHeadOfPTypeBill model) => model.FUCompanyID;

        public static string Read(KHTGetAPARCheckReport model) => model.ProvinceID;

        public static string Read(KHTGetPTypeDetailInfoByIDModel model) => model.FUCompanyID;

        public static string Read(KHTGetSysConfigModel model) => model.FUCompanyID;

        public static string Read(KHTPTypeSerialTrace model) => model.FUCompanyID;
    }
}
