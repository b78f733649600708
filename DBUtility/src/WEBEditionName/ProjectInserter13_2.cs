/*
 * Declares an internal subclass of ProjectInserter13_1 whose only member is an empty constructor.
 */
namespace DBUtility.WEBEditionName
{
    internal class ProjectInserter13_2 : ProjectInserter13_1
    {
        public ProjectInserter13_2()
        {
        }
    }
}
