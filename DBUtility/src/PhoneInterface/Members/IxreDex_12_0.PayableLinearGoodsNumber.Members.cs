namespace DBUtility.PhoneInterface
{
    public partial class IxreDex_12_0
    {
        /// <summary>A label's column or condition of the unit report (how it is built is not in this repository).</summary>
        private string GetLabelContent(string label, string a, string b, string endDate)
        {
            throw NotInRepository.Rule("IxreDex_12_0.GetLabelContent");
        }

        /// <summary>string.Format of a statement with the unit code.</summary>
        private static string FormatStatement(string format, string unitCode)
        {
            return string.Format(format, unitCode);
        }
    }
}
