namespace BasePressType
{
    /// <summary>
    /// The product lines whose edition names KhtPublicMethod compares with (by description); the
    /// descriptions are not in this repository, so EnumAttribute.GetDesc gives the member name.
    /// </summary>
    internal enum SoftWareVersion
    {
        Food_Service,
        Tobacco
    }
}
