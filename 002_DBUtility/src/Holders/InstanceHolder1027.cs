using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder1027
    {
        public static string Get(GetBillDateorPersonRootObject model) => model.EntryId;

        public static string Invoke(GetBillDateorPersonRootObject model) => model.EntryId;
    }
}
