/*
 * Declares an internal subclass of HHERPH5_13_1 that starts a new inheritance chain and adds no
 * members.
 */
namespace DBUtility.WEBEditionName
{
    internal class ProjectInserter13_1 : HHERPH5_13_1
    {
        public ProjectInserter13_1()
        {
        }
    }
}
