using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder1207
    {
        public static string Get(LookBTypeNoteRootObject model) => model.BillNumberId;
    }
}
