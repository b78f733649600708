using DBUtility;

namespace Holders
{
    public static class InstanceHolder1107
    {
        public static void Set(DispatchBillPubClass.Belrator_DispatchBillCourse course, string value) => course.Comment = value;
    }
}
