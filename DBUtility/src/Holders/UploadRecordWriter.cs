using System;
using System.Collections.Generic;
using DBUtility;

namespace Holders
{
    /// <summary>
    /// Hands a named set of values to the account set's database (the pick/completion upload record).
    /// What it runs is not in the repository (the name and every key are hidden), so it refuses.
    /// </summary>
    public static class UploadRecordWriter
    {
        public static int Upload(DbHelperSQL helper, string name, Dictionary<string, object> values) =>
            throw new NotSupportedException("UploadRecordWriter.Upload: the upload call it stands for is not in this repository");
    }
}
