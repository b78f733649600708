using System;
using WELRENIX;

namespace App.Instances
{
    /// <summary>One column of a permission entry; which property it reads is not known in this repository.</summary>
    public static class InstanceHolder111
    {
        public static object Call(Initial_Belrator_UserLimitNewModel entry)
        {
            throw new MissingMemberException(nameof(Initial_Belrator_UserLimitNewModel), "InstanceHolder111: the column this reader stands for is not known in this repository");
        }
    }
}
