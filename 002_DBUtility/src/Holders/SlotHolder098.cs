using System.Data;

namespace Holders
{
    public static class SlotHolder098
    {
        public static DataSet Create() => new DataSet();

        public static DataSet Invoke() => new DataSet();

        public static DataSet CreateDataSet() => new DataSet();
    }
}
