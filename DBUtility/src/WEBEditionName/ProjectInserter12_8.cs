/*
 * Declares an internal subclass of ProjectInserter12_7 whose only member is an empty constructor.
 */
namespace DBUtility.WEBEditionName
{
    internal class ProjectInserter12_8 : ProjectInserter12_7
    {
        public ProjectInserter12_8()
        {
        }
    }
}
