/*
 * Declares an internal class that reuses IxreDex_12_0 unchanged, adding only a parameterless
 * constructor.
 */
namespace DBUtility.WEBEditionName
{
    internal class ProjectInserter12_0 : IxreDex_12_0
    {
        public ProjectInserter12_0()
        {
        }
    }
}
