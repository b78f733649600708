/*
 * Declares an internal subclass of ProjectInserter12_5 whose only member is an empty constructor.
 */
namespace DBUtility.WEBEditionName
{
    internal class ProjectInserter12_6 : ProjectInserter12_5
    {
        public ProjectInserter12_6()
        {
        }
    }
}
