/*
 * Builds and runs company-database queries. GetDlySaleAndBakDlyOrderN joins pType rows with goods,
 * style and supplier data, and tags each row with the bill type, a ship-to name taken from the
 * connection settings, and a 0/1 ship-back flag. The two stock-select methods return the first
 * NGoods row marked Isinfo=1.
 */
using System;
using System.Data;
using System.Linq;

namespace DBUtility.WEBEditionName
{
    public partial class IxreDex_12_0 : BaseWEBEditionName
    {
        public override DataTable GetDlySaleAndBakDlyOrderN(string where, string DBName,string dispatchBillType)
        {
            string ShipBakYN = "";
            // Dispatch gives "0". Any other value, including null, gives "1".
            if (dispatchBillType == DBOrderType.Dispatch.Value)
            {
                ShipBakYN = "0";
            }
            else
            {
                ShipBakYN = "1";
            }

            string shipToName = "";

            string[] connectionInfo =  GetConnectionStr(DBName);
            // sqlInfoIndex maps setting names to positions in the connectionInfo array.
            if (!String.IsNullOrEmpty(connectionInfo[sqlInfoIndex["preFix"]]))
            {
                shipToName = connectionInfo[sqlInfoIndex["preFix"]];
            }
            else
            {
                // With no prefix, server "SRV" and DB "Shop" give "[SRV@Shop] ". Server "." gives
                // "[..Shop] ".
                shipToName = shipToName + string.Format("[{0}" + (connectionInfo[sqlInfoIndex["server"]] == "." ? "." : "@") + "{1}] ", connectionInfo[sqlInfoIndex["server"]], connectionInfo[sqlInfoIndex["DB"]]);
            }

            if (!String.IsNullOrEmpty(connectionInfo[sqlInfoIndex["suffix"]]) )
            {
                shipToName = shipToName + connectionInfo[sqlInfoIndex["suffix"]];
            }
            else
            {
                // With no suffix, the same bracket is added with a leading space. With neither
                // prefix nor suffix, the name becomes "[SRV@Shop]  [SRV@Shop]".
                shipToName = shipToName + string.Format(" [{0}" + (connectionInfo[sqlInfoIndex["server"]] == "." ? "." : "@") + "{1}]", connectionInfo[sqlInfoIndex["server"]], connectionInfo[sqlInfoIndex["DB"]]);
            }

            // Quoted values go into SQL string literals, so their single quotes are doubled.
            // ShipBakYN can only be 0 or 1, so it is inserted bare.
            string[] sqls = new string[7];
            // Only rows with dhid=1 keep their qty. All other rows report 0.
            sqls[0] = $@"select A.dhid ,A.s0,case when A.dhid=1 Then A.qty ELSE 0 END qty,E.StyleSort ,C.ProName,C.proSort,
       D.SupplierSort,C.supplier, '";
            sqls[1] = (dispatchBillType ?? "").Replace("'", "''");
            sqls[2] = $@"' as dispatchBillType,A.ZSKUID,C.sku ,C.oem ,A.KhdhNo,A.SendID ,C.SupplierID,C.NoStock,A.skuQty,A.NGoodsTid, E.StyleNo,E.Style,E.StyStid , '";
            sqls[3] = shipToName.Replace("'", "''");
            sqls[4] = $@"' as ShipToName , ";
            sqls[5] = ShipBakYN;
            sqls[6] = $@" as  ShipBakYN ,A.Last_Upd_Date ,C.CostCurrency,A.ProCode 
 FROM    pType A 
                inner JOIN dbo.NGoods AS C ON A.ZSKUID = C.sku
                left JOIN dbo.Style E ON C.StyStid = E.StyStid
                left JOIN dbo.Supplier D ON C.SupplierID = D.SupplierID 
 WHERE   ";

            // The SQL ends in WHERE, so the caller must pass a non-empty condition.
            string sql = string.Concat(sqls) + where;

            return CommonCtrl.RunSqlDataTable(CommonCtrl.GetSqlConn(CommonCtrl.strcon_Company(GetConnectionStr(DBName))), sql);
        }

        /// <summary>
        /// 根据资讯信息，选择对应货品库表的货品信息 NO
        /// </summary>
        /// <param name="STypeID">资讯编号</param>
        /// <returns>资讯信息表</returns>
        public override DataTable GetStockSelect( string STypeID, string DBName)
        {
            // STypeID is not used in the query.
            return CommonCtrl.RunSqlDataTable(CommonCtrl.GetSqlConn(CommonCtrl.strcon_Company(GetConnectionStr(DBName))),"select top 1 * from  NGoods where Isinfo=1");
        }

        public override DataTable GetStockSelectN(string DBName, string stypeId)
        {
            return CommonCtrl.RunSqlDataTable(CommonCtrl.GetSqlConn(CommonCtrl.strcon_Company(GetConnectionStr(DBName))), "select top 1 * from  NGoods where Isinfo=1");
        }

    }

}
