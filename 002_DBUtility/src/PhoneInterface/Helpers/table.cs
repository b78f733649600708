using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The named values of table that the phone classes read. A value this repository does not hold fails when read, naming itself.</summary>
    internal static class table
    {
        public static string PRestriction()
        {
            return NotInRepository.Text("table.PRestriction");
        }

        public static string tb_PTypeEditionCustom()
        {
            return NotInRepository.Text("table.tb_PTypeEditionCustom");
        }

        public static string tb_PType()
        {
            return NotInRepository.Text("table.tb_PType");
        }
    }
}
