using System.Collections.Generic;
using WELRENIX;

namespace App.Instances
{
    public static class ThimbleStub
    {
        public static Initial_Belrator_UserLimitNewModel Call(List<Initial_Belrator_UserLimitNewModel> list, int index) => list[index];
    }
}
