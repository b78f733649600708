using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using DBUtility;
using Model;
namespace DBUtility.WEBEditionName
{
    internal partial class WebEditionQueryProvider : BaseWEBEditionName
    {
        
        public string GetSearchMapPointBody(Model.Web_Query.Query_CarLoadBtypeSummary clbs, string DispatchBillType, ref string strWhere, ref string strWhere2, string DBName)
        {
            string sql_Body = "";
            string consigner = "";
            string consignee = "";
            string fieldnewIdentifier = "";
            string bodyresutl = "";
            DataTable dwfieldinfo = DataBaseAPI.ReturnDB(DBName).QuerySQL("select * from tb_CarLoad_Body_ShowGrid_Identifier where EnableIdentifier = 'true'").Tables[0];

            if (Show.check(DispatchBillType, "BiddingStatementsOfFreight"))
            {
                fieldnewIdentifier = "ShipperID";
                consignee = "Check";
                consigner = "Goods";
                strWhere = Show.add(strWhere, " and A.State <> '已创建'");
            }
            else if (Show.check(DispatchBillType, "BiddingConfirmationSheet"))
            {
                fieldnewIdentifier = "ShipperID";
                consignee = "Check";
                consigner = "Consignor";
                strWhere = Show.add(strWhere, " and A.State <> '已创建'");
            }
            else
            {
                fieldnewIdentifier = "ConsignerCarrierID";
                consignee = "Consignee";
                consigner = "Consigner";
                strWhere = Show.add(strWhere, " and A.State = '已完成'");
                if (dwfieldinfo.Rows.Count > 0)
                {
                    strWhere = Show.add(strWhere, " and A.MoveType = N'卸货'");
                }
            }

            string[] fields = DataFunc.GetSelectField(this,DBName);
            if (Show.isEmpty(fields[2]))
            {
                fields[2] = "CarType";
                fields[3] = "Identifier != NULL or Identifier != ''";
            }
            if (Show.isEmpty(fields[4]))
            {
                fields[4] = "CarType";
                fields[5] = "Identifier != NULL or Identifier != ''";
            }
            if (!Show.isEmpty(clbs.ConsignerId) && !Show.isEmpty(clbs.ConsigneeId))
            {
                strWhere += " and A.ConsignerID = '" + EscapeSql(clbs.ConsignerId) + "' and A.ConsigneeID = '" + EscapeSql(clbs.ConsigneeId) + "'";
            }
            strWhere = Show.add(strWhere, GetRoleSQLWhere(SystemInfo.UserCode!= "auto" ? SystemInfo.UserRoleID : "authroleid", "Body", EditionName));
            strWhere = Show.add(strWhere, AuthorityLess.GetLocationCodeSQLWhereByCarInfo(clbs));
            if (!Show.isEmpty(clbs.LocationCode))
            {
                clbs.LocationCode = "'" + string.Join("','", EscapeSql(clbs.LocationCode).Split(new char[] { ',' }).ToArray()) + "'";
                strWhere2 = " and A.LocationCode in (" + clbs.LocationCode + ")";
            }
            if (!Show.isEmpty(clbs.OrderMode))
            {
                if (Show.check(clbs.OrderMode, "regionalOrder"))
                {
                    bodyresutl = bodyresutl + ",left(A." + fieldnewIdentifier + ",3) as RegionCode";
                }
                else if (Show.check(clbs.OrderMode, "cityOrder"))
                {
                    bodyresutl = bodyresutl + ",left(A." + fieldnewIdentifier + ",6) as RegionCode";
                }
                else if (Show.check(clbs.OrderMode, "carrierOrder"))
                {
                    bodyresutl = bodyresutl + ",A." + fieldnewIdentifier + " as CarrierCode";
                }
            }

            sql_Body = string.Format("select A.Ten,A.Turn,A.OutTurn,A.{1},A.{7},A.Belongs,A.BelongsName,A.Driver,A.DriverName,A.Tel,A.Road,A.RoadName,A.MotorId,A.ConsignorCarrierID, A.Weights,A.BillState,{2},{4}{6} from TB_CarLoad_Body A where {0} and ({3}) and ({5}) {8} order by A.State Desc", strWhere, consigner, fields[2], fields[3], fields[4], fields[5], bodyresutl, consignee, strWhere2);
            return sql_Body;
        }
        public override DataTable GetBelratorCarLoadBillBodyPrint(string type, string carLoadBillID, int page, int pageSize, ref int total, string DBName)
        {
            string sql = "";
            if (page == 0)
            {
                string sqlCount = Show.format("SELECT Count(ID) FROM  TB_CarLoad_Body where CarLoadBillID = '{0}'", EscapeSql(carLoadBillID));
                total = (int)DataBaseAPI.ReturnDB(DBName).ExecuteScalar(sqlCount);
            }
            sql = Show.format(@"SELECT distinct carLoad_Body.*
            from (
  	          SELECT  ROW_NUMBER() over(order by RenewDate)  M,	b.CarLoadBillID, b.CarType, 
                  b.Identifier as CarIdentiferID, b.ConsignorCarrierID, b.MotorId   ,   b.Driver          AS TrucksDriver  , b.ConsignorCarrierName    ,
                  Tel AS DriversTelephone, b.DriverCode as DriverIDCard, b.Size as SquareCube, Road         , RoadName  , Belongs as AttachedBelongs , b.BelongsName    as TransCorpName,
                  b.Ten as Tonnage , b.Turns,  sender.CarConsignerName AS Consigner    , b.ConsignerCarrierID        , sender.CarConsignerlinkMan AS ConsignerlinkMan  ,
                  sender.CarPhone      , sender.CarSendPurposeCode        , b.SendTelePhone AS TransFenTelephone      , sender.CarDestination   , UnFrozenBondMoney     , sender.CarConsignorArrivalDate ,
                  sender.CarLoadedTime AS LoadedDate  , b.ConsignorCarrierDate    , b.BillState   ,b.SendOrderNumber
              FROM  (SELECT a.ID as CarBodyInfoID, d.* FROM  TB_CarLoad_Body a inner join TB_CarLoad c on a.CarLoadBillID = c.CarLoadBillID inner join TB_Dispatch_Implement_Body d on a.ShipmentBillCode = d.DispatchBillCode where a.CarLoadBillID = '{0}' and d.DispatchBillType <>'BiddingStatementsOfFreight' and d.DispatchBillType <>'BiddingConfirmationSheet') b  inner join  TB_Transport_CarInfo e on b.CarNumber = e.CarNumber 
              left join  TB_CarLoad_Body_SendInfo sender on sender.CarBodyInfoID = b.CarBodyInfoID 
              left join  TB_CarLoad_Body_EmptyCarReceipt receiver on receiver.CarBodyInfoID = b.CarBodyInfoID 
            ) carLoad_Body where carLoad_Body.M between {1} and {2}", EscapeSql(carLoadBillID), page * pageSize + 1, page * pageSize + pageSize);
            return DataBaseAPI.ReturnDB(DBName).QuerySQL(sql).Tables[0];
        }
        public override DataTable GetBelratorCarLoadBillBodyDetailPrint(string type, string carLoadBillID, int page, int pageSize, ref int total, string DBName)
        {
            string sql = "";
            if (page == 0)
            {
                string sqlCount = Show.format("SELECT Count(ID) FROM TB_CarLoad_Body where CarLoadBillID = '{0}'", EscapeSql(carLoadBillID));
                total = (int)DataBaseAPI.ReturnDB(DBName).ExecuteScalar(sqlCount);
            }
            sql = Show.format(@"SELECT carLoad_Body.*
                from
                (
	                SELECT ROW_NUMBER() over(order by RenewDate) M, 
	                t.DispatchBillCode,t.DispatchBillType,t.BillState,t.ShipmentBillCode,t.BigAreaName      as BigArea,t.Identifier as CarIdentiferID,
                    t.SendOrderNumber,t.CarNumber,t.ConsignerCarrierID,t.MotorId  ,t.ConsignerCarrierName,t.Driver         as TrucksDriver ,
                    t.Tel         as DriversTelephone,  t.DriverCode    as DriverIDCard ,t.Size        as SquareCube ,t.Road,t.RoadName,t.Ten as Tonnage , ts.ConsignerLinkMan , 
                    ts.ConsignerLinkPhone , t.CarLoadBillID ,  t.CarType, t.City,ts.ConsignorMoney,ts.ConsignerID,ts.Weight,ts.ConsigneeName,ts.ConsigneeID,ts.ConsignorLoadLossWeight,
                    c.CarConsignerName AS Consigner, c.CarPhone , c.CarSendPurposeCode , c.CarConsignorArrivalDate ,c.CarLoadedTime AS LoadedDate, ConsignorToConsigneeLoseRate
                    FROM (SELECT a.ID as CarBodyInfoID, b.* FROM TB_CarLoad_Body a inner join TB_Dispatch_Implement_Body b on a.ShipmentBillCode = b.DispatchBillCode where a.CarLoadBillID = '{0}')  t 
                    inner join  (select * from TB_Dispatch_Implement_Body_SendInfo where IsFinishNow = '1')  ts on t.DispatchBillCode = ts.DispatchBillCode 
                    left join  TB_CarLoad_Body_SendInfo c on c.CarBodyInfoID = t.CarBodyInfoID
                ) carLoad_Body where carLoad_Body.M between {1}  and  {2}", EscapeSql(carLoadBillID), page * pageSize + 1, page * pageSize + pageSize);
            sql += Show.format(@" select * from 
            (
                SELECT
	  	        CarBodyInfoID,
			    SUM(CASE   WHEN ConsignerLoadLossWeightType = 'Minus' THEN 0-ConsignerLoadLossWeight WHEN ConsignerLoadLossWeightType = 'Plus' THEN ConsignerLoadLossWeight ELSE 0 END) ReceiptLossDifferenceWeight
			    FROM TB_CarLoad_Body_EmptyCarReceipt
			    WHERE CarBodyInfoID in (SELECT top {2} ID
									    FROM TB_CarLoad_Body
									    WHERE CarLoadBillID = '{0}')
			    GROUP by CarBodyInfoID
            ) f
            ", EscapeSql(carLoadBillID), page * pageSize + 1, page * pageSize + pageSize);
            DataSet ds = DataBaseAPI.ReturnDB(DBName).QuerySQL(sql);
            DataTable dv = ds.Tables[0];
            DataTable dw = ds.Tables[1];
            if (!dv.Columns.Contains("ConsignerDetail"))
            {
                dv.Columns.Add("ConsignerDetail", typeof(DataTable));
            }
            foreach (DataRow row in dv.Rows)
            {
                RowHolder holder = new RowHolder();
                holder.Row = row;
                holder.Row["ConsignerDetail"] = new DataTable();
                IEnumerable<DataRow> matched = dw.AsEnumerable().Where(new Func<DataRow, bool>(holder.Matches));
                if (matched.Any())
                {
                    DataTable dt = matched.CopyToDataTable();
                    holder.Row["ConsignerDetail"] = dt;
                }
            }
            return dv;
        }
        public override DataTable GetAllGraspFieldByBillType(string type, string DBName)
        {
            string tableName = GetTableNameByBtype(type, DBName);
            string strSql = "";
            strSql = string.Format("select * from {0} where BillType = '{1}' and IsWeb = 'Body' order by O ", tableName, EscapeSql(type));
            return DataBaseAPI.ReturnDB(DBName).QuerySQL(strSql).Tables[0];
        }

#if false // repeat of WebEditionQueryProvider.WorkshopSchedule.cs (EscapeSql): the copy there is built
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}
