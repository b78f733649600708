/*
 * Declares an internal subclass of ProjectInserter12_8 whose only member is an empty constructor.
 */
namespace DBUtility.WEBEditionName
{
    internal class ProjectInserter12_9 : ProjectInserter12_8
    {
        public ProjectInserter12_9()
        {
        }
    }
}
