namespace DBUtility.WEBEditionName
{
    /// <summary>The connection source of PunchListQuery's contexts (DA.Instance.Create()).</summary>
    internal sealed class DA
    {
        public static readonly DA Instance = new DA();

        /// <summary>The server connection string.</summary>
        public string Create() { return DbConnectionProvider.DefaultConnection; }
    }
}
