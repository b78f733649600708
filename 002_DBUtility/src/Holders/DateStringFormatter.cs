using DBUtility.WEBEditionName;

namespace Holders
{
    public static class DateStringFormatter
    {
        public static string Format(string value) => Belrator_BTypeClass.GetSpellCode(value);
    }
}
