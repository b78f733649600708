/*
 * Adds nothing to MITEDEX_12_8, so its overrides apply unchanged.
 */
namespace DBUtility.WEBEditionName
{
    class MITEDEX_13_0 : MITEDEX_12_8
    {
    }
}
