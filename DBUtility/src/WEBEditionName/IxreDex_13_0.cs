/*
 * Declares an internal subclass of IxreDex_12_9 with no added members, so every behaviour is
 * inherited from that chain.
 */
namespace DBUtility.WEBEditionName
{
    internal class IxreDex_13_0 : IxreDex_12_9
    {
        public IxreDex_13_0()
        {
        }
    }
}
