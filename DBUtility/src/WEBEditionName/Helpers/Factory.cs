using DBUtility.PhoneInterface;

namespace DBUtility
{
    /// <summary>The phone edition classes by name (DispatchBillPubClass's Factory).</summary>
    internal static class Factory
    {
        public static BasePhoneInterface GetIPhone(string editionName)
        {
            return PhoneInterfaceManger.getPhoneInterfaceVersion(editionName);
        }
    }
}
