/*
 * Tests whether a DataRow matches by searching the holder's mobile text for one column's value
 * wrapped in delimiters.
 */
using System.Data;
using Holders;
using System;

namespace DBUtility.WEBEditionName
{
    public partial class IxreDex_12_0 : BaseWEBEditionName
    {
        internal sealed partial class MobileHolder
        {
            internal bool IsMatchingRow(DataRow T)
            {
                // Containment becomes 1 or 0 and is compared with a constant, which decides which
                // outcome counts as a match.
                return (mobile.Contains(StringResources.GetString(18350) + Convert.ToString(T[StringResources.GetString(358519)]) + StringResources.GetString(18350)) ? 1 : 0) == IntConstants.Get(351672);
            }
        }
    }
}
