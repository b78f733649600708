using DBUtility.PhoneInterface;

namespace Holders
{
    public static class InternalSelfHolder128
    {
        public static string BuildColligateQuery(BasePhoneInterface self, string title, string columnName, string mores) => self.BuildColligateQuery(title, columnName, mores);
    }
}
