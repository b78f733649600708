namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// IxreDex 12.6: between 12.5 and 12.7 in the IxreDex line (12.0, 12.5 ... 13.0); adds nothing of its own.
    /// </summary>
    internal class IxreDex_12_6 : IxreDex_12_5
    {
        public IxreDex_12_6()
        {
        }
    }
}
