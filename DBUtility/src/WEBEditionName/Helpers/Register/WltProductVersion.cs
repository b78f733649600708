namespace DBUtility.WEBEditionName
{
    /// <summary>The product version that BaseWEBEditionName.GetRegisteList keys the registration list by (with the hardware description).</summary>
    internal sealed class WltProductVersion
    {
    }
}
