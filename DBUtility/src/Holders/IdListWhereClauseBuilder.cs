using System;
using DBUtility.WEBEditionName;

namespace Holders
{
    /// <summary>
    /// An edition's where-clause builder over an id list (flag, mode, column, values). The method it
    /// stands for is in no file of the repository and its SQL text cannot be recovered, so it refuses.
    /// </summary>
    public static class IdListWhereClauseBuilder
    {
        public static string Build(BaseWEBEditionName self, bool apply, string mode, string column, string[] values) =>
            throw new NotSupportedException("IdListWhereClauseBuilder.Build: the edition's id-list condition builder is not in this repository");
    }
}
