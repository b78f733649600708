using System;
using System.Data;

namespace Holders
{
    public static class DataTableTypeRef
    {
        public static RuntimeTypeHandle GetTypeHandle() => typeof(DataTable).TypeHandle;
    }
}
