namespace DBUtility.WEBEditionName
{
    /// <summary>Whose login a connection uses (ERPA8Top_98_3 asks for the administrator's).</summary>
    internal enum SqlConnectionOwner
    {
        Admin
    }
}
