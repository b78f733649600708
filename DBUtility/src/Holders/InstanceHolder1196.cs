using Model.JsonClass;

namespace Holders
{
    /// <summary>string.Concat(a, b); on the report model, its Type.</summary>
    public static class InstanceHolder1196
    {
        public static string Invoke(string a, string b) => string.Concat(a, b);
        public static string Get(GetBTypeAPTotalReportRootObject model) => model.Type;
        public static string Invoke(GetBTypeAPTotalReportRootObject model) => model.Type;
    }
}
