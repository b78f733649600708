/*
 * Declares an internal subclass of IxreDex_13_0 rather than ProjectInserter12_9, with no members
 * of its own.
 */
namespace DBUtility.WEBEditionName
{
    internal class ProjectInserter13_0 : IxreDex_13_0
    {
        public ProjectInserter13_0()
        {
        }
    }
}
