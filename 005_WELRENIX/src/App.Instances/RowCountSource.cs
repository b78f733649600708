using System.Data;

namespace App.Instances
{
    public static class RowCountSource
    {
        public static DataRowCollection Call(DataTable dt) => dt.Rows;
    }
}
