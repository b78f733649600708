/*
 * Declares three classes stacked on IxreDex_12_0, each adding only an empty constructor, so all
 * behavior comes from that base.
 */
#pragma warning disable 1591
namespace DBUtility.WEBEditionName
{
    using log4net;
    using System.CodeDom.Compiler;
    using System.Data.SQLite;
    using System.Runtime.CompilerServices;

    public class IxreDex_12_5: DBUtility.WEBEditionName.IxreDex_12_0
    {
        public IxreDex_12_5()
        {
        }
    }
    
    public class IxreDex_12_6: IxreDex_12_5
    {
        public IxreDex_12_6()
        {
        }
    }
    
    /// <summary>
    /// Internal, so unlike its public bases it is usable only inside this assembly.
    /// </summary>
    internal class IxreDex_12_7: IxreDex_12_6
    {
        public IxreDex_12_7()
        {
        }
    }
}
