/*
 * Builds SQL text for one account database, resolved each time through
 * DatabaseCRUDDAL.ConfigDbName, runs it and returns the rows or the update count. The car-loading
 * search assembles a filter fragment from the query fields, picks computed percentage columns by
 * two conversion flags, picks a source view by dispatch type, then runs the result on a paged
 * connection and post-processes it. The remaining methods update a customer's address, load rows
 * for a tree and fetch map-related tables for one customer id. The conversion flags are written to
 * static Define fields on every search.
 */
using System;
using System.Linq;
using System.Web;
using System.Data.SqlClient;
using DBUtility.WebOnly;
using DBUtility;
using System.Data;
using static Model.Web_Query;
using System.Web.Script.Serialization;
using Holders;

namespace DBUtility.WEBEditionName
{
    partial class ERPA8Top_98_3 : BaseWEBEditionName
    {
        public override System.Data.DataTable GetCarLoadSourceBillLoading(Model.Web_Query.Query_CarLoadSourceBillLoading csbl, int page, int pageSize, ref int count, string DBName,string dispatchBillType)
        {
            // The bill type list is read once with argument 2 and given to both SQL_Sel calls, the
            // inner one on the filter and the outer one on the whole query.
            DataTable dataBillTypeList = SPOSBillABatService.GetBillTypeList(DatabaseCRUDDAL.ConfigDbName(DBName), 2);
            string where = "";
            // If any of the four identifiers is not "", the filter becomes all four values in a
            // fixed order, each preceded by Define.SPACE, empty ones included. Since where is
            // still "" here, nothing before them is kept.
            if (csbl.consignmentSheetNo != "" || csbl.licenseplatenumber != "" || csbl.deviceId != "" || csbl.imei != "")
            {
                string[] values = new string[9];
                values[0] = where;
                values[1] = Define.SPACE;
                values[2] = csbl.consignmentSheetNo;
                values[3] = Define.SPACE;
                values[4] = csbl.licenseplatenumber;
                values[5] = Define.SPACE;
                values[6] = csbl.deviceId;
                values[7] = Define.SPACE;
                values[8] = csbl.imei;
                where = string.Concat(values);
            }
            // The sales status is escaped and added only when it is non-empty.
            if (!string.IsNullOrEmpty(csbl.salestatus))
                where = WEBUtility.combindStringAnd(where, "  and cc.HasWayBill='" + EscapeSqlLiteral(csbl.salestatus) + "'  ", Define.SPACE, "");
            where = WEBUtility.combindStringAnd(where, new CommonSQL(this, !string.IsNullOrEmpty(csbl.sendcarnumber), Define.SPACE, csbl.sendcarnumber).CarNumberSQL, "cs.consignmentSheetDid in (select consignmentSheetDid from DispatchSheetSingleAB");
            where = WEBUtility.combindStringAnd(where, new CommonSQL(this, !string.IsNullOrEmpty(csbl.wayBillStatus), "  and wayBillStatus='", csbl.wayBillStatus, "'").WayBillStatusSQL, "cs.Id in (select csId from DispatchSheetSingleAB", false, true);
            where = WEBUtility.combindStringAnd(where, new CommonSQL(this, !string.IsNullOrEmpty(csbl.billtypeid), " and billTypeId='", csbl.billtypeid, "'", " and statementsStatus=0 and billTypeId!=''").StatementsStatusSQL, "cs.consignmentSheetDid in (select consignmentSheetDid from DispatchSheetSingleA", false);
            string order = "  WaybillStartTime desc ";
            string strisInConvert = "";
            string strisOutConvert = "";
            // Both flags are read from the database on every call and stored in static Define
            // fields, so each call overwrites the previous values.
            Define.isInConvert = Convert.ToInt32(CarLoadDAL.GetIsConvertWeight(DBName));
            Define.isOutConvert = Convert.ToInt32(CarLoadDAL.GetIsOutConvertWeight(DBName));
            // Mode 2 selects one set of formulas for the three load columns. For example,
            // ConsignorQuantityVolume 10, SucceedLoadPackageQuantity 4 and
            // SpecificationQuantityVolume 1 give (10-4)*100.0/(10*1) = 60.0 for
            // ShouldLoadWeightSucceedDValue. The 100.0 keeps the division from being integer-only.
            if (Define.isInConvert == 2)
            {
                strisInConvert = @" ,(ConsignorQuantityVolume-SucceedLoadPackageQuantity)*100.0/(ConsignorQuantityVolume*SpecificationQuantityVolume) as ShouldLoadWeightSucceedDValue,(ConsignorQuantityWeight-SucceedLoadWeight)*SpecificationQuantityWeight*100.0/(ConsignorQuantityWeight*SpecificationQuantityVolume) as ShouldLoadPackageSucceedDValue
            , SucceedLoadWeight*SpecificationQuantityWeight/SpecificationQuantityVolume as ShouldLoadWeightSucceed2";
            }
            else
            {
                strisInConvert = @" ,(ConsignorQuantityWeight-SucceedLoadWeight)*100.0/(ConsignorQuantityWeight*SpecificationQuantityWeight*SpecificationQuantityVolume) as ShouldLoadWeightSucceedDValue,((ConsignorQuantityVolume-SucceedLoadPackageQuantity)*SpecificationQuantityVolume*100.0/(ConsignorQuantityVolume*SpecificationQuantityWeight*SpecificationQuantityVolume)) as ShouldLoadPackageSucceedDValue
            , SucceedLoadPackageQuantity*SpecificationQuantityWeight as ShouldLoadWeightSucceed2 ";
            }
            // Mode 2 computes the two unload columns from weights scaled by
            // SpecificationQuantityWeight/SpecificationQuantityVolume. Any other value uses
            // package counts instead.
            if (Define.isOutConvert == 2)
            {
                strisOutConvert = @" ,(ConsignorQuantityWeight-SucceedUnloadWeight)*100.0/(ConsignorQuantityWeight*SpecificationQuantityWeight*SpecificationQuantityVolume) as ShouldUnLoadWeightSucceedDValue, SucceedUnloadWeight*SpecificationQuantityWeight/SpecificationQuantityVolume as ShouldUnLoadWeightSucceed2";
            }
            else
            {
                strisOutConvert = @" ,(ConsignorQuantityVolume-SucceedUnloadPackageQuantity)*100.0/(ConsignorQuantityVolume*SpecificationQuantityVolume) as ShouldUnLoadWeightSucceedDValue, SucceedUnloadPackageQuantity*SpecificationQuantityWeight as ShouldUnLoadWeightSucceed2";
            }
            // Every column of the joined rows is selected, plus five computed ones: three for
            // loading and two for unloading.
            string columns = "*" + strisInConvert + strisOutConvert;
            string subsql = @"";
            // Without a bill type id, subsql stays empty, so the map filters are skipped too. The
            // empty text then goes straight to the outer SQL_Sel.
            if (!string.IsNullOrEmpty(csbl.billtypeid))
            {
                // The three dispatch types differ only in their source view and in the view column
                // matched to sd.consignmentSheetDid.
                if (dispatchBillType == Define.DISPATCHTYPE_CONSIGNMENTSHEET)
                {
                    subsql = @"select cs.emptyboxsquantity,cs.realWeight,cs.Id,StopSendGoodsTime,cs.IsAgent,cs.AgentRealSendWeight,cs.AgentRealReceiveWeight,cs.AgentReceiveCompany,cs.AgentSendCompany,cs.AgentReceiveUser,cs.AgentReceiveUserId,cs.AgentReceiveTime,cs.AgentSendUser,cs.AgentSendUserId,cs.AgentSendTime,cs.AgentDeductWeight,cs.AgentDeductPackageQuantity,cs.bakcEmptyBox,cs.bakcReceiveUser,cs.bakcReceiveTime,cs.IsExceptionOut,cs.PalletQuantity,cs.Sender,cs.Receiver,cs.billClassId,cs.OpposiflagBills, sd.*," + columns + " from V_ConsignmentSheetAB cs left join GPSDeviceSheet gds on cs.deviceId=gds.deviceId  right join (" + CarLoadDAL.SQL_Sel(dataBillTypeList, where) + @") sd on cs.consignmentSheetDid=sd.consignmentSheetDid
                    left join CarLoadAB cc on cs.Id=cc.csId where 1=1 ";
                }
                else if (dispatchBillType == Define.DISPATCHTYPE_INBOUNDBILL)
                {
                    subsql = @"select cs.emptyboxsquantity,cs.realWeight,cs.Id,StopSendGoodsTime,cs.IsAgent,cs.AgentRealSendWeight,cs.AgentRealReceiveWeight,cs.AgentReceiveCompany,cs.AgentSendCompany,cs.AgentReceiveUser,cs.AgentReceiveUserId,cs.AgentReceiveTime,cs.AgentSendUser,cs.AgentSendUserId,cs.AgentSendTime,cs.AgentDeductWeight,cs.AgentDeductPackageQuantity,cs.bakcEmptyBox,cs.bakcReceiveUser,cs.bakcReceiveTime,cs.IsExceptionOut,cs.PalletQuantity,cs.Sender,cs.Receiver,cs.billClassId,cs.OpposiflagBills, sd.*," + columns + " from V_InBoundBillAB cs left join GPSDeviceSheet gds on cs.deviceId=gds.deviceId right join (" + CarLoadDAL.SQL_Sel(dataBillTypeList, where) + @") sd on cs.inBoundBillDid=sd.consignmentSheetDid
                    left join CarLoadAB cc on cs.Id=cc.csId where 1=1 ";
                }
                else if (dispatchBillType == Define.DISPATCHTYPE_OUTBOUNDBILL)
                {
                    subsql = @"select cs.emptyboxsquantity,cs.realWeight,cs.Id,StopSendGoodsTime,cs.IsAgent,cs.AgentRealSendWeight,cs.AgentRealReceiveWeight,cs.AgentReceiveCompany,cs.AgentSendCompany,cs.AgentReceiveUser,cs.AgentReceiveUserId,cs.AgentReceiveTime,cs.AgentSendUser,cs.AgentSendUserId,cs.AgentSendTime,cs.AgentDeductWeight,cs.AgentDeductPackageQuantity,cs.bakcEmptyBox,cs.bakcReceiveUser,cs.bakcReceiveTime,cs.IsExceptionOut,cs.PalletQuantity,cs.Sender,cs.Receiver,cs.billClassId,cs.OpposiflagBills, sd.*," + columns + " from V_OutBoundBillAB cs left join GPSDeviceSheet gds on cs.deviceId=gds.deviceId right join (" + CarLoadDAL.SQL_Sel(dataBillTypeList, where) + @") sd on cs.outBoundBillDid=sd.consignmentSheetDid
                    left join CarLoadAB cc on cs.Id=cc.csId where 1=1 ";
                }
                else
                {
                    // Any other dispatch type reads the consignmentSheet table, joins sd on csId
                    // and uses CarLoad instead of CarLoadAB. It also adds constant columns (empty
                    // driver, tag 0) and the GPS device's orientation and driver.
                    subsql = @"select '' as driver,gds.orientation,gds.driver as driverInfo,'' as CompleteBillTime,0 as tag,'' as AppPrintTimes,cs.emptyboxsquantity,cs.realWeight,cs.Id,StopSendGoodsTime,cs.IsAgent,cs.AgentRealSendWeight,cs.AgentRealReceiveWeight,cs.AgentReceiveCompany,cs.AgentSendCompany,cs.AgentReceiveUser,cs.AgentReceiveUserId,cs.AgentReceiveTime,cs.AgentSendUser,cs.AgentSendUserId,cs.AgentSendTime,cs.AgentDeductWeight,cs.AgentDeductPackageQuantity,cs.bakcEmptyBox,cs.bakcReceiveUser,cs.bakcReceiveTime,cs.IsExceptionOut,cs.PalletQuantity,cs.Sender,cs.Receiver,cs.billClassId,cs.OpposiflagBills, sd.*," + columns + " from consignmentSheet cs left join GPSDeviceSheet gds on cs.deviceId=gds.deviceId right join (" + CarLoadDAL.SQL_Sel(dataBillTypeList, where) + @") sd on cs.Id=sd.csId left join CarLoad cc on cs.Id=cc.csId where 1=1 ";
                }
                // Map filters apply only when a map other than none is chosen. Both calls pass the
                // same five ranking map names to combindStringAnd.
                if (csbl.mapName != EnumClass.MapName.none)
                {

                    // mapProvinceName is a comma-separated list split by fn_Split and matched
                    // against ul.phoneName. County and station add LIKE filters only when they are
                    // not "". nvl falls back to c.fullName when receiverAddress is null.
                    subsql = WEBUtility.combindStringAnd(subsql, string.Concat(Define.SPACE, " and ul.phoneName in (select value from fn_Split(N'", EscapeSqlLiteral(csbl.mapProvinceName), "',',')) and ul.Status!=0 ", csbl.mapCountyName == "" ? "" : " and nvl(cs.receiverAddress,c.fullName)" + " like N'%" + EscapeSqlLiteral(csbl.mapCountyName) + "%' ", csbl.mapStationName == "" ? "" : " and nvl(cs.receiverAddress,c.fullName)" + " like N'%" + EscapeSqlLiteral(csbl.mapStationName) + "%'"), EnumClass.MapName.dispatchRanking.ToString(), EnumClass.MapName.dispatchCityRanking.ToString(), EnumClass.MapName.dispatchBillCityRanking.ToString(), EnumClass.MapName.cityDispatchRanking.ToString(), EnumClass.MapName.cityInDispatchRanking.ToString());
                    // This variant matches the same list against cs.stationid instead of phone
                    // names.
                    subsql = WEBUtility.combindStringAnd(subsql, string.Concat("  and cs.stationid in(select value from fn_Split(N'", EscapeSqlLiteral(csbl.mapProvinceName), "',',')) ", csbl.mapCountyName == "" ? "" : " and nvl(cs.receiverAddress,c.fullName)" + " like N'%" + EscapeSqlLiteral(csbl.mapCountyName) + "%' ", csbl.mapStationName == "" ? "" : " and nvl(cs.receiverAddress,c.fullName)" + " like N'%" + EscapeSqlLiteral(csbl.mapStationName) + "%'"), EnumClass.MapName.dispatchRanking.ToString(), EnumClass.MapName.dispatchCityRanking.ToString(), EnumClass.MapName.dispatchBillCityRanking.ToString(), EnumClass.MapName.cityDispatchRanking.ToString(), EnumClass.MapName.cityInDispatchRanking.ToString());
                }
            }
            // page and pageSize go to the connection, and this call sets count through its out
            // argument. The caller's ref count receives that value.
            DbHelperSQL myDB = DbHelperSQL.ConnectifPa8Top(page, pageSize, out count, DatabaseCRUDDAL.ConfigDbName(DBName));
            // The finished subquery is wrapped once more by SQL_Sel with the same bill type list.
            string sql = CarLoadDAL.SQL_Sel(dataBillTypeList, subsql);
            DataTable dtca = SPOSBillARecordService.GetConsignmentsSheetATableById(myDB, sql);
            // Rows are post-processed with kind 1 against the same resolved database name before
            // being returned.
            return SPOSBillARecordService.GetBaseByKindTable(DatabaseCRUDDAL.ConfigDbName(DBName), dtca, 1);
        }
        /// <summary>
        /// Both values are escaped, and the N prefix keeps the address as Unicode text. The
        /// OperateMSSQL result is converted to an int and returned.
        /// </summary>
        public override int UpdateBtypeAddress(string address, string btypeid, string DBName)
        {
            DbHelperSQL myDB = DbHelperSQL.ConnectifPa8Top(DatabaseCRUDDAL.ConfigDbName(DBName));
            string[] values = new string[5];
            values[0] = " update btype set modelRemark=N'";
            values[1] = EscapeSqlLiteral(address);
            values[2] = "' where id='";
            values[3] = EscapeSqlLiteral(btypeid);
            values[4] = "' ";
            return Convert.ToInt32(MSSQLDAL.OperateMSSQL(myDB, string.Concat(values), false));
        }
        public override DataTable GetTree(string DBName, string TypeT, string id)
        {
            string IsBTypeShowName = string.Empty;
            // Only TYPE_PARENTID supplies query text. Any other TypeT leaves it empty, and the
            // empty text is still executed.
            switch (TypeT)
            {
                case Define.TYPE_PARENTID:
                    IsBTypeShowName = Define.ALLPARENTIDSGSQL;
                    break;
                default:
                    break;
            }
            // The id is bound as the @id parameter rather than placed in the SQL text.
            SqlParameter parameter = new SqlParameter("@id", id);

            DbHelperSQL myDB = DbHelperSQL.ConnectifPa8Top(DatabaseCRUDDAL.ConfigDbName(DBName));

            // Only the first table of the returned data set is used.
            return MSSQLDAL.GetDataSetMSSQL(myDB, IsBTypeShowName, new SqlParameter[] { parameter }).Tables[0];
        }
        public override System.Data.DataTable GetTodayBillTotalWithMap(string btypeid, string DBName)
        {
            // btypeid is appended as is, directly after the resource text, so it must already be
            // in the form that text expects.
            return MSSQLDAL.GetDataSetMSSQL(DbHelperSQL.ConnectifPa8Top(DatabaseCRUDDAL.ConfigDbName(DBName)), StringResources.GetString(231218) + btypeid).Tables[0];
        }

        public override System.Data.DataTable GetCustomerInfoWithMap(string btypeid, string DBName)
        {
            // Same pattern as the previous method, but with a different resource text and a
            // trailing space after btypeid. Only the first table is returned.
            return MSSQLDAL.GetDataSetMSSQL(DbHelperSQL.ConnectifPa8Top(DatabaseCRUDDAL.ConfigDbName(DBName)), string.Concat(StringResources.GetString(234458), btypeid, " ")).Tables[0];
        }
    }
}
