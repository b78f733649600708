namespace OMS.Comment
{
    /// <summary>DES (DBUtility.DESEncrypt) of the refund page's values, with the key given.</summary>
    public static class EncryptHelper
    {
        public static string desEncrypt(string text, string key)
        {
            return new DBUtility.DESEncrypt().Encrypt(text, key);
        }

        public static string desDecrypt(string text, string key)
        {
            return new DBUtility.DESEncrypt().Decrypt(text, key);
        }
    }
}
