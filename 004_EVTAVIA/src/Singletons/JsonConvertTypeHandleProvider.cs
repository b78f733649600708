using System;

namespace Singletons
{
    public static class JsonConvertTypeHandleProvider
    {
        public static RuntimeTypeHandle GetTypeHandle() => typeof(Newtonsoft.Json.JsonConvert).TypeHandle;
    }
}
