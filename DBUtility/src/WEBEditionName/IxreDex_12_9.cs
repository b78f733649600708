/*
 * Declares an internal subclass of IxreDex_12_8 that adds no members, so all its behaviour comes
 * from that base.
 */
namespace DBUtility.WEBEditionName
{
    internal class IxreDex_12_9 : IxreDex_12_8
    {
        public IxreDex_12_9()
        {
        }
    }
}
