using System.Data;

namespace App.Instances
{
    public static class TableSelector
    {
        public static DataTable Call(DataSet ds, int index) => ds.Tables[index];
    }
}
