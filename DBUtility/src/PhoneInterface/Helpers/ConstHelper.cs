namespace DBUtility.PhoneInterface
{
    /// <summary>The named values of ConstHelper that the phone classes read. A value this repository does not hold fails when read, naming itself.</summary>
    internal static class ConstHelper
    {

        public static string GetSend_Erp_COST_Sellout { get { return NotInRepository.Text("ConstHelper.GetSend_Erp_COST_Sellout"); } }
    }
}
