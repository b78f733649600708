using System.Data;

namespace Holders
{
    public static class DataParameterArrayFactory
    {
        public static IDataParameter[] CreateArray(int length) => new IDataParameter[length];
    }
}
