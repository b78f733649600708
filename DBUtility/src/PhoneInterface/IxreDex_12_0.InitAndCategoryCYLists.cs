/*
 * Works against per-account databases located by appending an EnumDataBaseName suffix to DbName
 * through WebAccess.AddHHPosKeHuPath. InitializeCSH creates an account's main table when the KeHu
 * database is missing. Otherwise it ensures a field exists in MainData and runs Webfunc_Update.
 * Each list method adds a fixed status condition to the caller's WHERE text and queries one table
 * through hhposAccess.GetDataTable. The product-unit list can also add name columns chosen by a
 * level index.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.OleDb;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 数据交互
    /// </summary>
    public partial class IxreDex_12_0 : BasePhoneInterface
    {
        /// <summary>
        /// 初始化帐套
        /// </summary>
        /// <param name="DbName">主表名称（不带后缀）</param>
        /// <param name="typeid">主表TypeId值</param>
        /// <param name="xiwamaxnumber">任务数</param>
        public bool InitializeCSH(string DbName, string typeid, string xiwamaxnumber)
        {
            #region 检查数据库是否存在
            // Each suffix combined with DbName locates one database, and every call receives the
            // same sbConnection builder. Whether the KeHu database exists decides which branch
            // runs.
            StringBuilder sbConnection = AccessHHPos.GetConnection();
            StringBuilder oldConnection1 = WebAccess.AddHHPosKeHuPath(sbConnection, DbName + EnumDataBaseName.KeHu.ToString());
            StringBuilder oldConnection2 = WebAccess.AddHHPosKeHuPath(sbConnection, DbName + EnumDataBaseName.KuCun.ToString());
            StringBuilder oldConnection3 = WebAccess.AddHHPosKeHuPath(sbConnection, DbName + EnumDataBaseName.ShouKuan.ToString());
            StringBuilder oldConnection4 = WebAccess.AddHHPosKeHuPath(sbConnection, DbName + EnumDataBaseName.SaleOrder.ToString());
            StringBuilder oldConnection5 = WebAccess.AddHHPosKeHuPath(sbConnection, DbName + EnumDataBaseName.Cabinet.ToString());
            StringBuilder oldConnection6 = WebAccess.AddHHPosKeHuPath(sbConnection, DbName + EnumDataBaseName.CabinetDetail.ToString());
            StringBuilder oldConnection7 = WebAccess.AddHHPosKeHuPath(sbConnection, DbName + EnumDataBaseName.AssignmentType.ToString());
            StringBuilder oldConnection8 = WebAccess.AddHHPosKeHuPath(sbConnection, DbName + EnumDataBaseName.KindList.ToString());
            StringBuilder oldConnection9 = WebAccess.AddHHPosKeHuPath(sbConnection, DbName + EnumDataBaseName.MainData.ToString());
            StringBuilder oldConnection10 = WebAccess.AddHHPosKeHuPath(sbConnection, DbName + EnumDataBaseName.LittleData.ToString());
            StringBuilder oldConnection11 = WebAccess.AddHHPosKeHuPath(sbConnection, DbName + EnumDataBaseName.JiChu.ToString());
            StringBuilder oldConnection12 = WebAccess.AddHHPosKeHuPath(sbConnection, DbName + EnumDataBaseName.ProType.ToString());
            bool hasDb = WebAccess.HasDb(oldConnection1.ToString());
            #endregion

            //如果数据库不存在，则创建数据库
            #region 创建主表 -- 只创建主表，不创建明细表
            if (!hasDb)
            {
                // For a missing database, CreateExpiryDateByHH2007 receives the path that
                // HHPosConfig derives for DbName, then DbName, in that order. The method then
                // returns true without checking fields.
                string dbPath = HHPosConfig.FromDbNameGetPath(DbName);//数据库文件路径
                string[] param = new string[2];
                param[0] = dbPath;
                param[1] = DbName;
                WebAccess.CreateExpiryDateByHH2007(param);
                return true;
            }
            #endregion

            //如果数据库已存在，则检查主表里是否存在"销往最大客户数“的字段
            else
            {
                StringBuilder connection = AccessHHPos.GetConnection();
                StringBuilder sbOldConnection = WebAccess.AddHHPosKeHuPath(connection, DbName + EnumDataBaseName.MainData.ToString());
                // Counts the GlobalName.CSH_I_XIWANGZKHS field in the MainData database; a count
                // below 1 means it is missing.
                int moreFieldCount = WebAccess.CheckFieldExistsCount(sbOldConnection.ToString(), GlobalName.CSH_I_XIWANGZKHS);
                if (moreFieldCount < 1)//若不存在，则追加一个字段
                {
                    string tableName = EnumDataBaseName.MainData.ToString();
                    // operationTable receives DbName, the MainData table name and the AddField
                    // operation name; any nonzero return counts as success.
                    string[] param = new string[3];
                    param[0] = DbName;
                    param[1] = tableName;
                    param[2] = e操作表.AddField.ToString();
                    return this.operationTable(param) != 0;
                }
                else
                {
                    // When the field already exists, the result is whatever Webfunc_Update
                    // returns.
                    return WebAccess.Webfunc_Update(DbName);
                }
            }
        }
        /// <summary>
        ///A类开单类型
        /// </summary>
        public override DataTable GetATypeCYList(string DbName, string strWhere)
        {
            //【把状态为Y的值过滤出来】
            if (!string.IsNullOrWhiteSpace(strWhere))
            {
                // Caller text comes first, then a newline and the status condition, so strWhere
                // must be a complete condition on its own. For example, "Id=5" becomes "Id=5" +
                // newline + "And AssignmentTypeStatus=1".
                strWhere = strWhere + Environment.NewLine + "And AssignmentTypeStatus=1";
            }
            else
            {
                strWhere = "AssignmentTypeStatus=1";
            }

            string strSql = "Select * From tbAssignmentType";
            // strWhere is never blank at this point, so the Where clause is always appended.
            if (!string.IsNullOrWhiteSpace(strWhere))
            {
                strSql += " Where " + strWhere;
            }
            StringBuilder oldConnection = WebAccess.AddHHPosKeHuPath(AccessHHPos.GetConnection(), DbName + EnumDataBaseName.AssignmentType.ToString());
            return hhposAccess.GetDataTable(oldConnection.ToString(), strSql);
        }

        /// <summary>
        /// Same pattern as GetATypeCYList, over tbFee in the ShouKuan database, keeping rows with
        /// FeiYongLeiHao=3.
        /// </summary>
        public override DataTable GetFeiYongCYList(string DbName, string strWhere)
        {
            //【把状态为Y的值过滤出来】
            if (!string.IsNullOrWhiteSpace(strWhere))
            {
                strWhere = strWhere + Environment.NewLine + "And FeiYongLeiHao=3";
            }
            else
            {
                strWhere = "FeiYongLeiHao=3";
            }

            string strSql = "Select * From tbFee";
            if (!string.IsNullOrWhiteSpace(strWhere))
            {
                strSql += " Where " + strWhere;
            }
            StringBuilder oldConnection = WebAccess.AddHHPosKeHuPath(AccessHHPos.GetConnection(), DbName + EnumDataBaseName.ShouKuan.ToString());
            return hhposAccess.GetDataTable(oldConnection.ToString(), strSql);
        }

        /// <summary>
        /// Same as GetFeiYongCYList but with FeiYongLeiHao=1, so the two lists read disjoint rows
        /// of the same table.
        /// </summary>
        public override DataTable GetIncomeCYList(string DbName, string strWhere)
        {
            //【把状态为Y的值过滤出来】
            if (!string.IsNullOrWhiteSpace(strWhere))
            {
                strWhere = strWhere + Environment.NewLine + "And FeiYongLeiHao=1";
            }
            else
            {
                strWhere = "FeiYongLeiHao=1";
            }

            string strSql = "Select * From tbFee";
            if (!string.IsNullOrWhiteSpace(strWhere))
            {
                strSql += " Where " + strWhere;
            }
            StringBuilder oldConnection = WebAccess.AddHHPosKeHuPath(AccessHHPos.GetConnection(), DbName + EnumDataBaseName.ShouKuan.ToString());
            return hhposAccess.GetDataTable(oldConnection.ToString(), strSql);
        }

        public override DataTable GetPTypeCYList(string DbName, string strWhere)
        {
            string DBMainName = string.Empty;
            //【把状态为Y的值过滤出来】
            if (!string.IsNullOrWhiteSpace(strWhere))
            {
                // Unlike the other lists, the Where keyword is included here because strWhere is
                // placed inside a subquery.
                strWhere = "Where " + strWhere + Environment.NewLine + "And ProductTypeStatus=1";
            }
            else
            {
                strWhere = "Where ProductTypeStatus=1";
            }
            DBMainName = WebAccess.AddHHPosKeHuPath(AccessHHPos.GetConnection(), DbName + EnumDataBaseName.ProType.ToString()).ToString();
            // The outer query keeps products whose ProductTypeTypeId appears among the
            // ProductTypeStatus values of rows matching strWhere. Both tables are addressed with
            // the database path in brackets, and the trailing empty strings add nothing.
            string[] param = new string[] { "Select * FROM ["
                                       , DBMainName
                                       , "].[tbProductType] "
                                       , "Where ProductTypeTypeId in(Select ProductTypeStatus from [", DBMainName, "].[tbProductType] ", strWhere, ")"
                                       , ""
                                       , "" };
            string strSql = StringHelper.JoinStrings(param);
            // The same ProType path is built a second time as the connection passed to
            // GetDataTable.
            StringBuilder oldConnection = WebAccess.AddHHPosKeHuPath(AccessHHPos.GetConnection(), DbName + EnumDataBaseName.ProType.ToString());
            return hhposAccess.GetDataTable(oldConnection.ToString(), strSql);
        }

        /// <summary>
        /// 获取产品单位
        /// </summary>
        public override DataTable GetPTypeUnitCYList(string DbName, string strWhere)
        {
            // Delegates with a null index, so no level-dependent name columns are added.
            return GetPTypeUnitCYList(DbName, strWhere, null);
        }
        public DataTable GetPTypeUnitCYList(string DbName, string strWhere, int? index)
        {
            string sqlindex = string.Empty;
            string DBMainName = string.Empty;
            string strSqlMingCheng = string.Empty;
            string mingchengwhere = string.Empty;
            // typeId keeps the caller's raw value because strWhere is overwritten next. It is
            // placed into SQL unquoted, so it is treated as a numeric literal.
            string typeId = strWhere;
            //【过滤名称显示字段】
            if (!string.IsNullOrWhiteSpace(strWhere))
            {
                strWhere = "Where Pr_UpperLevelId=" + strWhere;
                mingchengwhere = " Where ProductTypeTypeId=" + typeId;
            }
            //名称获取值
            if (index != null)
            {
                strSqlMingCheng = "ProductTypeTypeName";
                // For index above 1 the level column is ProductType{index-1}, so index 3 gives
                // ProductType2. An index of 1 or below leaves sqlindex empty and skips the lookup.
                sqlindex = (int)index - 1 > 0 ? (string.Format("ProductType{0}", (int)index - 1)).ToString() : (string.Empty);
                if (!string.IsNullOrWhiteSpace(sqlindex))
                {
                    IxreDex_12_0 h = this;
                    DBMainName = WebAccess.AddHHPosKeHuPath(AccessHHPos.GetConnection(), DbName + EnumDataBaseName.ProType.ToString()).ToString();
                    // Whether any row has that level column equal to typeId decides between adding
                    // the level column with its filter, or adding ProductType1 instead.
                    var obj = hhposAccess.GetDataTable(DBMainName, "Select * From tbProType Where " + sqlindex + "=" + typeId);
                    var cnt = obj.Rows.Count;
                    if (cnt > 0)
                    {
                        strSqlMingCheng += "," + sqlindex;
                        mingchengwhere += string.Format(" and {0}={1}", sqlindex, typeId);
                    }
                    else
                    {
                        strSqlMingCheng += ",ProductType1";
                    }
                }

                // strSqlMingCheng ends up as a column list plus its own FROM clause, and is
                // inserted into strFy directly after Select.
                strSqlMingCheng += " FROM [" + DBMainName + "].[tbProType]" + mingchengwhere;
            }

            // Joins the ProUnit table to ProType2 on Pr_TypeId = ProductType1, then applies the
            // Pr_UpperLevelId filter when strWhere was given.
            string strFy = " Select " + strSqlMingCheng + " , Pr_TypeId AS ProTypeId, Pr_UnitType AS F2 FROM [" + DBMainName + "].[" + EnumDataBaseName.ProUnit + "]"
                + " Left Join [" + DBMainName + "].[" + EnumDataBaseName.ProType2.ToString() + "] ON [" + DBMainName + "].[" + EnumDataBaseName.ProUnit + "].Pr_TypeId=[" + DBMainName + "].[" + EnumDataBaseName.ProType2.ToString() + "].ProductType1"
                + " " + strWhere;
            // The query runs with DBMainName as its connection text.
            return hhposAccess.GetDataTable(DBMainName, strFy);
        }

    }
}
