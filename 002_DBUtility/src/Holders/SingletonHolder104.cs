using DBUtility;

namespace Holders
{
    public static class SingletonHolder104
    {
        public static void Set(DispatchBillPubClass.Belrator_DispatchBillCourse model, DispatchBillPubClass.Steps value) => model.StepEnum = value;
    }
}
