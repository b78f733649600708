/*
 * Overrides the parameterless Initial_Belrator_UserLimitNew so that it runs the overload taking
 * ora8bg25.
 */
using System.Data.SqlClient;
using DBUtility;
using ClassLibraryMD;
using DBUtility.PhoneInterface;

namespace WELRENIX
{
    internal partial class ERPA8Top_98_3:DBUtility.PhoneInterface.ERPA8Top_98_3
    {
        public override bool Initial_Belrator_UserLimitNew()
        {
            // The overload's boolean result is returned unchanged.
            return Initial_Belrator_UserLimitNew(ora8bg25);
        }

    }
}
