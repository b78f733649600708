/*
 * Builds SQL text for unit and goods lookups used by the phone client and runs it on the web
 * database named in each request. The paged list methods start from a permission fragment returned
 * by GetLimitTable and pick one filter clause, where a keyword search replaces any sort-type
 * filter. They then pass a flag, the page index and the page size to ExecuteSqlForDataTable. The
 * detail methods splice the given IDs into fixed query text and return either one table or, for
 * GetPtypeInfo and GetBtypeLastUserSign, the whole DataSet.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Holders;

namespace DBUtility.PhoneInterface
{
    internal partial class ReportPhoneInterface : BasePhoneInterface
    {
        /// <summary>
        /// 获取单位信息
        /// </summary>
        public override DataTable GetDepartmentList(Model.JsonClass.PBSGetObject Model, ref int count, int pageSize, int pageIndex)
        {
            string sqlWhere = "";

            // The permission fragment for this login comes first and is placed ahead of the filter
            // clause in the final query.
            sqlWhere = sqlWhere + this.GetLimitTable(Model.DbName, StringResources.GetString(4292291), StringResources.GetString(4440995), Model.LoginName);

            string linkorgidwhere = StringResources.GetString(35630);
            string sqlstr = "";
            // A SortTypeID equal to the resource value uses a fixed clause. Any other value,
            // including empty, is spliced into the clause twice.
            if (Model.SortTypeID == StringResources.GetString(4634161))
            {
                linkorgidwhere = StringResources.GetString(4634168);
            }
            else
            {
                string[] arr = new string[IntConstants.Get(284028)];
                arr[IntConstants.Get(284032)] = StringResources.GetString(4635998);
                arr[IntConstants.Get(284036)] = Model.SortTypeID;
                arr[IntConstants.Get(284040)] = StringResources.GetString(4634912);
                arr[IntConstants.Get(284044)] = Model.SortTypeID;
                arr[IntConstants.Get(284048)] = StringResources.GetString(4636029);
                linkorgidwhere = string.Concat(arr);
            }

            // The test yields 1 for a null or empty keyword and 0 otherwise, and compares that
            // with a configured constant. When they match, the keyword clause, which uses the
            // keyword three times, replaces the sort-type clause rather than adding to it.
            if ((string.IsNullOrEmpty(Model.keyword) ? 1 : 0) == IntConstants.Get(284052))
            {
                string[] statusArr = new string[IntConstants.Get(284056)];
                statusArr[IntConstants.Get(284060)] = StringResources.GetString(6094587);
                statusArr[IntConstants.Get(284064)] = Model.keyword;
                statusArr[IntConstants.Get(284068)] = StringResources.GetString(4636068);
                statusArr[IntConstants.Get(284072)] = Model.keyword;
                statusArr[IntConstants.Get(284076)] = StringResources.GetString(4636117);
                statusArr[IntConstants.Get(284080)] = Model.keyword;
                statusArr[IntConstants.Get(284084)] = StringResources.GetString(282417);
                linkorgidwhere = string.Concat(statusArr);
            }

            DataTable tmpdt1 = new DataTable();
            sqlstr = StringResources.GetString(4636343) + sqlWhere + StringResources.GetString(4635309) + linkorgidwhere;

            // These three entries carry the paging to ExecuteSqlForDataTable: a flag taken from a
            // configured constant, then pageIndex and pageSize as given. The ref count parameter
            // is not written in this method.
            Dictionary<string, object> countpara = new Dictionary<string, object>();
            countpara.Add(StringResources.GetString(28677), IntConstants.Get(284088) != 0);
            countpara.Add(StringResources.GetString(28702), pageIndex);
            countpara.Add(StringResources.GetString(28723), pageSize);

            return DtHelper.GetWebSQLHelper(Model.DbName).ExecuteSqlForDataTable(ObjectTextFormatter.Format(sqlstr), tmpdt1, countpara);
        }

        /// <summary>
        /// 获取单位类型
        /// </summary>
        public override DataTable GetSTypeList(Model.JsonClass.PBSGetObject UPback, ref int count, int pageSize, int pageIndex)
        {
            // Returns a table with no columns or rows, whatever the input.
            return new DataTable();
        }

        /// <summary>
        /// 获取单位详细信息
        /// </summary>
        public override DataTable GetBTypeDetailInfo(Model.JsonClass.GetBTypeDetailInfoObject Model)
        {
            // BTypeID is placed between two fixed pieces, and the table at the configured index of
            // the result is returned.
            string basesqlstr = StringResources.GetString(6096005) + Model.BTypeID + StringResources.GetString(18361);

            return DtHelper.GetWebSQLHelper(Model.DbName).Query(basesqlstr).Tables[IntConstants.Get(284092)];
        }

        public override DataSet GetPtypeInfo(Model.JsonClass.GetPTypeDetailInfoObject model)
        {
            string _where = string.Empty;
            string _UnitName = "";
            // Both permission checks read the same database and user, and the lock result decides
            // which of them sets useUnitName.
            bool bIsNewZT = this.IsStockAreaNoContrlInfoLimit(model.DBName, model.UserName);
            // When the user is locked, a configured constant alone decides. Otherwise the
            // stock-area result, taken as 1 or 0, must equal another constant.
            bool useUnitName = this.GetIsLock(model.DBName, model.UserName)
                ? IntConstants.Get(284100) != 0
                : (bIsNewZT ? 1 : 0) == IntConstants.Get(284096);
            if (useUnitName)
            {
                // If this is skipped, _UnitName stays empty and the fourth statement is formatted
                // with an empty unit fragment.
                _UnitName = this.GetLimitTable(model.DBName, StringResources.GetString(4292183), StringResources.GetString(4504182), model.UserName);
            }
            // Four formatted statements are joined into one batch. PTypeID appears in every part
            // and UserName only in the third, and the caller receives the whole DataSet rather
            // than one table.
            _where = SingleArgFormatter.Format(StringResources.GetString(6096713), model.PTypeID);
            _where = _where + SingleArgFormatter.Format(StringResources.GetString(6098777), model.PTypeID);
            _where = _where + string.Format(StringResources.GetString(6099111), model.PTypeID, model.UserName);
            _where = _where + string.Format(StringResources.GetString(6102365), _UnitName, model.PTypeID);
            return DtHelper.GetWebSQLHelper(model.DBName).Query(_where);
        }

        /// <summary>
        /// 物资查询基本信息
        /// </summary>
        public override DataTable GetPTypeInfoList(Model.JsonClass.GetPTypeInfoListObject Model, ref int count, int pageSize, int pageIndex)
        {
            string _where = "";
            _where = _where + this.GetLimitTable(Model.DbName, StringResources.GetString(4292255), StringResources.GetString(4440995), Model.LoginID);

            StringBuilder _sql = new StringBuilder();
            string _sqlwhere1 = StringResources.GetString(28770);

            // Same pattern as in GetDepartmentList: the emptiness flag compared with a constant
            // decides whether SortTypeID filters at all. When it does not, the default clause set
            // just above stays in place.
            if ((string.IsNullOrEmpty(Model.SortTypeID) ? 1 : 0) == IntConstants.Get(284104))
            {
                if (Model.SortTypeID == StringResources.GetString(4634161))
                {
                    _sqlwhere1 = StringResources.GetString(4634168);
                }
                else
                {
                    string[] typeArr = new string[IntConstants.Get(284108)];
                    typeArr[IntConstants.Get(284112)] = StringResources.GetString(4634187);
                    typeArr[IntConstants.Get(284116)] = Model.SortTypeID;
                    typeArr[IntConstants.Get(284120)] = StringResources.GetString(4634220);
                    typeArr[IntConstants.Get(284124)] = Model.SortTypeID;
                    typeArr[IntConstants.Get(284128)] = StringResources.GetString(4634253);
                    _sqlwhere1 = string.Concat(typeArr);
                }
            }

            // Trim is called before the emptiness test, so a null Keyword throws here. When the
            // test passes, the untrimmed keyword is used four times and its clause replaces any
            // sort-type clause.
            if ((string.IsNullOrEmpty(Model.Keyword.Trim()) ? 1 : 0) == IntConstants.Get(284132))
            {
                string[] inputArr = new string[IntConstants.Get(284136)];
                inputArr[IntConstants.Get(284140)] = StringResources.GetString(4645939);
                inputArr[IntConstants.Get(284144)] = Model.Keyword;
                inputArr[IntConstants.Get(284148)] = StringResources.GetString(4634424);
                inputArr[IntConstants.Get(284152)] = Model.Keyword;
                inputArr[IntConstants.Get(284156)] = StringResources.GetString(4634473);
                inputArr[IntConstants.Get(284160)] = Model.Keyword;
                inputArr[IntConstants.Get(284164)] = StringResources.GetString(4634522);
                inputArr[IntConstants.Get(284168)] = Model.Keyword;
                inputArr[IntConstants.Get(284172)] = StringResources.GetString(4606665);
                _sqlwhere1 = string.Concat(inputArr);
            }

            // The template receives the permission fragment and the chosen clause as its two
            // arguments.
            StringBuilderFormatAppender.AppendFormat(_sql, StringResources.GetString(6103199), _where, _sqlwhere1);

            Dictionary<string, object> countpara = new Dictionary<string, object>();
            countpara.Add(StringResources.GetString(28677), IntConstants.Get(284176) != 0);
            countpara.Add(StringResources.GetString(28702), pageIndex);
            countpara.Add(StringResources.GetString(28723), pageSize);

            return DtHelper.GetWebSQLHelper(Model.DbName).ExecuteSqlForDataTable(Convert.ToString(_sql), new DataTable(), countpara);
        }

        /// <summary> 
        /// 获取物资的主要包装单位
        /// </summary>
        public override DataTable GetPTypeUnitList(string DBName, string LoginID, string PTypeID)
        {
            // PTypeID is used three times between fixed pieces, and the table at the configured
            // index of the result is returned.
            string[] _argsArr = new string[IntConstants.Get(284180)];
            _argsArr[IntConstants.Get(284184)] = StringResources.GetString(6103899);
            _argsArr[IntConstants.Get(284188)] = PTypeID;
            _argsArr[IntConstants.Get(284192)] = StringResources.GetString(6104179);
            _argsArr[IntConstants.Get(284196)] = PTypeID;
            _argsArr[IntConstants.Get(284200)] = StringResources.GetString(6104477);
            _argsArr[IntConstants.Get(284204)] = PTypeID;
            _argsArr[IntConstants.Get(284208)] = StringResources.GetString(321502);
            string sqlWhere = string.Concat(_argsArr);
            return DtHelper.GetWebSQLHelper(DBName).Query(sqlWhere).Tables[IntConstants.Get(284212)];
        }

        public override DataSet GetBtypeLastUserSign(string DbName, string sqlwhere, string SignType)
        {
            string _where = "";
            // A sign-type condition is added only when SignType equals the resource value.
            // Otherwise _where stays empty and the fourth piece is appended without it.
            if (SignType == StringResources.GetString(114708))
            {
                _where = StringResources.GetString(4610617) + SignType + StringResources.GetString(28787);
            }
            StringBuilder sb = new StringBuilder();
            sb.Append(StringResources.GetString(6104761));
            sb.Append(StringResources.GetString(4610918));
            sb.Append(StringResources.GetString(4611156));
            sb.Append(StringResources.GetString(4611275) + _where);

            // The prefix and sqlwhere are appended only when sqlwhere trims to empty. A null
            // sqlwhere throws here.
            if (sqlwhere.Trim() == "")
            {
                sb.Append(StringResources.GetString(28770) + sqlwhere);
            }
            sb.Append(StringResources.GetString(4611350));
            sb.Append(StringResources.GetString(4611562));
            sb.Append(StringResources.GetString(4611826));
            return DtHelper.GetWebSQLHelper(DbName).Query(Convert.ToString(sb));
        }
    }
}
