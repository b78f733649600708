using System;

namespace Holders
{
    /// <summary>The exception that an edition's unsupported override throws.</summary>
    public static class Sentinel0523
    {
        public static Exception Create() => new NotSupportedException();
    }
}
