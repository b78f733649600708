/*
 * Adds no members, so it behaves exactly as MITEDEX_13_0.
 */
namespace DBUtility.WEBEditionName
{
    class HHERPH5_13_1:MITEDEX_13_0
    {
    }
}
