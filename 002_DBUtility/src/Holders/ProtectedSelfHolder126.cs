using Model.JsonClass;

namespace Holders
{
    public static class ProtectedSelfHolder126
    {
        public static string Get(LookBTypeNoteRootObject model) => model.BeginDate;
    }
}
