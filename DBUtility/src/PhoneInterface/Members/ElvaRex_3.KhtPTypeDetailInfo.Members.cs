using System.Data;

namespace DBUtility.PhoneInterface
{
    public partial class ElvaRex_3
    {
        // The BD link service, the BD user's database, code type and menu rights (not in this repository).
        private string GetDataBaseLinkService(string userCode) { throw NotInRepository.Rule("ElvaRex_3.GetDataBaseLinkService"); }
        private string DBUtilityP(string userCode) { throw NotInRepository.Rule("ElvaRex_3.DBUtilityP"); }
        /// <summary>The BD 17 area of a user's company (ElvaRex_3's own GetData, which hides the base's unit-class query here).</summary>
        private new string GetData(string userCode, string companyCode) { throw NotInRepository.Rule("ElvaRex_3.GetData"); }
        private void GetCodeTypeInfo(string userCode, ref string uCode, ref string areaCode) { throw NotInRepository.Rule("ElvaRex_3.GetCodeTypeInfo"); }
        private DataTable GetRightTable(string menuCode, string userCode, string companyCode, DataTable table, string sType, string other) { throw NotInRepository.Rule("ElvaRex_3.GetRightTable"); }
    }
}
