namespace DBUtility.PhoneInterface
{
    /// <summary>The ES interface's texts by number and its time condition.</summary>
    internal static class EsAllAPI
    {
        internal static class ApiClass
        {
            /// <summary>The text kept under <paramref name="id"/> (hidden text: reading it fails, naming it).</summary>
            public static string GetFun(int id)
            {
                return NotInRepository.Text("EsAllAPI.ApiClass.GetFun(" + id + ")");
            }

            /// <summary>The time condition of a report (how it is built is not in this repository).</summary>
            public static string FormatConditionTime(params string[] parts)
            {
                throw NotInRepository.Rule("EsAllAPI.ApiClass.FormatConditionTime");
            }
        }
    }
}
