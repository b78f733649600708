namespace DBUtility.WEBEditionName
{
    public partial class Belrator_BTypeLeveal
    {
        /// <summary>The pinyin initial of one character.</summary>
        private static string GetCharSpellCode(string c)
        {
            return PinYin.GetPYChar(c);
        }
    }
}
