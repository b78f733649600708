/*
 * These partial-class methods read and update a database by opening one DBHelper instance per call
 * with the Drdp setting and the given DBName, inside a using block. Each method builds a WHERE
 * fragment from NSTools string members, formats it into an NSTools SQL template and runs it,
 * usually with an anonymous object as parameters. The paged list methods run two queries with the
 * same filter and parameters: a count that goes to the caller through a ref argument, then the
 * page itself. Some templates pass through SqlDescode.Instance().Code before they run, while
 * others are used as they stand.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using ICSharpCode.SharpZipLib.Zip;
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Converters;
using System.Security.Cryptography;
using DBUtility.WEBEditionName;

//此为WEB的表结构所对应的中间处理层
namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 该类实现运送配载部分
    /// </summary>
    public partial class IxreDex_12_0 : BaseWEBEditionName
    {
        /// <summary>
        /// 得到改变去向选择信息
        /// </summary>
        /// <param name="data">查询条件</param>
        /// <returns></returns>
        public DataTable GetEtypeSelectList_Right(Model.Web_Query.GetRightInfoSelectListModel data, ref int Total, string DBName)
        {
            // Exactly one of two fragments is added, chosen by whether Letter is non-empty, so the
            // filter always starts from a known clause.
            string Where = "";
            if (!string.IsNullOrEmpty(data.Letter))
            {
                Where += Codes.NSTools.Instance().EtypeWhereSno;
            }
            else
            {
                Where += Codes.NSTools.Instance().EtypeWhereNoSno;
            }
            using (var db = DBHelper.GetInstance(ConfigInfo.Instance().Drdp, DBName))
            {
                // ETypeID falls back to DefaultETypeID when it is null or empty. Letter is wrapped
                // in LikeMark on both sides for a pattern match, so an empty Letter leaves just
                // the two marks.
                object obj = new
                {
                    ETypeID = !string.IsNullOrEmpty(data.ETypeID) ? data.ETypeID : Codes.NSTools.Instance().DefaultETypeID,
                    Letter = Codes.NSTools.Instance().LikeMark + data.Letter + Codes.NSTools.Instance().LikeMark,
                    YunNO = data.YunNO
                };
                // When IsPage is set and the YunNO count query returns more than zero, the method
                // returns an empty table and leaves Total as the caller passed it. Otherwise an
                // extra clause is added to the filter.
                if (data.IsPage)
                {
                    if (db.ExecuteSingle<int>(SqlDescode.Instance().Code(Codes.NSTools.Instance().GetYunNOCount), obj) > 0)
                    {
                        return new DataTable();
                    }
                    Where += Codes.NSTools.Instance().EtypeWhereNoExistYunNO;
                }
                // The count uses the same Where and parameters as the page query, so Total
                // describes the same filtered set.
                string Sql = string.Format(Codes.NSTools.Instance().EtypeWhereSnoCount, Where);
                Total = db.ExecuteSingle<int>(Sql, obj);
                // The skip count is (PageNow - 1) * PageSize, so PageNow counts from 1. For
                // example, PageNow 3 and PageSize 20 skip 40 rows and return up to 20.
                Sql = string.Format(Codes.NSTools.Instance().EtypeSelectPage, Where, data.PageSize, (data.PageNow - 1) * data.PageSize);
                return db.ExecuteTable(Sql, obj);
            }
        }

        /// <summary>
        /// 得到改变位置信息
        /// </summary>
        /// <param name="data">查询条件</param>
        /// <returns></returns>
        public DataTable GetDepartmentSelectList_Right(Model.Web_Query.GetRightInfoSelectListModel data, ref int Total, string DBName)
        {
            // This method follows the same steps as GetEtypeSelectList_Right, but it uses the
            // Department templates.
            string Where = "";
            if (!string.IsNullOrEmpty(data.Letter))
            {
                Where += Codes.NSTools.Instance().DepartmentWhereSno;
            }
            else
            {
                Where += Codes.NSTools.Instance().DepartmentWhereNoSno;
            }
            using (var db = DBHelper.GetInstance(ConfigInfo.Instance().Drdp, DBName))
            {
                object obj = new
                {
                    ETypeID = !string.IsNullOrEmpty(data.ETypeID) ? data.ETypeID : Codes.NSTools.Instance().DefaultETypeID,
                    Letter = Codes.NSTools.Instance().LikeMark + data.Letter + Codes.NSTools.Instance().LikeMark,
                    YunNO = data.YunNO
                };
                if (data.IsPage)
                {
                    // A positive count returns an empty table without touching Total. Otherwise
                    // the not-exists clause narrows the page.
                    if (db.ExecuteSingle<int>(SqlDescode.Instance().Code(Codes.NSTools.Instance().DepartmentYunNOCount), obj) > 0)
                    {
                        return new DataTable();
                    }
                    Where += Codes.NSTools.Instance().DepartmentWhereNoExistYunNO;
                }
                string Sql = string.Format(Codes.NSTools.Instance().DepartmentWhereSnoCount, Where);
                Total = db.ExecuteSingle<int>(Sql, obj);
                Sql = string.Format(Codes.NSTools.Instance().DepartmentSelectPage, Where, data.PageSize, (data.PageNow - 1) * data.PageSize);
                return db.ExecuteTable(Sql, obj);
            }
        }

        /// <summary>
        /// 更新差异车型信息
        /// </summary>
        /// <param name="KtypeID">车型ID</param>
        /// <param name="DBName">数据库名称</param>
        public override void DiffKtypeInfo(string KtypeID, string DBName)
        {
            using (var db = DBHelper.GetInstance(ConfigInfo.Instance().Drdp, DBName))
            {
                // The decoded statement runs without a parameter object.
                string Sql = SqlDescode.Instance().Code(Codes.NSTools.Instance().CYWriteDiffKtype);
                db.ExecuteNonQuery(Sql);
            }
        }

        /// <summary>
        /// 获取车型信息
        /// </summary>
        /// <param name="data">数据查询条件</param>
        /// <returns></returns>
        public override DataTable GetKtypeInfoList(Model.Web_Query.GetKtypeInfoListModel data, ref int total, string DBName)
        {
            // Both optional clauses can be appended, and they are independent of each other.
            string SqlWhere = "";
            if (!string.IsNullOrEmpty(data.KtypeInput))
            {
                SqlWhere += Codes.NSTools.Instance().KChageIDWhere;
            }
            if (!string.IsNullOrEmpty(data.KtypeChage))
            {
                SqlWhere += Codes.NSTools.Instance().KChageIDWhere2;
            }
            // KtypeInput is wrapped in LikeMark for a pattern match, while KtypeChage is passed
            // unchanged.
            object obj = new
            {
                KtypeInput = Codes.NSTools.Instance().LikeMark + data.KtypeInput + Codes.NSTools.Instance().LikeMark,
                KtypeChage = data.KtypeChage
            };
            using (var db = DBHelper.GetInstance(ConfigInfo.Instance().Drdp, DBName))
            {
                string Sql = Codes.NSTools.Instance().KChageIDPage;
                Sql = string.Format(Sql, SqlWhere);
                total = db.ExecuteSingle<int>(Sql, obj);

                // This template takes a first and last position rather than a skip count. For
                // example, PageNow 2 and PageSize 10 give 11 and 20. The filter is the third
                // format argument here, whereas it is the only one in the count template.
                Sql = string.Format(Codes.NSTools.Instance().KChageID, (data.PageNow - 1) * data.PageSize + 1, data.PageNow * data.PageSize, SqlWhere);
                return db.ExecuteTable(Sql, obj);
            }
        }

        /// <summary>
        /// 设置发运单扩展信息(列车发运)
        /// </summary>
        /// <param name="data">设置条件</param>
        /// <param name="DBName">操作的哪个数据库</param>
        public override bool SetBelrator_StockExtendInfo(Model.Web_Query.SetBelrator_StockExtendInfoModel data, string DBName)
        {
            using (var db = DBHelper.GetInstance(ConfigInfo.Instance().Drdp, DBName))
            {
                string Sql = SqlDescode.Instance().Code(Codes.NSTools.Instance().SetBelrator_StockExtendInfoInsert);
                // The timestamp is taken once and sent as a string formatted with DateTimeFormat.
                DateTime time = DateTime.Now;
                object obj = new
                {
                    BillID = data.BillID,
                    FieldsName = data.FieldsName,
                    Value = data.Value,
                    UpdateTime = time.ToString(Codes.NSTools.Instance().DateTimeFormat)
                };
                // The result is true when the statement affects at least one row.
                return db.ExecuteNonQuery(Sql, obj) > 0 ? true : false;
            }
        }

        /// <summary>
        /// 获取经纬度信息
        /// </summary>
        /// <param name="KtypeID"></param>
        /// <returns></returns>
        public override DataTable GetLatitudeAndLongitude(string KtypeID, string DBName)
        {
            using (var db = DBHelper.GetInstance(ConfigInfo.Instance().Drdp, DBName))
            {
                string SqlWhere = "";
                // The fragment that CreateSql builds from the where template and KtypeID is
                // appended, so the value is part of the SQL text rather than a parameter.
                SqlWhere += CreateSql(true, Codes.NSTools.Instance().LoadingPlaceLongAndLatWhere2, KtypeID);
                string Sql = string.Format(Codes.NSTools.Instance().LoadingPlaceLongAndLatSql, SqlWhere);
                // No parameter object is passed, because the filter is already embedded in Sql.
                DataTable Dt = db.ExecuteTable(Sql);
                return Dt;
            }
        }

        /// <summary>
        /// 发运单排序
        /// </summary>
        /// <param name="BillID">发运单</param>
        /// <param name="DBName">数据库名</param>
        /// <returns></returns>
        public override DataTable GetCarLoadBillIndexSortInfo(string BillID, string DBName)
        {
            string Sql = string.Empty;
            using (var db = DBHelper.GetInstance(ConfigInfo.Instance().Drdp, DBName))
            {
                // A null BillID becomes an empty string. Single quotes are doubled so the value
                // fits inside a quoted literal in the template.
                Sql = string.Format(Codes.NSTools.Instance().LoadingPlaceIndexSortQueryWhere, (BillID ?? string.Empty).Replace("'", "''"));
                return db.ExecuteTable(Sql);
            }
        }

        /// <summary>
        /// Returns the rows of the LoadingPlaceKTypeSelect query, filtered by STypeID only when
        /// STypeID is non-empty.
        /// </summary>
        public override DataTable GetKtypeSelect(string STypeID, string DBName)
        {
            DataTable Back = new DataTable();
            string SqlWhere = "";
            if (!string.IsNullOrEmpty(STypeID))
            {
                // The filter is built by placing STypeID between a start fragment and an end
                // fragment, with its single quotes doubled. No parameter object is used.
                SqlWhere += Codes.NSTools.Instance().LoadingPlaceKTypeSelectWhere + STypeID.Replace("'", "''") + Codes.NSTools.Instance().LoadingPlaceKTypeSelectWhereEnd;
            }
            using (var db = DBHelper.GetInstance(ConfigInfo.Instance().Drdp, DBName))
            {
                string Sql = string.Format(Codes.NSTools.Instance().LoadingPlaceKTypeSelect, SqlWhere);
                Back = db.ExecuteTable(Sql);
            }
            // Back starts as an empty table and is replaced by the query result before it is
            // returned.
            return Back;
        }
    }
}
