/*
 * Adds five classes to the inheritance chain. Each derives from the one before it, with an empty
 * constructor and no members of its own, so each behaves exactly like its base.
 */
using System.Data.SQLite;

namespace WELRENIX
{
    internal class IxreDex_12_5 : IxreDex_12_0
    {
        public IxreDex_12_5()
        { }
    }

    internal class IxreDex_12_6 : IxreDex_12_5
    {
        public IxreDex_12_6()
        { }
    }

    internal class IxreDex_12_7 : IxreDex_12_6
    {
        public IxreDex_12_7()
        { }
    }

    internal class IxreDex_12_8 : IxreDex_12_7
    {
        public IxreDex_12_8()
        { }
    }

    internal class IxreDex_12_9 : IxreDex_12_8
    {
        public IxreDex_12_9()
        { }
    }
}
