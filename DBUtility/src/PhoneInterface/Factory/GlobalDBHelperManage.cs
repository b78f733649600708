namespace DBUtility.PhoneInterface
{
    /// <summary>Hands on to PhoneInterFactory, the one edition factory.</summary>
    public static class GlobalDBHelperManage
    {
        /// <summary>The edition class named by an edition name or by a request's JSON.</summary>
        public static BasePhoneInterface GetDBHelper(string editionOrJson)
        {
            return PhoneInterFactory.CreatePhoneInterface(editionOrJson);
        }
    }
}
