/*
 * Checks a DataRow against the holder's mobile string by searching it for one column's value,
 * wrapped on both sides by the same delimiter string.
 */
using System.Data;
using Holders;
using System;

namespace DBUtility.WEBEditionName
{
    internal partial class WebEditionQueryProvider : BaseWEBEditionName
    {
        internal sealed partial class MobileHolder
        {
            internal bool MatchesMobileRow(DataRow T)
            {
                // The Contains result is turned into 1 or 0 and compared with a looked-up
                // constant, so what true means depends on that constant.
                return (mobile.Contains(StringResources.GetString(18350) + Convert.ToString(T[StringResources.GetString(358519)]) + StringResources.GetString(18350)) ? 1 : 0) == IntConstants.Get(351652);
            }
        }
    }
}
