namespace DBUtility.WEBEditionName
{
    /// <summary>A named procedure parameter of ElvaRex_3's reports.</summary>
    internal sealed class SqlParam
    {
        public string Name;
        public object Value;

        public SqlParam(string name, object value)
        {
            Name = name;
            Value = value;
        }
    }
}
