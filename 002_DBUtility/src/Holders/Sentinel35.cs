using Model.JsonClass;

namespace Holders
{
    public static class Sentinel35
    {
        public static string Invoke(GetOneUserSignDataObject model) => model.TerminalID;
    }
}
