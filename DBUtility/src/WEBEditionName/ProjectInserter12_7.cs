/*
 * Declares an internal subclass of ProjectInserter12_6 whose only member is an empty constructor.
 */
namespace DBUtility.WEBEditionName
{
    internal class ProjectInserter12_7 : ProjectInserter12_6
    {
        public ProjectInserter12_7()
        {
        }
    }
}
