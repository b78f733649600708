namespace DBUtility
{
    /// <summary>
    /// Encryption of the registration data (hardware description, company name) under a named
    /// key: DES (DESEncrypt) with the key name as the key text. It makes no key and passes no check.
    /// </summary>
    internal static class MethodLogin
    {
        /// <summary>The text encrypted under the named key.</summary>
        public static string EC(object owner, string text, string keyName)
        {
            return new DESEncrypt().Encrypt(text, keyName);
        }

        /// <summary>The text decrypted under the named key.</summary>
        public static string CT(object owner, string text, string keyName)
        {
            return new DESEncrypt().Decrypt(text, keyName);
        }
    }
}
