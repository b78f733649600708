namespace DBUtility
{
    /// <summary>WebEditionQueryProvider's "using static" base: the hidden text table it reads by id.</summary>
    internal static class C_BaseHelper
    {
        /// <summary>replace[id]: text the program hides by id; the table is not in this repository.</summary>
        public static readonly WEBEditionName.HiddenTextTable replace = new WEBEditionName.HiddenTextTable("C_BaseHelper.replace");
    }
}
