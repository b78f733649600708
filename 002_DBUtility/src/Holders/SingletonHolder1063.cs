using System;

namespace Holders
{
    public static class SingletonHolder1063
    {
        public static Guid NewGuid() => Guid.NewGuid();

        public static Guid NewId() => Guid.NewGuid();
    }
}
