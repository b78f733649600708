using DBUtility.PhoneInterface;
using WELRENIX.HistoricalVersion;

namespace App.Instances
{
    public static class InstanceHolder124
    {
        public static BasePhoneInterface Invoke(string editionName) => BasePhoneFactory.Creator(editionName);
    }
}
