using System.Data;
using DBUtility.PhoneInterface;
using Model.UserMgtClassModel;

namespace BLL.CodeClass
{
    /// <summary>The card system's base data (customers) as the edition class reads them.</summary>
    public class ZenraRo
    {
        /// <summary>The base data of kind <paramref name="kind"/> (e.g. WltTransCode.BaseB) into <paramref name="list"/>.</summary>
        public bool WltQueryBaseList(BasePhoneInterface phone, string kind, ref DataTable list, ref string code, ref string msg)
        {
            return phone.WltQueryBaseList(kind, ref list, ref code, ref msg);
        }

        /// <summary>Binds the customers of the serial numbers <paramref name="serialNos"/> to the card user's system.</summary>
        public BTypeInfo u_GetBaseInfoBySerialNo(string baseIMManageSysNo, string kind, string serialNos)
        {
            return BLL.Interface.BaseInterfaceBLL.PhoneOf(null).u_GetBaseInfoBySerialNo(baseIMManageSysNo, kind, serialNos);
        }
    }
}
