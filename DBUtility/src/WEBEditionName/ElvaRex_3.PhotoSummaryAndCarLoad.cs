using System;
using System.Linq;
using System.Data;
using DBUtility;
using System.Data.SqlClient;
using System.Data.Common;
using System.Data.OleDb;
using System.Web;

namespace DBUtility.WEBEditionName
{
    partial class ElvaRex_3: BaseWEBEditionName
    {
        /// <summary>
        /// 获取图片统计列表
        /// </summary>
        /// <param name="beginDate"></param>
        /// <param name="endDate"></param>
        /// <param name="btypeID"></param>
        /// <param name="imgType"></param>
        /// <param name="userID"></param>
        /// <param name="page">当前页</param>
        /// <param name="pageSize">每页显示数</param>
        /// <param name="count">总条数</param>
        /// <returns></returns>
        public override DataTable GetPhotoSummaryDataList(string pagetype, string beginDate, string endDate, string btypeID, string imgType, string userID, int page, int pageSize, ref int count, string DBName)
        {
            string wherestr = "";
            if (DataConvert.CDBNullToStr(beginDate) != string.Empty)
            {
                wherestr += string.Format(" AND B.YEARMONTHDAY>= '{0}'", EscapeSqlValue(beginDate));
            }
            if (DataConvert.CDBNullToStr(endDate) != string.Empty)
            {
                wherestr += string.Format(" AND B.YEARMONTHDAY<= '{0}'", EscapeSqlValue(endDate));
            }
            wherestr += this.AppendWhere(imgType != "-1", " AND ", " C.ImgType='" + EscapeSqlValue(imgType) + "'");
            wherestr += this.AppendWhere(userID != "-1", " AND ", " C.SubmitUserID='" + EscapeSqlValue(userID) + "'");
            string countSQL = "";
            string selectSQL = "";
            switch (pagetype)
            {
                case "car":
                    //通过调度运单来进行查询
                    selectSQL = string.Format("SELECT * FROM dbo.fn_GALTEFEN_GetPhotoSummaryDataList('{0}',{1},'POWAYbill')", EscapeSqlValue(wherestr), 300);
                    countSQL = string.Format("SELECT COUNT(1) FROM ({0}) A", selectSQL);
                    selectSQL = "SELECT * FROM (SELECT *,ROW_NUMBER() OVER(order by ImgType ) Autoid FROM (" + selectSQL + ") A) Main WHERE Autoid BETWEEN " + ((page - 1) * pageSize + 1) + " AND " + page * pageSize;
                    break;
                default:
                    selectSQL = string.Format("SELECT * FROM dbo.fn_GALTEFEN_GetPhotoSummaryDataList('{0}',{1},'{2}')", EscapeSqlValue(wherestr), 300, EscapeSqlValue(pagetype));
                    countSQL = string.Format("SELECT COUNT(1) FROM ({0}) A", selectSQL);
                    selectSQL = "SELECT * FROM (SELECT *,ROW_NUMBER() OVER(order by ImgType ) Autoid FROM (" + selectSQL + ") A) Main WHERE Autoid BETWEEN " + ((page - 1) * pageSize + 1) + " AND " + page * pageSize;
                    break;
            }
            count = Convert.ToInt32(DbHelperSQL.GetSingle(DbHelperSQL.GetConnSting(DBName), countSQL));
            return DbHelperSQL.Query(DbHelperSQL.GetConnSting(DBName), selectSQL).Tables[0];
        }
        /// <summary>
        /// 获取图片列表
        /// </summary>
        /// <param name="beginDate"></param>
        /// <param name="endDate"></param>
        /// <param name="btypeID"></param>
        /// <param name="imgType">图片类型</param>
        /// <param name="userID"></param>
        /// <param name="page">当前页</param>
        /// <param name="pageSize">每页显示数</param>
        /// <param name="count">总条数</param>
        /// <returns></returns>
        public override DataTable GetPhotoDataList(string pagetype, string beginDate, string endDate, string btypeID, string imgType, string userID, int page, int pageSize, ref int count, string DBName)
        {
            string wherestr = "";
            if (DataConvert.CDBNullToStr(beginDate) != string.Empty)
            {
                wherestr += string.Format(" AND B.YEARMONTHDAY>= '{0}'", EscapeSqlValue(beginDate));
            }
            if (DataConvert.CDBNullToStr(endDate) != string.Empty)
            {
                wherestr += string.Format(" AND B.YEARMONTHDAY<= '{0}'", EscapeSqlValue(endDate));
            }
            wherestr += this.AppendWhere(imgType != "-1", " AND ", " C.ImgType='" + EscapeSqlValue(imgType) + "'");
            wherestr += this.AppendWhere(userID != "-1", " AND ", " C.SubmitUserID='" + EscapeSqlValue(userID) + "'");
            string countSQL = "";
            string selectSQL = "";
            selectSQL = string.Format("SELECT * FROM fn_GALTEFEN_GetPhoto('{0}',{1})", EscapeSqlValue(wherestr), 300);
            countSQL = string.Format("SELECT COUNT(1) FROM ({0}) A", selectSQL);
            selectSQL = "SELECT * FROM (SELECT *,ROW_NUMBER() OVER(order by ImgType ) Autoid FROM (" + selectSQL + ") A) Main WHERE Autoid BETWEEN " + ((page - 1) * pageSize + 1) + " AND " + page * pageSize;
            count = (int)DbHelperSQL.GetSingle(DbHelperSQL.GetConnSting(DBName), countSQL);
            return DbHelperSQL.Query(DbHelperSQL.GetConnSting(DBName), selectSQL).Tables[0];
        }
        /// <summary>
        /// 获取图片地址
        /// </summary>
        /// <param name="beginDate"></param>
        /// <param name="endDate"></param>
        /// <param name="btypeID"></param>
        /// <param name="imgType"></param>
        /// <param name="userID"></param>
        /// <param name="billID">单据编号</param>
        /// <returns></returns>
        public override DataTable GetPhotoUrl(string pagetype, string beginDate, string endDate, string btypeID, string imgType, string userID, string billID, string DBName)
        {
            string wherestr = "";
            if (DataConvert.CDBNullToStr(billID) != string.Empty)
            {
                if (DataConvert.CDBNullToStr(beginDate) != string.Empty)
                {
                    wherestr += string.Format(" AND A.YEARMONTHDAY>= '{0}'", EscapeSqlValue(beginDate));
                }
                if (DataConvert.CDBNullToStr(endDate) != string.Empty)
                {
                    wherestr += string.Format(" AND A.YEARMONTHDAY<= '{0}'", EscapeSqlValue(endDate));
                }
            }
            else
            {
                if (DataConvert.CDBNullToStr(beginDate) != string.Empty)
                {
                    wherestr += string.Format(" AND B.YEARMONTHDAY>= '{0}'", EscapeSqlValue(beginDate));
                }
                if (DataConvert.CDBNullToStr(endDate) != string.Empty)
                {
                    wherestr += string.Format(" AND B.YEARMONTHDAY<= '{0}'", EscapeSqlValue(endDate));
                }

            }
            wherestr += this.AppendWhere(imgType != "-1", " AND ", " C.ImgType='" + EscapeSqlValue(imgType) + "'");
            wherestr += this.AppendWhere(userID != "-1", " AND ", " C.SubmitUserID='" + EscapeSqlValue(userID) + "'");
            if (DataConvert.CDBNullToStr(billID) != string.Empty)
            {
                wherestr += this.AppendWhere(billID != "-1", " AND ", " A.Code='" + EscapeSqlValue(billID) + "'");
            }
            string selectSQL = "";
            string ftable = "";
            switch (pagetype)
            {
                case "car":
                    ftable = "POWAYBill";
                    break;
                case "SendBillLoad":
                    ftable = "POOrder";
                    break;
                case "GPS":
                    ftable = "POWAYBill";
                    break;
                case "Summary":
                    ftable = "POWAYS";
                    break;
                default:
                    break;
            }
            selectSQL = string.Format(@" SELECT DISTINCT C.* from {0} A 
                                            INNER JOIN t_MB_Photos B ON A.FID=B.BillID
                                            INNER JOIN t_MB_Photos_Files C ON B.PhotoID=C.PhotoID
                                            WHERE 1=1 {1}",ftable,wherestr);
            return DbHelperSQL.Query(DbHelperSQL.GetConnSting(DBName), selectSQL).Tables[0];
        }

        /// <summary>
        /// 获取工厂委托装车单明细
        /// </summary>
        /// <param name="carLoadBillID"></param>
        /// <returns></returns>
        public override DataTable GetBelratorCarLoadSourceBillBody(string carLoadBillID, string DBName)
        {
            string sql = "";
            sql = string.Format(@"SELECT 
	                                               A.BILLID,
	                                                PRODUCTCACECODE
		                                                + ' / CP'
		                                                + CONVERT(VARCHAR(20),ROW_NUMBER() over(order by C.RuleID) ) as ProductK3Code, 
	                                                D.Model,
	                                                B.CountNO,
	                                                B.Volume, 
	                                                B.BurthenVolume, 
	                                                B.Weight,
	                                                E.SpareCheckContent AS QualityContent,
	                                                F.IsInTransitCheck,
	                                                G.EndTime as AutoArrivalTime,
	                                                E.SpareCheckContent AS QualityRemark,
	                                                G.StartTime as AutoLeaveTime
                                                FROM dbo.SPLGBillStatistics A
                                                INNER JOIN dbo.SPLGCarLoadBill B ON A.BillID=B.FID
                                                INNER JOIN dbo.SMLogisticsProductMap C ON B.INITproductID=C.ProductID
                                                LEFT JOIN dbo.SMLogisticsProduct D ON B.INITproductID=D.ProductID
                                                LEFT JOIN dbo.SPLGAdjoinCheck E ON A.BillID=E.BillID
                                                LEFT JOIN dbo.tSPLGTransitBusinessInfo F ON D.ProductID=F.ProductID
                                                LEFT JOIN dbo.SPLGTransitTimeRecord G ON A.BillID=G.BillID
                                                WHERE B.CarLoadBillID='{0}'",EscapeSqlValue(carLoadBillID));
            return DbHelperSQL.Query(DbHelperSQL.GetConnSting(DBName), sql).Tables[0];
        }

        /// <summary>
        /// 调度运单信息导出EXCEL
        /// </summary>
        /// <param name="carloadbillid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetCarLoadBillInfoExcel(string carloadbillid, string DBName)
        {
            using (DbContext db = new ERPV3IIConnection().GetContext(DBName))
            {
                string sql = "fn_GALTEFEN_GetCarLoadBillInfoExcel";
                return db.RunDataTable(sql, new
                {
                    CarLoadBillID = carloadbillid
                }, commandType: CommandType.StoredProcedure);
            }
        }

        /// <summary>
        /// 插入短信发送表
        /// </summary>
        /// <param name="billType">单据编码前缀(SHR 托运单,CLD 调度运单)</param>
        /// <param name="accountBill">调度客户结算单或者托运客户结算单</param>
        /// <param name="billID">调度运单编码或者托运单编码</param>
        /// <param name="guid">申请人身份证号码</param>
        /// <param name="priority">优先级(1 申请人 99 领导)</param>
        /// <param name="rowNum">申请人在当前调度运单的调度列队的顺序</param>
        /// <param name="volume">申请方量</param>
        /// <param name="weight">申请重量</param>
        /// <returns></returns>
        public override string InsertIntoCLSBS(string billType, string accountBill, string billID, string guid, int priority,int rowNum,string volume,string weight)
        {
            string sql = "";
            string usagetype = "";
            if (billType == "9")//托运单
            {
                usagetype = "SHR";
            }
            else//调度运单
            {
                usagetype = "CLD";
            }
            sql = string.Format(@"EXEC [dbo].[proc_GALTEFEN_InsertIntoCLSBS] '{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}'",
                                                                                                                                        usagetype, 
                                                                                                                                        EscapeSqlValue(billType),
                                                                                                                                        EscapeSqlValue(accountBill),
                                                                                                                                        EscapeSqlValue(billID),
                                                                                                                                        EscapeSqlValue(guid),
                                                                                                                                        priority,
                                                                                                                                        rowNum,
                                                                                                                                        EscapeSqlValue(volume),
                                                                                                                                        EscapeSqlValue(weight));
            return sql;
        }

#if false // repeat of ElvaRex_3.DispatchRate.cs (EscapeSqlValue): the copy there is built
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}
