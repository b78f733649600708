namespace WELRENIX
{
    public static class MBVC
    {
        /// <summary>The install data set of each customer type.</summary>
        public static class CustomerType
        {
            public static readonly Initial_SQLTableInstallData CT_GM = new Initial_SQLTableInstallData("CT_GM");
        }
    }
}
