using System;
using DBUtility.WEBEditionName;

namespace Holders
{
    /// <summary>
    /// An edition's where-clause builder for one value (flag, mode, column, value). The method it
    /// stands for is in no file of the repository and its SQL text cannot be recovered, so it refuses.
    /// </summary>
    public static class WhereClauseBuilder
    {
        public static string Build(BaseWEBEditionName self, bool apply, string mode, string column, string value) =>
            throw new NotSupportedException("WhereClauseBuilder.Build: the edition's condition builder is not in this repository");
    }
}
