namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// The edition numbers of the EditionType setting. Their numbering is not in this repository,
    /// so no number has a name here (the edition name then comes from the request).
    /// </summary>
    internal enum EditionType
    {
    }
}
