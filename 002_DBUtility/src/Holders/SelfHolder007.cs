using System;

namespace Holders
{
    /// <summary>The exception that an edition's unsupported override throws.</summary>
    public static class SelfHolder007
    {
        public static Exception Create() => new NotSupportedException();
    }
}
