using Model.JsonClass;

namespace Holders
{
    public static class AlertCodeReader
    {
        public static string Read(GetBTypeAPARTotalObject model) => model.beginDate;
    }
}
