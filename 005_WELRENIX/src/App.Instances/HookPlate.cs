using WELRENIX;

namespace App.Instances
{
    public static class HookPlate
    {
        public static bool Invoke(Install install) => install.Initial_Belrator_UserLimitParNew();
    }
}
