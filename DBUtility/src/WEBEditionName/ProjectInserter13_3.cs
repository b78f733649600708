/*
 * Declares an internal subclass of ProjectInserter13_2 whose only member is an empty constructor.
 */
namespace DBUtility.WEBEditionName
{
    internal class ProjectInserter13_3 : ProjectInserter13_2
    {
        public ProjectInserter13_3()
        {
        }
    }
}
