using Model.JsonClass;

namespace Holders
{
    public static class StaticHolder59
    {
        public static string Get(LookBTypeNoteRootObject m) => m.BillType;
    }
}
