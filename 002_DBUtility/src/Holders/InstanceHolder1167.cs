using DBUtility;

namespace Holders
{
    public static class InstanceHolder1167
    {
        public static bool Run(DispatchBillPubClass billPub, DispatchBillPubClass.Belrator_DispatchBillCourse course) => billPub.SaveDispatchBillCourse(course);
    }
}
