namespace ZenraRo.Core.Helper
{
    /// <summary>The reset steps requested for an edition (a row of Belrator_SystemRestore).</summary>
    public class Belrator_SystemRestore
    {
        public bool XiTong { get; set; }
        public bool BASE { get; set; }
        public bool Sys { get; set; }
        public bool Filter { get; set; }
        public bool Eight { get; set; }
        public bool Nine { get; set; }
    }
}
