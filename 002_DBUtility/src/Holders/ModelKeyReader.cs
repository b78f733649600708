using Model.GetAPARStrModel;
using Model.JsonClass;

namespace Holders
{
    public static class ModelKeyReader
    {
        public static string Read(KHTGetAPARCheckBillDataOfATypeBill model) => model.UName;
        public static string Get(AddNewBtypeRootObject model) => model.BTypeID;
    }
}
