using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The named values of table that the phone classes read.</summary>
    internal static class table
    {
        public static string PRestriction()
        {
            return "PRestriction";
        }

        public static string tb_PTypeEditionCustom()
        {
            return "tb_PTypeEditionCustom";
        }

        public static string tb_PType()
        {
            return "tb_PType";
        }
    }
}
