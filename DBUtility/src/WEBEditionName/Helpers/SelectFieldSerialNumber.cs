namespace DBUtility.WEBEditionName
{
    /// <summary>Positions in IxreDex_12_0's line/station name slots, numbered as their names say.</summary>
    internal static class SelectFieldSerialNumber
    {
        public const int One = 1;
        public const int Two = 2;
        public const int Three = 3;
        public const int Four = 4;
        public const int Five = 5;
        public const int Six = 6;
    }
}
