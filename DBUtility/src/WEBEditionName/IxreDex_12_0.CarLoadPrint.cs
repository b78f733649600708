using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Data.OleDb;
using Model;
using static Model.Web_Query;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// >=12.0
    /// </summary>
    public partial class IxreDex_12_0 :BaseWEBEditionName
    {
        public string GetSearchMapPointBody(Query_CarLoadBtypeSummary clbs, string DispatchBillType, ref string strWhere, ref string strWhere2, string DBName)
        {
            string station = "";
            string errCar = "";
            string stationField = "";
            string otherwhere = "";
            string sqlCommand = "";
            DataTable dtRevolution = DBUtility.Old_Query.WhetherToAddCheckResult.SelectRevoltuionStatus(
                                  DBHelperFactory.CreateDBHelper().GetValue(DBName)
                                  , (int)RevolutionEnum.RestoreYH);

            // Each dispatch type picks the column the dictionary joins on in each half, plus its
            // own base filter. strWhere is appended to, so the caller's text is kept.
            if (EnumConvert.ResultDestination(DispatchBillType) == DispatchBillTypeEnum.SchedulingTransLineSum)
            {
                stationField = "FLineStation";
                station = "FLine";
                errCar = "FLine";
                strWhere += " and (FLineType in (0,2)) and FromType=0";

            }
            else if (EnumConvert.ResultDestination(DispatchBillType) == DispatchBillTypeEnum.SchedulingUnitSum)
            {
                stationField = "FLineStation";
                station = "FLine";

                errCar = "FUnitStation";
                strWhere += " and (FLineType in (1,3)) and FromType=0";
            }
            else
            {
                stationField = "cs.FName";
                station = "cs.FName";
                errCar = "cs.FName";
                strWhere += " and FYardType=0";
                // The extra station filter applies only when the revolution lookup returns more
                // than RevolutionState.NumOne rows.
                if (dtRevolution.Rows.Count > RevolutionState.NumOne)
                {
                    strWhere += " and ((FLineStation Like N'%永登场%' or FLineStation Like N'%永登东场%') and FLineType=0 or ((FLineStation Like N'%民勤场%' or FLineStation Like N'%民勤东场%') and FLineType=2))";
                }
            }
            string[] virtualLineOrStationName = StationNameOrLineChanged(DBName);
            // When slot One is empty, the line name falls back to dy.FExplain, restricted to
            // FType=1 dictionary entries. Slots Four to Six do the same for the second half.
            if (string.IsNullOrEmpty(virtualLineOrStationName[SelectFieldSerialNumber.One]))
            {
                virtualLineOrStationName[SelectFieldSerialNumber.Two] = "dy.FExplain";
                virtualLineOrStationName[SelectFieldSerialNumber.Three] = "and dy.FType=1";
            }
            if (string.IsNullOrEmpty(virtualLineOrStationName[SelectFieldSerialNumber.Four]))
            {
                virtualLineOrStationName[SelectFieldSerialNumber.Five] = "dy.FExplain";
                virtualLineOrStationName[SelectFieldSerialNumber.Six] = "and dy.FType=1";
            }

            if (!string.IsNullOrEmpty(clbs.QueryStartDate) && !string.IsNullOrEmpty(clbs.QueryEndDate))
            {
                // The date filter is added only when both ends are given. The values are compared
                // as quoted literals, and between includes both ends.
                strWhere = strWhere + " and CL.FStartTime between '" + EscapeSqlLiteral(clbs.QueryStartDate)
                                    + "' and '" + EscapeSqlLiteral(clbs.QueryEndDate) + "'";
            }
            if (!string.IsNullOrEmpty(clbs.Option8))
            {
                // The value is escaped before splitting and quoting, so the quotes added here are
                // not doubled. For example, A,B becomes 'A','B'. The quoted list is written back
                // into clbs.Option8.
                clbs.Option8 = "'" + string.Join("','", EscapeSqlLiteral(clbs.Option8).Split(new char[] { ',' }).ToArray()) + "'";
                // strWhere2 is replaced, not appended to, unlike strWhere.
                strWhere2 = " and ErrCar.FECarKindCode in (" + clbs.Option8 + ")";
            }
            if (!string.IsNullOrEmpty(clbs.Option9))
            {
                clbs.Option9 = "'" + string.Join("','", EscapeSqlLiteral(clbs.Option9).Split(new char[] { ',' }).ToArray()) + "'";
                strWhere = strWhere + " and CarQuit.FECarKindCode in (" + clbs.Option9 + ")";
            }
            if (!string.IsNullOrEmpty(clbs.ImportKey))
            {
                if (clbs.ImportKey == ImportKeyValue.HDCarJustAll)
                {
                    otherwhere = otherwhere + " and CH.FState=1 and " + stationField + " = cs.FName";
                }
                else if (clbs.ImportKey == ImportKeyValue.LeaveCarJustAll)
                {
                    otherwhere = otherwhere + " and CH.FState=1 and " + stationField + " = CH.FMakeStation";
                }
                else if (clbs.ImportKey == ImportKeyValue.MoveCarJustAll)
                {
                    otherwhere = otherwhere + " and M.FType=0 and " + stationField + " = M.FToStation";
                }
            }

            string[] sqlParts = new string[5];
            sqlParts[0] = @" 
SELECT '1' AS FType,FVehicleNumber,FVehicleModel,FStateFirst,FStateFirstName, 
	  FOwnerAlias,FLineID,FLineStation,FStation, 
	  FEmpty,FDynamic,FScattered, FHeavy,FCriticalTest,FMajorRepair, 
	   FMinorRepair,FWagLoad,FHauLoad,FRepair,FBufferUsage,FManualCount,FLocalLoad,FenKcTon,FEmptyTon, 
	   FBDynamic,FBScattered,FBHeavy,FBCriticalTest,FBMinorRepair,FBMajorRepair, 
	   FBRepair,FBManualCount,FBBufferUsage,FBLoalLoad,FQCount,FBRCount,FBFCount, 
	  FBJCount,FBKCount,FWZCount, 
	  FType3Count,FTotalTon, FTotalCount,FLoad,FarCar,FBWagLoad,FBHauLoad,FBenKcTon,FBEmptyTon,FWOrder,FType4Count,
      FZCTotalTon,FZCTCount,FGWAndFWTon,FGWAndFWCount,FQHWCount 
	   ,FHJCount,FNMGCount,Fr,{2} AS FLineName 
FROM CarLoadBtypeSummary CL ";
            // A "0" in slot One makes the dictionary join inner, so summary rows without a
            // matching DictionaryType entry are dropped. Any other value, including empty, keeps
            // them through a left join.
            sqlParts[1] = virtualLineOrStationName[SelectFieldSerialNumber.One] == "0" ? " inner join " : " left join ";
            sqlParts[2] = @" DictionaryType dy on dy.FName={1} {3} 
 where 1=1 {0} {6} 
 union all 
SELECT '2' AS FType,FVehicleNumber,cast(CL.Id as nvarchar(10)) FVehicleModel,FStateFirst,FStateFirstName, 
	  FOwnerAlias,FLineID,FLineStation,FStation, 
	  FEmpty,FDynamic,FScattered, FHeavy,FCriticalTest,FMajorRepair, 
	   FMinorRepair,FWagLoad,FHauLoad,FRepair,FBufferUsage,FManualCount,FLocalLoad,FenKcTon,FEmptyTon, 
	   FBDynamic,FBScattered,FBHeavy,FBCriticalTest,FBMinorRepair,FBMajorRepair, 
	   FBRepair,FBManualCount,FBBufferUsage,FBLoalLoad,FQCount,FBRCount,FBFCount, 
	  FBJCount,FBKCount,FWZCount, 
	  FType3Count,FTotalTon, FTotalCount,FLoad,FarCar,FBWagLoad,FBHauLoad,FBenKcTon,FBEmptyTon,FWOrder,FType4Count,
      FZCTotalTon,FZCTCount,FGWAndFWTon,FGWAndFWCount,FQHWCount 
	   ,FHJCount,FNMGCount,Fr,{4} AS FLineName 
FROM CarLoadBtypeSummary CL ";
            sqlParts[3] = virtualLineOrStationName[SelectFieldSerialNumber.Four] == "0" ? " inner join " : " left join ";
            sqlParts[4] = @" DictionaryType dy on dy.FName={7} {5} 
 where 1=1 {0} {8} ";

            string sqlTemplate = string.Concat(sqlParts);
            // Both halves of the union reuse {0} (strWhere). Only the first half ('1' rows) gets
            // {6} (otherwhere), joining on {1}. Only the second half ('2' rows) gets {8}
            // (strWhere2), joining on {7} (errCar).
            sqlCommand = string.Format(sqlTemplate, strWhere, station,
                                       virtualLineOrStationName[SelectFieldSerialNumber.Two],
                                       virtualLineOrStationName[SelectFieldSerialNumber.Three],
                                       virtualLineOrStationName[SelectFieldSerialNumber.Five],
                                       virtualLineOrStationName[SelectFieldSerialNumber.Six],
                                       otherwhere, errCar, strWhere2);
            return sqlCommand;
        }



        /// <summary>
        /// 拆解单查询车辆信息
        /// </summary>
        public override DataTable GetBelratorCarLoadBillBodyPrint(string type, string carLoadBillID, int page, int pageSize, ref int total, string DBName)
        {
            // total is counted only for the first page. For later pages the caller's value is left
            // unchanged.
            if (page == 0)
            {
                string sqlCount = string.Format(@"select COUNT(FCarLoadBillID) from dbo.BelratorCarLoadBillBo where FCarLoadBillID ='{0}'", EscapeSqlLiteral(carLoadBillID));
                // The cast expects the scalar to be an int.
                total = (int)DBHelperFactory.CreateDBHelper().GetValue(DBName, sqlCount);
            }
            // Pages are zero-based. With page 2 and pageSize 20, rows 41 to 60 are returned.
            string sql = string.Format(@"exec dbo.P_GetPaperSlipYH '{0}' 
select * from (SELECT  ROW_NUMBER() OVER( ORDER BY cll.FCheCi) AS FCountRow,
       cll.FVehicleNumber,
FOwnerAlias=ai.FName,CASE WHEN sf.FStateType = 0 THEN 
       sf.FName
  ELSE
	   lc.FName END FStateFirst,cll.FFromStationName,cll.FToStationName,tv.FName as FTrainName,cll.FCheCi,
       FCarryingTon=CASE WHEN cll.FCarryingTon =0 THEN '(空)' ELSE
cast(cll.FCarryingTon as nvarchar(20)) END,

       FaddOrDelete =CASE WHEN cll.FaddOrDelete =0 THEN '(删)' 
	       WHEN cll.FaddOrDelete =1 THEN '(一)' 
              WHEN cll.FaddOrDelete =2 THEN '(递)' ELSE  '(无)'
	       END ,
       cll.FRemark
FROM CarLoadBtypeFlow cll(NOLOCK) 
  LEFT JOIN dbo.AccountInfo ai  ON ai.FNumber = cll.FOwner
LEFT JOIN dbo.StatonInfo sf  ON sf.FNumber = cll.FState and sf.FSType not in (3,4) and sf.FCommon not in(6,7)
LEFT JOIN dbo.LocationCode lc  ON lc.FNumberSy = cll.FState
LEFT JOIN dbo.BureauInfo bf ON bf.FNumber = cll.FBureau
LEFT JOIN dbo.TransInfo tv ON tv.fnumber = cll.FTransNumber  
WHERE  cll.FBillID ='{0}') aa where FCountRow >{2} and FCountRow<={2}+{1} order by FCountRow", EscapeSqlLiteral(carLoadBillID),
                                                                                             pageSize,
                                                                                             page * pageSize);

            return DBHelperFactory.CreateDBHelper().GetDataSet(DBName, sql).Tables[0];
        }
        /// <summary>
        /// 拆解单详情
        /// </summary>
        /// <returns></returns>
        public override DataTable GetBelratorCarLoadBillBodyDetailPrint(string type, string carLoadBillID, int page, int pageSize, ref int total, string DBName)
        {
            // Here total comes from F_ResultPaperAll rather than from a row count.
            if (page == 0)
            {
                string sqlCount = string.Format(@"select Niub=dbo.F_ResultPaperAll('{0}','','')", EscapeSqlLiteral(carLoadBillID));
                total = (int)DBHelperFactory.CreateDBHelper().GetValue(DBName, sqlCount);
            }
            // Paging here uses the same zero-based rule, with rows ordered by FCarLoadBillID.
            string sql = string.Format(@"select * from ( select ROW_NUMBER() over(order by FCarLoadBillID) as FCountRow,* FROM dbo.BelratorCarLoadBillBo where FCarLoadBillID ='{0}' ) as aa where FCountRow > {2} and FCountRow <= {2} + {1} order by FCountRow",
                                                                                                                     EscapeSqlLiteral(carLoadBillID),
                                                                                                                     pageSize,
                                                                                                                     page * pageSize);

            // This query is appended to the same batch and becomes Tables[1]. Only {0} is used, so
            // every flow row of the bill is returned regardless of page.
            sql += string.Format(@"  select FCarLoadBillID=cll.FBillID,cll.* from dbo.CarLoadBtypeFlow cll where cll.FBillID ='{0}'",
                                                                                                                     EscapeSqlLiteral(carLoadBillID),
                                                                                                                     pageSize,
                                                                                                                     page * pageSize);
            DataSet ds = DBHelperFactory.CreateDBHelper().GetDataSet(DBName, sql);
            DataTable dt = ds.Tables[0];
            DataTable dr = ds.Tables[1];

            // Niub holds each bill's matching flow rows as a nested table.
            if (!dt.Columns.Contains("Niub"))
            {
                dt.Columns.Add("Niub", typeof(DataTable));
            }
            foreach (var ds4 in dt.Rows)
            {
                var s = (ds4 as DataRow);
                // Every row gets a DataTable in Niub, never DBNull, so readers can treat the cell
                // as a table without a null check.
                s["Niub"] = new DataTable();
                // Field<string> requires FCarLoadBillID in the flow table to be a string column,
                // which the FBillID alias above provides.
                var details = dr.AsEnumerable().Where(a => a.Field<string>("FCarLoadBillID") == s["FCarLoadBillID"].ToString());
                if (details.Any())
                {
                    // CopyToDataTable throws on an empty sequence, so rows without details keep
                    // the empty table set just above.
                    s["Niub"] = details.CopyToDataTable();
                }
            }

            return dt;
        }

#if false // repeat of IxreDex_12_0.GiftExchangeReports.cs (EscapeSqlLiteral): the copy there is built
        private static string EscapeSqlLiteral(string value)
        {
            // Single quotes are doubled so the value can sit inside '...' literals. Null passes
            // through unchanged.
            return value == null ? null : value.Replace("'", "''");
        }
#endif

    }

}
