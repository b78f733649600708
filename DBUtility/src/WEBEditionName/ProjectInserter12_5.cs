/*
 * Declares an internal subclass of ProjectInserter12_0 whose only member is an empty constructor.
 */
namespace DBUtility.WEBEditionName
{
    internal class ProjectInserter12_5 : ProjectInserter12_0
    {
        public ProjectInserter12_5()
        {
        }
    }
}
