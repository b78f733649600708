namespace Singletons
{
    public static class DynamicCallSites
    {
            public static object ListConversionSite { get; set; }

        public static object DeserializeSite { get; set; }

        public static object OuterCharSite { get; set; }

        public static object InnerCharSite { get; set; }

        public static object DataSite { get; set; }

}
}
