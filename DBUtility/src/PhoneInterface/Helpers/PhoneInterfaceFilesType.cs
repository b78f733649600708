namespace DBUtility.PhoneInterface
{
    /// <summary>Kinds of the phone's data-package files; their codes are not in this repository (no [Description]).</summary>
    internal enum PhoneInterfaceFilesType
    {
        Basic_Save
    }
}
