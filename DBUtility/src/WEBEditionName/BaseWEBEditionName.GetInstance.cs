namespace DBUtility.WEBEditionName
{
    public abstract partial class BaseWEBEditionName
    {
        /// <summary>
        /// The edition class for a web-console request, by its class name (e.g. "IxreDex_12_0");
        /// hands on to WEBEditionNameManger, which creates and caches one instance per name and
        /// yields null for an unknown name.
        /// </summary>
        public static BaseWEBEditionName GetInstance(string editionName)
        {
            return WEBEditionNameManger.getPhoneInterfaceVersion(editionName);
        }
    }
}
