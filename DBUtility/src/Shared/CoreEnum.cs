namespace Model
{
    public static class CoreEnum
    {
        /// <summary>States of a classified package (numbered by default: the product's numbers are not in this repository).</summary>
        public enum ClassifyPackageState
        {
            Remote
        }
    }
}
