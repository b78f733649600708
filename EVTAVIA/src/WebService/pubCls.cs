namespace DBUtility
{
    /// <summary>The statement builder of the image upload (UpMoreImage) for a bill type's action.</summary>
    public class pubCls
    {
        /// <summary>
        /// The statements of an action (actionCode) on the bill type's SQL template (sql) for an
        /// image index and a pad: how they are built is not in this repository.
        /// </summary>
        public string[] getSql(string actionCode, string sql, string indexName, string padSerialNumber)
        {
            throw new System.NotSupportedException("pubCls.getSql: how the statements of action " + actionCode + " are built is not in this repository.");
        }
    }
}
