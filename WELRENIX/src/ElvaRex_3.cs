/*
 * Makes the parameterless user-limit setup pass LimitConfig.UserLimitNew to the one-argument
 * overload and return its result.
 */
using App.Instances;
using DBUtility.PhoneInterface;

namespace WELRENIX
{
	internal partial class ElvaRex_3 : DBUtility.PhoneInterface.ElvaRex_3
	{
		public override bool Initial_Belrator_UserLimitNew()
		{
			return this.Initial_Belrator_UserLimitNew(LimitConfig.UserLimitNew);
		}
	}
}
