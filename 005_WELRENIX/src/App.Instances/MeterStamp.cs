using System.Data;

namespace App.Instances
{
    public static class MeterStamp
    {
        public static int Call(DataRowCollection rows) => rows.Count;
    }
}
