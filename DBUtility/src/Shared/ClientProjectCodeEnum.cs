namespace Model
{
    /// <summary>Client project codes, compared with the installation's code (numbered by default: the product's numbers are not in this repository).</summary>
    public enum ClientProjectCodeEnum
    {
        SOLNEREX
    }
}
