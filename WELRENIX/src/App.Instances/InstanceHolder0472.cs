using System.Collections.Generic;
using WELRENIX;

namespace App.Instances
{
    public static class InstanceHolder0472
    {
        public static int Call(List<Initial_Belrator_UserLimitNewModel> list) => list.Count;
    }
}
