using System.Configuration;

namespace LIB_Shicai
{
    /// <summary>
    /// DES text of the USB-key login table (the key and account-set name stored encrypted). The key
    /// is the appSettings value "UsbKeyDesKey"; without it the login stops naming the setting.
    /// </summary>
    public static class DesEncrypt
    {
        public static string Decrypt(string text)
        {
            string key = ConfigurationManager.AppSettings["UsbKeyDesKey"];
            if (string.IsNullOrEmpty(key)) throw new ConfigurationErrorsException("appSettings key 'UsbKeyDesKey' is not set");
            return new DBUtility.DESEncrypt().Decrypt(text, key);
        }
    }
}
