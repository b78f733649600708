using Model.JsonClass;

namespace Holders
{
    public static class SharedHolder61
    {
        public static string Get(LookBTypeNoteRootObject model) => model.ETypeID;
    }
}
