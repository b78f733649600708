using System;
using System.Collections.Generic;
using System.Data;
using Model;
using static Model.Web_Query;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// Abstract members the first commit held for the sibling editions but not for this one:
    /// each runs the same member of the sibling named above it.
    /// </summary>
    internal partial class ElvaRex_3 : BaseWEBEditionName
    {
        /// <summary>As PunchListQuery does it.</summary>
        public override DataTable GetBelratorBtypeTable(BelratorSelector model, ref int count, string DBName)
        {
            return new PunchListQuery().GetBelratorBtypeTable(model, ref count, DBName);
        }

        /// <summary>As PunchListQuery does it.</summary>
        public override DataTable GetBelratorCarLoadBillIndex(Model.Web_Query.Query_CarLoadBillIndex clbi, int page, int pageSize, ref int count, string DBName = null)
        {
            return new PunchListQuery().GetBelratorCarLoadBillIndex(clbi, page, pageSize, ref count, DBName);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override int ifExistLodeName(string lodeName, string lodecode, string DBName)
        {
            return new IxreDex_12_0().ifExistLodeName(lodeName, lodecode, DBName);
        }

        /// <summary>As PunchListQuery does it.</summary>
        public override DataTable GetBelratorUser(int page, int pagesize, ref int count, string type, string DBName)
        {
            return new PunchListQuery().GetBelratorUser(page, pagesize, ref count, type, DBName);
        }

        /// <summary>As PunchListQuery does it.</summary>
        public override DataTable GetData(int page, int pagesize, ref int count, string loginid, string DBName)
        {
            return new PunchListQuery().GetData(page, pagesize, ref count, loginid, DBName);
        }

        /// <summary>As PunchListQuery does it.</summary>
        public override int DelJurisdiction(string num, string rightid, string DBName)
        {
            return new PunchListQuery().DelJurisdiction(num, rightid, DBName);
        }

        /// <summary>As PunchListQuery does it.</summary>
        public override int DelCallPlanning(string billid, string DBName)
        {
            return new PunchListQuery().DelCallPlanning(billid, DBName);
        }

        /// <summary>As PunchListQuery does it.</summary>
        public override DataTable GetCallPlanningDetailList(int page, int pagesize, ref int count, string billid, string DBName)
        {
            return new PunchListQuery().GetCallPlanningDetailList(page, pagesize, ref count, billid, DBName);
        }

        /// <summary>As PunchListQuery does it.</summary>
        public override int DelCallPlanningCustomer(string billid, string customerid, string num, string DBName)
        {
            return new PunchListQuery().DelCallPlanningCustomer(billid, customerid, num, DBName);
        }

        /// <summary>As PunchListQuery does it.</summary>
        public override DataTable GetEmBaiCusPlanById(string billid, ref int sort, string DBName)
        {
            return new PunchListQuery().GetEmBaiCusPlanById(billid, ref sort, DBName);
        }

        /// <summary>As PunchListQuery does it.</summary>
        public override DataTable GetExcelData(string loginId, string cusname, string nub, string DBName)
        {
            return new PunchListQuery().GetExcelData(loginId, cusname, nub, DBName);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override int DelSimpleCallPlanning(string billid, string DBName)
        {
            return new IxreDex_12_0().DelSimpleCallPlanning(billid, DBName);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetSimpleCallPlanningDetailList(string billid, string DBName)
        {
            return new IxreDex_12_0().GetSimpleCallPlanningDetailList(billid, DBName);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetNewSimpleCallPlanningList(string billid, string DBName)
        {
            return new IxreDex_12_0().GetNewSimpleCallPlanningList(billid, DBName);
        }

        /// <summary>As WebEditionQueryProvider does it.</summary>
        public override bool ImportWaysOfGivingData(string LoginId, string staDate, string endDate1, string DBName)
        {
            return new WebEditionQueryProvider().ImportWaysOfGivingData(LoginId, staDate, endDate1, DBName);
        }

        /// <summary>As PunchListQuery does it.</summary>
        public override bool SaveStockSituationData(string PtypeID, string DBName)
        {
            return new PunchListQuery().SaveStockSituationData(PtypeID, DBName);
        }
    }
}
