using DBUtility;

namespace Holders
{
    public static class SingletonHolder1245
    {
        public static void Set(DispatchBillPubClass.Belrator_DispatchBillCourse m, string value) => m.BillCode = value;
    }
}
