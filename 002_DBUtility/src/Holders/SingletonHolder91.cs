using static Model.Web_Query;

namespace Holders
{
    public static class SingletonHolder91
    {
        public static string Get(GetDispatchBillSetDataModel m) => m.DispatchGraspBeginDate;

        public static string Read(GetDispatchBillSetDataModel m) => m.DispatchGraspBeginDate;
    }
}
