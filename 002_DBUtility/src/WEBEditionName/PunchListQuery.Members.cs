using System;
using System.Collections.Generic;
using System.Data;
using Model;
using static Model.Web_Query;
using static Model.Belrator_Select_Model;
using static Model.WltKhtModel;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// Abstract members the first commit held for the sibling editions but not for this one:
    /// each runs the same member of the sibling named above it.
    /// </summary>
    public partial class PunchListQuery : BaseWEBEditionName
    {
        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetBelratorCarLoadBillBodyDetailExcel(string billid, string DBName)
        {
            return new IxreDex_12_0().GetBelratorCarLoadBillBodyDetailExcel(billid, DBName);
        }

        /// <summary>As ElvaRex_3 does it.</summary>
        public override DataTable GetDlySaleAndBakDlyOrderN(string where, string DBName, string dispatchBillType)
        {
            return new ElvaRex_3().GetDlySaleAndBakDlyOrderN(where, DBName, dispatchBillType);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetCarLoadSourceBillLoading(Model.Web_Query.Query_CarLoadSourceBillLoading csbl, int page, int pageSize, ref int count,string DBName,string dispatchBillType)
        {
            return new IxreDex_12_0().GetCarLoadSourceBillLoading(csbl, page, pageSize, ref count, DBName, dispatchBillType);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetSimpleCallPlanBtype(string selectType, string search, string parid, int pageSize, int page, ref int total, string DBName)
        {
            return new IxreDex_12_0().GetSimpleCallPlanBtype(selectType, search, parid, pageSize, page, ref total, DBName);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override int ifExistLodeName(string lodeName, string lodecode, string DBName)
        {
            return new IxreDex_12_0().ifExistLodeName(lodeName, lodecode, DBName);
        }

        /// <summary>As WebEditionQueryProvider does it.</summary>
        public override bool ImportWaysOfGivingData(string LoginId, string staDate, string endDate1, string DBName)
        {
            return new WebEditionQueryProvider().ImportWaysOfGivingData(LoginId, staDate, endDate1, DBName);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetCustomerVisitData(string searchData, string cusData, string areaData, string levelData, string visitPersonData, string stateData, int page, int pageSize, ref int count, string DBName, ref DataTable dataTable, string loginid, string SysType)
        {
            return new IxreDex_12_0().GetCustomerVisitData(searchData, cusData, areaData, levelData, visitPersonData, stateData, page, pageSize, ref count, DBName, ref dataTable, loginid, SysType);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override string GetDifBillUserField(string DBName)
        {
            return new IxreDex_12_0().GetDifBillUserField(DBName);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetBelratorCarLoadBillBodyPrint(string type, string carLoadBillID, int page, int pageSize, ref int total, string DBName)
        {
            return new IxreDex_12_0().GetBelratorCarLoadBillBodyPrint(type, carLoadBillID, page, pageSize, ref total, DBName);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetBelratorCarLoadBillBodyDetailPrint(string type, string carLoadBillID, int page, int pageSize, ref int total, string DBName)
        {
            return new IxreDex_12_0().GetBelratorCarLoadBillBodyDetailPrint(type, carLoadBillID, page, pageSize, ref total, DBName);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override Dictionary<string, object> GetSaleTypeReport(bool lastLevel, string graspField, string beginDate, string endDate, string ptypeName, string saleTypeID, string parID, int pageIndex, int pageSize, string dbName, bool isPage)
        {
            return new IxreDex_12_0().GetSaleTypeReport(lastLevel, graspField, beginDate, endDate, ptypeName, saleTypeID, parID, pageIndex, pageSize, dbName, isPage);
        }

        /// <summary>As WebEditionQueryProvider does it.</summary>
        public override DataTable GetDetailDispatchPtypeList(string dispatchDate_begin, string dispatchDate_end, string userid, string dispatchState, string dispatchBilltype, ref int total, int page, int pageSize, string DBName)
        {
            return new WebEditionQueryProvider().GetDetailDispatchPtypeList(dispatchDate_begin, dispatchDate_end, userid, dispatchState, dispatchBilltype, ref total, page, pageSize, DBName);
        }

        /// <summary>As WebEditionQueryProvider does it.</summary>
        public override DataTable GetBillDetailDataList(string Vchcode, string BillCode, string BillTypeID, ref int total, int page, int pageSize, string DBName)
        {
            return new WebEditionQueryProvider().GetBillDetailDataList(Vchcode, BillCode, BillTypeID, ref total, page, pageSize, DBName);
        }

        /// <summary>As WebEditionQueryProvider does it.</summary>
        public override string BoolKHTPtypeHaveSon(string ParID, string From, string DBName)
        {
            return new WebEditionQueryProvider().BoolKHTPtypeHaveSon(ParID, From, DBName);
        }

        /// <summary>As WebEditionQueryProvider does it.</summary>
        public override DataTable GetLoginData(string searchUserName, int page, int pageSize, ref int total, string DBName)
        {
            return new WebEditionQueryProvider().GetLoginData(searchUserName, page, pageSize, ref total, DBName);
        }

        /// <summary>As WebEditionQueryProvider does it.</summary>
        public override DataTable GetBtypeList(BtypeListModel data, ref int Total, string DBName)
        {
            return new WebEditionQueryProvider().GetBtypeList(data, ref Total, DBName);
        }

        /// <summary>As WebEditionQueryProvider does it.</summary>
        public override DataTable GetEmployeeList(EmployeeListModel data, ref int Total, string DBName)
        {
            return new WebEditionQueryProvider().GetEmployeeList(data, ref Total, DBName);
        }

        /// <summary>As WebEditionQueryProvider does it.</summary>
        public override DataTable GetStockList(Belrator_Select_Model.StockListModel data, ref int Total, string DBName)
        {
            return new WebEditionQueryProvider().GetStockList(data, ref Total, DBName);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetDispatchBillSetData(GetDispatchBillSetDataModel data, ref int Total, string DBName)
        {
            return new IxreDex_12_0().GetDispatchBillSetData(data, ref Total, DBName);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetPtypeSaleData(GetPtypeSaleDataModel data, ref int Total, ref DataTable dtSum, string DBName)
        {
            return new IxreDex_12_0().GetPtypeSaleData(data, ref Total, ref dtSum, DBName);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetLineBtypeData(GetLineBtypeDataModel data, string DBName)
        {
            return new IxreDex_12_0().GetLineBtypeData(data, DBName);
        }

        /// <summary>As WebEditionQueryProvider does it.</summary>
        public override string LodeTemplateImportExcel(LodeTemplateImportExcelModel data, string DBName)
        {
            return new WebEditionQueryProvider().LodeTemplateImportExcel(data, DBName);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override string GetBtypeID_CodeAndName(string UserCode, string FullName, string DBName)
        {
            return new IxreDex_12_0().GetBtypeID_CodeAndName(UserCode, FullName, DBName);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetRightInfoSelectList(GetRightInfoSelectListModel data, ref int Total, string DBName)
        {
            return new IxreDex_12_0().GetRightInfoSelectList(data, ref Total, DBName);
        }

        /// <summary>As WebEditionQueryProvider does it.</summary>
        public override void DiffKtypeInfo(string KtypeID, string DBName)
        {
            new WebEditionQueryProvider().DiffKtypeInfo(KtypeID, DBName);
        }

        /// <summary>As ERPA8Top_98_3 does it.</summary>
        public override DataTable GetKtypeInfoList(GetKtypeInfoListModel data, ref int total, string DBName)
        {
            return new ERPA8Top_98_3().GetKtypeInfoList(data, ref total, DBName);
        }

        /// <summary>As WebEditionQueryProvider does it.</summary>
        public override bool SetBelrator_StockExtendInfo(SetBelrator_StockExtendInfoModel data, string DBName)
        {
            return new WebEditionQueryProvider().SetBelrator_StockExtendInfo(data, DBName);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetLatitudeAndLongitude(string KtypeID, string DBName)
        {
            return new IxreDex_12_0().GetLatitudeAndLongitude(KtypeID, DBName);
        }

        /// <summary>As ElvaRex_3 does it.</summary>
        public override DataTable GetNoLngLatBillList(GetNoLngLatBillListModel data, ref int Total, string DBName)
        {
            return new ElvaRex_3().GetNoLngLatBillList(data, ref Total, DBName);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override List<string[]> GetBillSaleSelect(string billType, string DBName)
        {
            return new IxreDex_12_0().GetBillSaleSelect(billType, DBName);
        }

        /// <summary>As WebEditionQueryProvider does it.</summary>
        public override bool DeletePtypeAllTag(string PtypeID, string DBName)
        {
            return new WebEditionQueryProvider().DeletePtypeAllTag(PtypeID, DBName);
        }
    }
}
