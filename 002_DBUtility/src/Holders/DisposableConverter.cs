using System;
using System.Collections;

namespace Holders
{
    public static class DisposableConverter
    {
        public static IDisposable AsDisposable(IEnumerator enumerator) => enumerator as IDisposable;
    }
}
