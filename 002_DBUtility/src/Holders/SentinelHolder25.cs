using Model.JsonClass;

namespace Holders
{
    public static class SentinelHolder25
    {
        public static string Get(LookBTypeNoteRootObject model) => model.EndDate;
    }
}
