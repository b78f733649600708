using System.Data;
using DBUtility.PhoneInterface;

namespace BLL.CodeClass.PhoneClass
{
    public partial class ZenmefenShoppingClass
    {
        /// <summary>The edition class for a shopping request (its EditionName, else the installation's).</summary>
        private BasePhoneInterface ZENMEFENPublicMethod(object model)
        {
            return PhoneOf(model);
        }

        /// <summary>Page <paramref name="page"/> (from 0) of the shopping page size.</summary>
        private DataTable ZENMEFENGetDataTableReQData(DataTable dt, int page)
        {
            return GetPageTableZENMEFEN(dt, page);
        }
    }
}
