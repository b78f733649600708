using DBUtility.PhoneInterface;

namespace Holders
{
    public static class SingletonHolder1043
    {
        public static string Bind(BasePhoneInterface self, string column, string value) => self.GetMoreLikes(column, value);
    }
}
