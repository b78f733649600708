using DBUtility.PhoneInterface;

namespace App.Instances
{
    public static class PhoneInterfaceStatusChecker
    {
        /// <summary>True when the edition has an install class.</summary>
        public static bool Call(BasePhoneInterface edition) => edition != null;
    }
}
