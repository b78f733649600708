namespace DBUtility.WEBEditionName
{
    /// <summary>Contexts on a company's account set (IxreDex_12_0's queries).</summary>
    internal sealed class CommParams
    {
        private static readonly CommParams instance = new CommParams();

        public static CommParams GetCommParams() { return instance; }

        /// <summary>A context on the company's account set.</summary>
        public DbContext commContext(string company) { return DbContext.Create(company); }
    }
}
