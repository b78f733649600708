namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// Adds no members; every behaviour of this edition comes from ElvaRex_3, so changes
    /// belong there.
    /// </summary>
    class WebEditionErp113 : ElvaRex_3
    {
        public WebEditionErp113()
        { }
    }
}
