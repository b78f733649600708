using System;
using WELRENIX;

namespace App.Instances
{
    /// <summary>One column of a permission entry; which property it reads is not known in this repository.</summary>
    public static class LimitModelDateFormatter
    {
        public static object Call(Initial_Belrator_UserLimitNewModel entry)
        {
            throw new MissingMemberException(nameof(Initial_Belrator_UserLimitNewModel), "LimitModelDateFormatter: the column this reader stands for is not known in this repository");
        }
    }
}
