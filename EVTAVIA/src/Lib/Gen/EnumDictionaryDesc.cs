namespace EVTAVIA.Controllers
{
    /// <summary>The kinds of the settings dictionary: their codes are not in this repository.</summary>
    public static class EnumDictionaryDesc
    {
        public static class Type
        {
            public static string SYSCONTROL_PARAM { get { throw Lacking.Of("EnumDictionaryDesc.Type.SYSCONTROL_PARAM"); } }
        }
    }
}
