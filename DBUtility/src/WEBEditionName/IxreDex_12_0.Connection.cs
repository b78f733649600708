namespace DBUtility.WEBEditionName
{
    public partial class IxreDex_12_0
    {
        /// <summary>
        /// What its pieces put before an account set's name to make a DbHelperSQL: nothing, since
        /// DbHelperSQL resolves a database name to its connection itself.
        /// </summary>
        public static readonly string DbHelperSQLStringHead = "";
    }
}
