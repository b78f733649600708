/*
 * Overrides one inherited method so that it forwards to a base helper with a fixed class-name
 * identifier.
 */
using System.Data.SqlClient;
using DBUtility;
using DBUtility.VtgDataBase;
using Newtonsoft.Json;
using ClassLibraryMD;
using DBUtility.PhoneInterface;

namespace WELRENIX
{
    internal partial class PhoneUserLimitCheck : DBUtility.PhoneInterface.IxreDex_12_0
    {
        public override bool Initial_Belrator_UserLimitNew()
        {
            // Returns the helper's result unchanged, and passes the same constant identifier on
            // every call.
            return Initial_Belrator_UserLimitNew2(_ClassNameID.HHPJ_12_0_ClassName);
        }
    }
}
