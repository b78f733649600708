namespace Holders
{
    public static class A_Enum
    {
            public static object HandleOrderType { get; set; }

        public static object YesNo { get; set; }

}
}
