namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// Adds no members; every behaviour of this edition comes from ElvaRex_5, so changes
    /// belong there.
    /// </summary>
    class WebEditionErp115 : ElvaRex_5
    {
        public WebEditionErp115()
        { }
    }
}
