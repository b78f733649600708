namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// MITEDEX 12.8, the base of MITEDEX 13.0 (and so of the HHERPH5 editions): the IxreDex 12.8
    /// edition under the MITEDEX name.
    /// </summary>
    internal class MITEDEX_12_8 : IxreDex_12_8
    {
        public MITEDEX_12_8()
        {
        }
    }
}
