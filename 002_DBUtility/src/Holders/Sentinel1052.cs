using DBUtility;

namespace Holders
{
    public static class Sentinel1052
    {
        public static void Set(DispatchBillPubClass.Belrator_DispatchBillCourse model, string value) => model.BillID = value;
    }
}
