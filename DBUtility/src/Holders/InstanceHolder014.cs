using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder014
    {
        public static string Get(LookBTypeNoteRootObject model) => model.BTypeID;
    }
}
