using DBUtility.PhoneInterface;

namespace App.Instances
{
    public static class UserLimitRules
    {
        public static bool InitializeUserLimit(BasePhoneInterface edition, string limitSet) => edition.Initial_Belrator_UserLimitNew(limitSet);
    }
}
