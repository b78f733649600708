namespace DBUtility.WEBEditionName
{
    internal sealed class ExportExcelHelper
    {
        /// <summary>A context on the account set.</summary>
        public DbContext getdbContext(string DBName)
        {
            return DbContext.Create(DBName);
        }
    }
}
