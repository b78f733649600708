namespace DBUtility.PhoneInterface
{
    /// <summary>Hands on to PhoneInterFactory, the one edition factory.</summary>
    public static class CreatePhoneInterface
    {
        /// <summary>The edition class named by an edition name or by a request's JSON.</summary>
        public static BasePhoneInterface CreatePHone(string editionOrJson)
        {
            return PhoneInterFactory.CreatePhoneInterface(editionOrJson);
        }
    }
}
