using System;

namespace Holders
{
    public static class InstanceHolder0972
    {
        public static void Dispose(IDisposable disposable) => disposable.Dispose();

        public static void Release(IDisposable disposable) => disposable.Dispose();

        public static void Close(IDisposable disposable) => disposable.Dispose();

        public static void Invoke(IDisposable disposable) => disposable.Dispose();
    }
}
