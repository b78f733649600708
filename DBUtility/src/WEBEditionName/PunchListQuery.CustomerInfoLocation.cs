using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using System.Data.Odbc;
using DBUtility;//请先添加引用
using Maticsoft.DBUtility;
using System.Linq;
using System.Data.Common;

namespace DBUtility.WEBEditionName
{
    //DraleRa0版
    public partial class PunchListQuery : BaseWEBEditionName
    {
        #region 客户建档相关
        /// <summary>
        /// 获取前端展示列表
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <param name="count"></param>
        /// <param name="typeid"></param>
        /// <param name="leveal"></param>
        /// <param name="begindate"></param>
        /// <param name="enddate"></param>
        /// <param name="fullname"></param>
        /// <param name="tel"></param>
        /// <param name="address"></param>
        /// <param name="lodeid"></param>
        /// <param name="btypeclass"></param>
        /// <param name="levelid"></param>
        /// <param name="bfbegindate"></param>
        /// <param name="bfenddate"></param>
        /// <param name="beginVisitOfMonth"></param>
        /// <param name="endVisitOfMonth"></param>
        /// <param name="areaID"></param>
        /// <param name="etypeID"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetCustomersInfo(int page, int pagesize, ref int count, string typeid, string leveal, string begindate, string enddate, string fullname, string tel, string address, string lodeid ,string btypeclass,string levelid, string bfbegindate, string bfenddate,string beginVisitOfMonth ,string endVisitOfMonth, string areaID, string etypeID, string DBName)
        {
            string wherestr = DAL.Tools.TableMapping.tableDesc["BussinessInfo"].Values.Aggregate((x, y) => x + "&" + y);

            if (fullname.Trim() != "")
            {
                wherestr += IntegratedSQLWhereStr(wherestr.ToString(), "BussinessInfo.FullName", fullname, "&");
            }
            //开始时间，结束时间选中的标识位-2 按初次联系时间
            if (begindate != "" || enddate != "")
            {
                string[] arr = wherestr.Split('&');
                arr[1] = "BussinessInfo.CreateDate";
                arr[2] = begindate;
                arr[3] = "BussinessInfo.CreateDate";
                arr[4] = enddate;
                arr[5] = "Between";
                wherestr = string.Join("&", arr);
            }
            //开始时间，结束时间选中的标识位-3 按最近联系时间
            if (bfbegindate != "" || bfenddate != "")
            {
                string[] arr = wherestr.Split('&');
                arr[1] = "BussinessInfo.LastContactDate";
                arr[2] = bfbegindate;
                arr[3] = "BussinessInfo.LastContactDate";
                arr[4] = bfenddate;
                arr[5] = "Between";
                wherestr = string.Join("&", arr);
            }
            if (tel.Trim() != "")
            {
                wherestr += IntegratedSQLWhereStr(wherestr.ToString(), "BussinessInfo.Tel", tel, "&");
            }
            if (address.Trim() != "")
            {
                wherestr += IntegratedSQLWhereStr(wherestr.ToString(), "BussinessInfo.Address", address, "&");
            }
            if (lodeid.Trim() != "")//负责人
            {
                wherestr += IntegratedSQLWhereStr(wherestr.ToString(), "LoginName.UserArray", lodeid, "&Like&");
            }
            if (btypeclass.Trim() != "")
            {
                wherestr += IntegratedSQLWhereStr(wherestr.ToString(), "BussinessInfo.Backup3", btypeclass, "&");
            }
            if (levelid.Trim() != "")
            {
                wherestr += IntegratedSQLWhereStr(wherestr.ToString(), "BussinessInfo.Levels", levelid, "&");
            }
            if (typeid.Trim() != "")
            {
                wherestr += IntegratedSQLWhereStr(wherestr.ToString(), "BussinessInfo.InfoType", typeid, "&"); ;
            }

            //客户最近联系时间的当月第一天和当月最后一天
            if (beginVisitOfMonth.Trim() != "")
            {
                if (DateTime.TryParse(beginVisitOfMonth, out DateTime _))
                {
                    wherestr += IntegratedSQLWhereStr(wherestr.ToString(), "BussinessInfo.LastContactDate", beginVisitOfMonth, "&");
                }
            }
            if (endVisitOfMonth.Trim() != "")
            {
                if (DateTime.TryParse(endVisitOfMonth, out DateTime _))
                {
                    wherestr += IntegratedSQLWhereStr(wherestr.ToString(), "BussinessInfo.LastContactDate", endVisitOfMonth, "&"); ;
                }
            }

            //区域枚举值-----枚举代码：ZD20210910103553345655134
            if (areaID.Trim() != "")
            {
                wherestr += IntegratedSQLWhereStr(wherestr.ToString(), "BussinessInfo.FromType", areaID, "&");
            }

            //年度主营业务类型-----枚举代码：ZD20210910103634861772550
            if (etypeID.Trim() != "")
            {
                wherestr += IntegratedSQLWhereStr(wherestr.ToString(), "BussinessInfo.Backup2", etypeID, "&");
            }

            string SqlRecordCount = string.Format(" select count(1) from ( " + DotNetToSqlServerEnumTools.CustomerWhereStrToSqlStr(wherestr) + " ) as BussinessInfo ");

            count = Convert.ToInt32(User.Common.Query(CurDBUser.FillConnValue(DBName), SqlRecordCount));

            string SqlStr = string.Format(" select CTable.BID,CTable.PrimaryKeys,CTable.FullName,CTable.CreateDate,CTable.MondifieDate,CTable.LeaveTime,CTable.FromType,CTable.PoolType1,CTable.Levels,CTable1.LastVisitDate,CTable.Address,CTable.Tel,CTable.TypeName,CTable.Backup5,CTable.FileName,CTable.Status,CTable.BID,CTable.Backup4,CTable.UserTrueNames,CTable.Backup2,CTable.TypeNameValue from (select ROW_NUMBER() OVER(ORDER BY BussinessInfo.CreateDate DESC ) AS RowNumber,BussinessInfo.* from( " + DotNetToSqlServerEnumTools.CustomerWhereStrToSqlStr(wherestr) + " ) as BussinessInfo ) as CTable left join View_BussinessInfo_CustomerDynamic CTable1 on CTable.BID = CTable1.BID where CTable.RowNumber BETWEEN {0} and {1} ; ", page, page + pagesize);
            return User.Common.QueryTable(CurDBUser.FillConnValue(DBName), SqlStr);
        }

        #endregion

        #region 更新客户经纬度值
        /// <summary>
        /// 更新客户经纬度值
        /// </summary>
        /// <param name="Lat"></param>
        /// <param name="Long"></param>
        /// <param name="typeid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int SaveLatLong(string Lat, string Long, string typeid, string DBName)
        {
            string[] str = new string[] { "Update BussinessInfo Set Backup3='", EscapeSqlValue(Long), "',Backup4='", EscapeSqlValue(Lat), "',Backup5='" + DateTime.Now.ToString() + "' where InfoType='", EscapeSqlValue(typeid), "'" };

            string sqlStr = string.Join("", str);
            int rec = User.Common.ExecuteNonQuery(CurDBUser.FillConnValue(DBName), sqlStr);
            if (rec == 1)
            {
                string[] PicFileStr = new string[] { "Update HistoryView set BrowsePicFile='", EscapeSqlValue(Long), "',BrowseTypePlace='", EscapeSqlValue(Lat), "',BrowseTypePlaceDate='" + DateTime.Now.ToString(), "' where DataSourceTable='BussinessInfo' and CID='", EscapeSqlValue(typeid), "'" };

                string PicFileStr_sqlStr = string.Join("", PicFileStr);
                rec = User.Common.ExecuteNonQuery(CurDBUser.FillConnValue(DBName), PicFileStr_sqlStr);
            }
            return rec;
        }
        #endregion

        #region 根据客户类型获取客户经纬度信息
        /// <summary>
        /// 根据客户类型获取客户经纬度信息
        /// </summary>
        /// <param name="DBName"></param>
        /// <param name="TypeID"></param>
        /// <returns></returns>
        public override DataTable GetWLTCustomersTreeList(string DBName,string TypeID)
        {
            StringBuilder sb = new StringBuilder();

            //根据客户类型获取客户经纬度信息
            if (TypeID.Trim() != "")
            {
                sb.Append(" SELECT * FROM BussinessInfo WHERE Backup1 <> '无效' AND InfoType='" + EscapeSqlValue(TypeID) + "'AND LEN(ISNULL(Backup3, '')) > 1 AND LEN(ISNULL(Backup4, '')) > 1");
            }
            else
            {
                sb.Append(" SELECT * FROM BussinessInfo WHERE Backup1 <> '无效'  AND LEN(ISNULL(Backup3, '')) > 1 AND LEN(ISNULL(Backup4, '')) > 1");
            }
            return User.Common.QueryTable(CurDBUser.FillConnValue(DBName), sb.ToString());
        }
        #endregion

        #region 根据企业名称和其他字段判断是否创建客户
        /// <summary>
        /// 添加客户信息获取地址解析，知道企业名称，手机，负责人理，客户类型。
        /// </summary>
        /// <param name="btypeid"></param>
        /// <param name="Longitude"></param>
        /// <param name="Latitude"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int GetAddressResolution(string btypeid, string Longitude, string Latitude, string DBName)
        {
            //当添加客户时，判断是否已经在客户库中存在，存在不添加，不存在则添加
            StringBuilder sb = new StringBuilder();
            sb.Append("Select BID from dbo.BussinessInfo where BussinessInfo.InfoType='" + EscapeSqlValue(btypeid) + "' and BussinessInfo.Backup3='" + EscapeSqlValue(Longitude) + "' and BussinessInfo.Backup4='" + EscapeSqlValue(Latitude) + "' ");
            return User.Common.ExecuteNonQuery(CurDBUser.FillConnValue(DBName), sb.ToString());
        }

        #endregion

#if false // repeat of PunchListQuery.SaleReportPriceList.cs (EscapeSqlValue): the copy there is built
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }


}
