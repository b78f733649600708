using System.Data;

namespace Holders
{
    public static class DataRowCaster
    {
        public static DataRow ToDataRow(object value) => (DataRow)value;

        public static DataRow CastToDataRow(object value) => (DataRow)value;
    }
}
