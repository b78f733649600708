using System.Data;
using DBUtility.WEBEditionName;

namespace Holders
{
    public static class InstanceHolder0722
    {
        public static DataTable Build(BaseWEBEditionName owner, DataTable table, string onlyColumn, string cvrtColumn, string valueColumn) => owner.GetCrossTable(table, onlyColumn, cvrtColumn, valueColumn);

        public static DataTable Process(BaseWEBEditionName owner, DataTable table, string onlyColumn, string cvrtColumn, string valueColumn) => owner.GetCrossTable(table, onlyColumn, cvrtColumn, valueColumn);

        public static DataTable GroupRows(BaseWEBEditionName owner, DataTable table, string onlyColumn, string cvrtColumn, string valueColumn) => owner.GetCrossTable(table, onlyColumn, cvrtColumn, valueColumn);

        public static DataTable Fill(BaseWEBEditionName owner, DataTable table, string onlyColumn, string cvrtColumn, string valueColumn) => owner.GetCrossTable(table, onlyColumn, cvrtColumn, valueColumn);
    }
}
