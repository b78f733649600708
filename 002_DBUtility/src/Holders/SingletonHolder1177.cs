using static Model.Web_Query;

namespace Holders
{
    public static class SingletonHolder1177
    {
        public static int Get(GetDispatchBillSetDataModel m) => m.Page;

        public static int Read(GetDispatchBillSetDataModel m) => m.Page;
    }
}
