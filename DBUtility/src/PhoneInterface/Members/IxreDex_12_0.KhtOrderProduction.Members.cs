using System;

namespace DBUtility.PhoneInterface
{
    public partial class IxreDex_12_0
    {
        /// <summary>The text of a value; null and DBNull give "".</summary>
        private static string ObjToStr(object value)
        {
            return value == null || value == DBNull.Value ? "" : value.ToString();
        }

        /// <summary>The purchase-order filter of an account (how it is built is not in this repository).</summary>
        private string POrderWhereItem(string accountId)
        {
            throw NotInRepository.Rule("IxreDex_12_0.POrderWhereItem");
        }

        /// <summary>A date as a quoted SQL literal's text.</summary>
        private static string SqlText(DateTime value)
        {
            return SqlText(value.ToString("yyyy-MM-dd HH:mm:ss"));
        }
    }
}
