using System;
using System.Data;

namespace OMSAppliction.Common
{
    /// <summary>The data-collection engineers: their queries are not in this repository.</summary>
    public static class cs
    {
        public static DataTable GetCollectionInfoList(string connStr, string fullName, string loginName, string userCode, string dbName)
        {
            throw new NotSupportedException("cs.GetCollectionInfoList: the engineer query is not in this repository");
        }

        public static int DeleteCollectionInfo(string connStr, string ids, string dbName)
        {
            throw new NotSupportedException("cs.DeleteCollectionInfo: the engineer statement is not in this repository");
        }
    }
}
