/*
 * Runs bill, salesman and related record work for phone clients against the database that DbName
 * selects. Most methods build SQL text from numbered StringResources fragments and splice in
 * caller values after SqlText doubles their single quotes. They then run it through the
 * DBA(DbName) helpers: Query, Exists, ExecuteSql, ExecuteSqlTran and ExecuteSqlInsertImg.
 * GetBillState, IsExistsBillNumberID and Delete instead send the id as a parameter. The two insert
 * methods run one statement keyed by the bill id, then pass the strings from the private builders
 * to ExecuteSqlTran as a single list, mapping a DBNull result to 100.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;

using Maticsoft.DBUtility;
using Model.JsonClass;
using Dapper;
using Holders;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 手机端单据操作
    /// </summary>
    public partial class Belrator_BillIndex
    {
        /// <summary>
        /// 手机端加载业务员
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="btypeid"></param>
        /// <returns></returns>
        public DataTable GetBtypecard(string DbName, string btypeid)
        {
            // Joins five fragments in order, with the escaped btypeid spliced between the last
            // two, and returns only the first result table, which may have zero rows.
            StringBuilder sqlstr = new StringBuilder();
            sqlstr.Append(StringResources.GetString(9178148));
            sqlstr.Append(StringResources.GetString(9178436));
            sqlstr.Append(StringResources.GetString(9178521));
            sqlstr.Append(StringResources.GetString(9178675));
            sqlstr.Append(StringResources.GetString(9178863) + SqlText(btypeid) + StringResources.GetString(64606));
            return DBA(DbName).Query(sqlstr.ToString()).Tables[0];
        }

        /// <summary>
        /// 手机端加载业务员
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="btypeid"></param>
        /// <returns></returns>
        public bool Btypecardexists(string DbName, string Btypeid)
        {
            // Reuses the same closing fragment pair as Exists and BtypecardDelete to filter on the
            // escaped id, and returns whatever the DBA Exists helper reports.
            StringBuilder sqlstr = new StringBuilder();
            sqlstr.Append(StringResources.GetString(9179049));
            sqlstr.Append(StringResources.GetString(9179146) + SqlText(Btypeid) + StringResources.GetString(28787));
            return DBA(DbName).Exists(sqlstr.ToString());
        }

        /// <summary>
        /// 手机端删除业务员
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="Btypeid"></param>
        /// <returns></returns>
        public bool BtypecardDelete(string DbName, string Btypeid)
        {
            // Puts two statements, both filtered on the same escaped id, into one text, so a
            // single ExecuteSql call runs them together and returns one count for the batch.
            StringBuilder sqlstr = new StringBuilder();

            sqlstr.Append(StringResources.GetString(9179179));
            sqlstr.Append(StringResources.GetString(9179272) + SqlText(Btypeid) + StringResources.GetString(511390));
            sqlstr.Append(StringResources.GetString(9179460));
            sqlstr.Append(StringResources.GetString(9179146) + SqlText(Btypeid) + StringResources.GetString(28787));
            // True only when the reported count is positive; a count of zero gives false.
            int number = DBA(DbName).ExecuteSql(sqlstr.ToString());
            //删除成功
            if (number > 0)
            {
                return true;
            }
            else
            {
                //未删除成功
                return false;
            }
        }

        /// <summary>
        /// 获得单据状态（新开单、已保存、审核）
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public string GetBillState(string DbName, string BillNumberID)
        {
            // Starts as an empty string, so a caller gets "" both when the lookup throws and when
            // nothing replaces it.
            string BillState = "";
            try
            {
                System.Text.StringBuilder sqlstr = new System.Text.StringBuilder();
                sqlstr.Append(StringResources.GetString(9179543));
                // The using block disposes the context even when ExecuteSingle throws, before the
                // catch below runs.
                using (DbContext dbc = GetDbContext(DbName))
                {
                    // The id goes in an anonymous object, so it travels as a named parameter
                    // rather than as spliced text and needs no quote doubling.
                    BillState = dbc.ExecuteSingle<string>(StringResources.GetString(28622),
                        sqlstr.ToString(), new { BillNumberID = BillNumberID }, null, null, CommandType.Text);
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, and the method falls through to return
                // the current BillState.
                LogHelper.WriteLog(StringResources.GetString(9179697), ex.ToString());
            }
            return BillState;
        }

        /// <summary>
        /// 批量写入协议价单据到服务器
        /// </summary>
        /// <param name="back"></param>
        public bool AgreementPriceBill(RootObject back)
        {
            // Runs only existence queries and writes nothing. It returns true if any checked item
            // has a matching row, and false for an empty list.
            bool OK = false;
            string sql = "";

            // Steps by three, so only items 0, 3, 6 and so on are checked; a list of 7 items
            // checks indexes 0, 3 and 6, and items 1, 2, 4 and 5 take no part.
            for (int i = 0; i < back.list.Count(); i += 3)
            {
                // Each query combines the current item with the same bill-level BtypeID, EtypeID
                // and BillNumberID, in that placeholder order.
                sql = string.Format(StringResources.GetString(9179722), new object[]
                {
                    SqlText((object)back.list[i].ToString()),
                    SqlText((object)back.Bill.BtypeID),
                    SqlText((object)back.Bill.EtypeID),
                    SqlText((object)back.Bill.BillNumberID)
                });
                if (DBA(back.DbName).Exists(sql))
                {
                    // Once set, OK stays true and the loop still runs the remaining checks.
                    OK = true;
                }
            }

            return OK;
        }


        /// <summary>
        /// 批量删除 协议价单据
        /// </summary>
        /// <param name="back"></param>
        /// <returns></returns>
        public bool AgreementPriceBillDelete(RootObject back)
        {
            // The escaped bill id fills the single placeholder of the delete text.
            string sqlwhere = string.Format(StringResources.GetString(9180674), SqlText((object)back.BillNumberID));
            int number = DBA(back.DbName).ExecuteSql(sqlwhere);

            // The method returns true whatever count ExecuteSql reports.
            if (number > 0)
            {
                return true;
            }
            else
            {
                return true;
            }

        }



        /// <summary>
        /// 验证入是否存在。(避免重复)
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string DbName, string BillNumberID)
        {
            // Three fragments with the escaped id spliced before the closing one. The result is
            // the Exists helper's answer for that text.
            StringBuilder sqlstr = new StringBuilder();
            sqlstr.Append(StringResources.GetString(9181018));
            sqlstr.Append(StringResources.GetString(9181097));
            sqlstr.Append(StringResources.GetString(9181128) + SqlText(BillNumberID) + StringResources.GetString(28787));
            return DBA(DbName).Exists(sqlstr.ToString());
        }

        /// <summary>
        /// 更新单据图片
        /// </summary>
        public int UpdateBill(string DbName, string Billnumberid, byte[] imageBytes, string file)
        {
            // Joins five parts: fragment, escaped file name, fragment, escaped bill id, closing
            // fragment.
            string strSql = "";
            int returnValue = 0;

            string[] s = new string[5];
            s[0] = StringResources.GetString(9181171);
            s[1] = SqlText(file);
            s[2] = StringResources.GetString(9181238);
            s[3] = SqlText(Billnumberid);
            s[4] = StringResources.GetString(28787);
            // string.Format runs with no arguments, so the joined text must hold no lone brace: a
            // single "{" or "}" in the file name raises FormatException, and "{{" comes out as
            // "{".
            strSql = string.Format(string.Concat(s));

            // The image bytes go to ExecuteSqlInsertImg apart from the text, and its integer
            // result is returned unchanged.
            returnValue = DBA(DbName).ExecuteSqlInsertImg(strSql, imageBytes);
            return returnValue;
        }
        /// <summary>
        /// 根据单据Id判断该单据是锁单还是审核或者不存在
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="BillNumberID"></param>
        /// <returns></returns>
        public string IsExistsBillNumberID(string DbName, string BillNumberID)
        {
            // Returns one of three resource strings. It is the default set here unless the state
            // read below equals one of the two compared values, in which case that same value is
            // returned.
            string strsql = StringResources.GetString(18509);
            string resultStr = string.Empty;
            resultStr = StringResources.GetString(9182210);
            // Uses the same parameter name as Delete, so both statements are expected to use one
            // placeholder name for the bill id.
            SqlParameter param = new SqlParameter(StringResources.GetString(9061590), BillNumberID);
            // Reads the first cell of the first row, so the query must return at least one row; a
            // DBNull cell turns into "" and falls to the default.
            string state = DBA(DbName).Query(resultStr, new SqlParameter[] { param }).Tables[0].Rows[0][0].ToString();

            if (state == StringResources.GetString(9185198))
            {
                strsql = StringResources.GetString(9185198);
            }
            else if (state == StringResources.GetString(9185209))
            {
                strsql = StringResources.GetString(9185209);
            }
            return strsql;
        }




        /// <summary>
        /// 判断月结是否启用,相关参数
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="Model"></param>
        /// <param name="EditionName"></param>
        /// <returns></returns>
        public bool IsMonthProc(string DbName, Model.JsonClass.Billndex Model, string EditionName)
        {
            // The edition name picks the implementation and is also passed through to it, so the
            // call and the choice of implementation both depend on it.
            BasePhoneInterface interfaceplat = PhoneInterfaceFactory.Create(EditionName);
            return interfaceplat.IsMonthProc(DbName, Model, EditionName);
        }

        /// <summary>
        /// 判断是否已经提交了期初建账（当前月小于当前系统月份）
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="STypeID"></param>
        public string IsOpeningAccounts(string DbName, string STypeID, string EditionName, string BillType, string BillID)
        {
            // Forwards every argument unchanged to the implementation the factory returns for
            // EditionName.
            BasePhoneInterface interfaceplat = PhoneInterfaceFactory.Create(EditionName);
            return interfaceplat.GetIsExistsOpeningAccounts(DbName, STypeID, EditionName, BillType, BillID);
        }

        /// <summary>
        /// 写入订单（存在考虑更新，报错）
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int Insert_BillIndex(string DbName, string LoginID, Model.JsonClass.Billndex model, List<BillPayList> ListBillPay,
            List<BillMulBrandList> ListBillMulBrand, List<BillGatherDataList> ListBillGatherData,
            List<BillList> modelList, List<DispatchGiveBackBillList> ListDispatchGiveBackData, string EditionName)
        {
            #region 执行sql

            // Runs one statement keyed by the bill id on its own, before and apart from the batch
            // built below.
            string Billindex = string.Format(StringResources.GetString(9185220), SqlText((object)model.BillNumberID));
            int SqlState = DBA(DbName).ExecuteSql(Billindex);
            string str1 = BillindexSql(model);//单据
            string str2 = BillPaySql(ListBillPay);//是否参加组合付款
            string str3 = BillMulBrandListSql(ListBillMulBrand);//多品牌sql
            string str4 = BillGatherDataListSql(ListBillGatherData);//收款
            string str5 = DispatchGiveBackDataSql(LoginID, ListDispatchGiveBackData);//退货
            string str6 = BillListSql(modelList);
            // The list order is bill index, payment, multi-brand, gather data, bill lines and then
            // return goods, so str6 runs before str5 despite the numbering.
            List<string> listSql = new List<string>();

            listSql.Add(str1);
            listSql.Add(str2);
            listSql.Add(str3);
            listSql.Add(str4);
            listSql.Add(str6);
            listSql.Add(str5);
            // ExecuteSqlTran returns an object: DBNull.Value becomes the failure code 100, and
            // anything else is converted to int, for example a result of 1 returns 1.
            object sqlcount = DBA(DbName).ExecuteSqlTran(listSql);
            if (sqlcount == DBNull.Value)
            {
                return 100;//转数据失败
            }
            else
            {
                return Convert.ToInt32(sqlcount);//成功
            }
            #endregion
        }

        /// <summary>
        /// 生成SQL语句，插入收款条码表
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        private string BillGatherDataListSql(List<BillGatherDataList> model)
        {
            // For each item, appends a fixed fragment followed by a formatted fragment with eight
            // values in placeholder order. Strings have their quotes doubled; other values pass
            // through unchanged for string.Format to render.
            string Str = string.Empty;
            StringBuilder StrBillBarCodeList = new StringBuilder();
            // An empty list skips the loop, but a null list throws at Count.
            if (model.Count > 0)
            {
                foreach (BillGatherDataList BB in model)
                {
                    StrBillBarCodeList.Append(StringResources.GetString(9188737));
                    StrBillBarCodeList.Append(string.Format(StringResources.GetString(9189025), new object[]
                    {
                        SqlText((object)BB.BillNumberID),
                        SqlText((object)BB.BarCode),
                        SqlText((object)BB.PtypeID),
                        SqlText((object)BB.Qty),
                        SqlText((object)BB.Price),
                        SqlText((object)BB.Total),
                        SqlText((object)BB.UserCode),
                        SqlText((object)BB.Comment)
                    }));
                }
            }
            Str = StrBillBarCodeList.ToString();
            // The trailing fragment is added even for an empty list, so the returned text always
            // ends with it.
            return Str + StringResources.GetString(32609);
        }

        /// <summary>
        /// 生成SQL语句，插入退货表
        /// </summary>
        /// <param name="LoginID"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        private string DispatchGiveBackDataSql(string LoginID, List<DispatchGiveBackBillList> model)
        {
            // One formatted fragment per item, with bill id, product id and quantity from the item
            // and the same LoginID for every row.
            string Str = string.Empty;
            StringBuilder StrBillBarCodeList = new StringBuilder();
            if (model.Count > 0)
            {
                foreach (DispatchGiveBackBillList BB in model)
                {
                    StrBillBarCodeList.AppendFormat(StringResources.GetString(9189124), new object[]
                    {
                        SqlText((object)BB.BillNumberID),
                        SqlText((object)BB.PtypeID),
                        SqlText((object)BB.Qty),
                        SqlText(LoginID)
                    });
                }
            }
            Str = StrBillBarCodeList.ToString();
            return Str + StringResources.GetString(32609);
        }

        /// <summary>
        /// 写入往来单数据
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int Insert_DispatchBillIndex(DispatchBill model)
        {
            // Runs a statement keyed by the bill id on its own first, then sends the header text
            // and the line text as a two-entry batch with the same DBNull-to-100 mapping as
            // Insert_BillIndex.
            string Dispatch = string.Format(StringResources.GetString(9189824), SqlText((object)model.BillNumberID));
            int SqlState = DBA(model.DbName).ExecuteSql(Dispatch);
            string str1 = DispatchBillindexSql(model);//单据
            string str2 = DispatchBillindexListSql(model.List, model.BillNumberID);
            List<string> listSql = new List<string>();

            listSql.Add(str1);
            listSql.Add(str2);
            object sqlcount = DBA(model.DbName).ExecuteSqlTran(listSql);
            if (sqlcount == DBNull.Value)
            {
                return 100;//转数据失败
            }
            else
            {
                return Convert.ToInt32(sqlcount);//成功
            }
        }
        /// <summary>
        /// 插入往来单
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        private string DispatchBillindexSql(DispatchBill model)
        {
            // Builds two parallel lists: FromListStr gets a column fragment and wherej2 gets a
            // quoted value for each non-empty field. They must grow in step so the nth column
            // lines up with the nth value.
            StringBuilder BilldetialSb = new StringBuilder();
            StringBuilder FromListStr = new StringBuilder();
            StringBuilder wherej2 = new StringBuilder();
            string quoteBegin = StringResources.GetString(18361);
            string quoteEnd = StringResources.GetString(32659);
            // BillDate is added twice, here and again after Comment, with two different column
            // fragments, so one date fills two columns.
            if (!string.IsNullOrEmpty(model.BillDate))
            {
                FromListStr.Append(StringResources.GetString(9189972));
                wherej2.Append(quoteBegin + SqlText(model.BillDate) + quoteEnd);
            }
            if (!string.IsNullOrEmpty(model.BillNumberID))
            {
                FromListStr.Append(StringResources.GetString(8932452));
                wherej2.Append(quoteBegin + SqlText(model.BillNumberID) + quoteEnd);
            }
            if (!string.IsNullOrEmpty(model.BillCode))
            {
                FromListStr.Append(StringResources.GetString(9181676));
                wherej2.Append(quoteBegin + SqlText(model.BillCode) + quoteEnd);
            }
            if (!string.IsNullOrEmpty(model.BtypeID))
            {
                FromListStr.Append(StringResources.GetString(9181737));
                wherej2.Append(quoteBegin + SqlText(model.BtypeID) + quoteEnd);
            }
            if (!string.IsNullOrEmpty(model.EtypeID))
            {
                FromListStr.Append(StringResources.GetString(9181718));
                wherej2.Append(quoteBegin + SqlText(model.EtypeID) + quoteEnd);
            }
            if (!string.IsNullOrEmpty(model.Comment))
            {
                FromListStr.Append(StringResources.GetString(5510936));
                wherej2.Append(quoteBegin + SqlText(model.Comment) + quoteEnd);
            }
            if (!string.IsNullOrEmpty(model.BillDate))
            {
                FromListStr.Append(StringResources.GetString(9189989));
                wherej2.Append(quoteBegin + SqlText(model.BillDate) + quoteEnd);
            }

            // This column and value pair is appended whatever fields are set, so both lists have
            // content before the trims below.
            FromListStr.Append(StringResources.GetString(9190012));
            wherej2.Append(StringResources.GetString(9190069));

            BilldetialSb.Append(StringResources.GetString(9182147));
            // Remove(Length - 1) drops the last character of each list, which is the separator the
            // last fragment or quoteEnd carries; on an empty builder it would throw.
            BilldetialSb.Append(FromListStr.ToString().Remove(FromListStr.Length - 1));
            // The statement is assembled as prefix, columns, closer, joiner, values, closer and
            // tail.
            BilldetialSb.Append(StringResources.GetString(23163));
            BilldetialSb.Append(StringResources.GetString(637045));
            BilldetialSb.Append(wherej2.ToString().Remove(wherej2.Length - 1));
            BilldetialSb.Append(StringResources.GetString(23163));
            BilldetialSb.Append(StringResources.GetString(9187380));
            return BilldetialSb.ToString();

        }

        /// <summary>
        /// 插入往来单
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        private string DispatchBillindexListSql(List<DispatchBillList> model, string billNumberID)
        {
            // Builds one statement per line item and concatenates them; an empty list returns an
            // empty string.
            StringBuilder returnSqlsb = new StringBuilder();
            StringBuilder sb = new StringBuilder();
            StringBuilder j = new StringBuilder();
            string quoteBegin = StringResources.GetString(18361);
            string quoteEnd = StringResources.GetString(32659);
            for (int i = 0; i < model.Count; i++)
            {
                // Fresh builders for each item keep one item's columns and values out of the next
                // statement.
                sb = new StringBuilder();
                j = new StringBuilder();
                // With an empty billNumberID nothing is added for any item, and the trim below
                // calls Remove(-1) on "", which throws ArgumentOutOfRangeException whenever the
                // list has items.
                if (!string.IsNullOrEmpty(billNumberID))
                {
                    sb.Append(StringResources.GetString(8932452));
                    j.Append(quoteBegin + SqlText(billNumberID) + quoteEnd);
                    sb.Append(StringResources.GetString(9187467));
                    // The row number is i + 1 and is written without SqlText because it is an
                    // integer, so three items get rows 1, 2 and 3.
                    j.Append(quoteBegin + (i + 1) + quoteEnd);

                    // Each remaining field is optional: a null or empty value leaves both its
                    // column and its value out of this item's statement.
                    DispatchBillList item = model[i];
                    if (!string.IsNullOrEmpty(item.PtypeID))
                    {
                        sb.Append(StringResources.GetString(9187934));
                        j.Append(quoteBegin + SqlText(item.PtypeID) + quoteEnd);
                    }
                    if (!string.IsNullOrEmpty(item.KtypeID))
                    {
                        sb.Append(StringResources.GetString(9187532));
                        j.Append(quoteBegin + SqlText(item.KtypeID) + quoteEnd);
                    }
                    if (!string.IsNullOrEmpty(item.Qty))
                    {
                        sb.Append(StringResources.GetString(9190158));
                        j.Append(quoteBegin + SqlText(item.Qty) + quoteEnd);
                    }
                    if (!string.IsNullOrEmpty(item.Price))
                    {
                        sb.Append(StringResources.GetString(9181756));
                        j.Append(quoteBegin + SqlText(item.Price) + quoteEnd);
                    }
                    if (!string.IsNullOrEmpty(item.Total))
                    {
                        sb.Append(StringResources.GetString(9187555));
                        j.Append(quoteBegin + SqlText(item.Total) + quoteEnd);
                    }
                    if (!string.IsNullOrEmpty(item.Discount))
                    {
                        sb.Append(StringResources.GetString(9187595));
                        j.Append(quoteBegin + SqlText(item.Discount) + quoteEnd);
                    }
                    if (!string.IsNullOrEmpty(item.DiscountPrice))
                    {
                        sb.Append(StringResources.GetString(9187612));
                        j.Append(quoteBegin + SqlText(item.DiscountPrice) + quoteEnd);
                    }
                    if (!string.IsNullOrEmpty(item.DiscountTotal))
                    {
                        sb.Append(StringResources.GetString(9187629));
                        j.Append(quoteBegin + SqlText(item.DiscountTotal) + quoteEnd);
                    }
                    if (!string.IsNullOrEmpty(item.TaxRate))
                    {
                        sb.Append(StringResources.GetString(9187648));
                        j.Append(quoteBegin + SqlText(item.TaxRate) + quoteEnd);
                    }
                    if (!string.IsNullOrEmpty(item.TaxPrice))
                    {
                        sb.Append(StringResources.GetString(9187667));
                        j.Append(quoteBegin + SqlText(item.TaxPrice) + quoteEnd);
                    }
                    if (!string.IsNullOrEmpty(item.TaxTotal))
                    {
                        sb.Append(StringResources.GetString(9187682));
                        j.Append(quoteBegin + SqlText(item.TaxTotal) + quoteEnd);
                    }
                    if (!string.IsNullOrEmpty(item.Unit))
                    {
                        sb.Append(StringResources.GetString(9187701));
                        j.Append(quoteBegin + SqlText(item.Unit) + quoteEnd);
                    }
                    if (!string.IsNullOrEmpty(item.UnitRate))
                    {
                        sb.Append(StringResources.GetString(9187726));
                        j.Append(quoteBegin + SqlText(item.UnitRate) + quoteEnd);
                    }
                    if (!string.IsNullOrEmpty(item.BlockNo))
                    {
                        sb.Append(StringResources.GetString(9188150));
                        j.Append(quoteBegin + SqlText(item.BlockNo) + quoteEnd);
                    }
                    if (!string.IsNullOrEmpty(item.ProDate))
                    {
                        sb.Append(StringResources.GetString(9188167));
                        j.Append(quoteBegin + SqlText(item.ProDate) + quoteEnd);
                    }
                    if (!string.IsNullOrEmpty(item.ValidDate))
                    {
                        sb.Append(StringResources.GetString(9188137));
                        j.Append(quoteBegin + SqlText(item.ValidDate) + quoteEnd);
                    }
                    if (!string.IsNullOrEmpty(item.Comment))
                    {
                        sb.Append(StringResources.GetString(9187492));
                        j.Append(quoteBegin + SqlText(item.Comment) + quoteEnd);
                    }
                    if (!string.IsNullOrEmpty(item.BtypeID))
                    {
                        sb.Append(StringResources.GetString(9188186));
                        j.Append(quoteBegin + SqlText(item.BtypeID) + quoteEnd);
                    }
                    if (!string.IsNullOrEmpty(item.EtypeID))
                    {
                        sb.Append(StringResources.GetString(9188195));
                        j.Append(quoteBegin + SqlText(item.EtypeID) + quoteEnd);
                    }
                    if (!string.IsNullOrEmpty(item.StypeID))
                    {
                        sb.Append(StringResources.GetString(9187776));
                        j.Append(quoteBegin + SqlText(item.StypeID) + quoteEnd);
                    }
                    if (!string.IsNullOrEmpty(item.CostPrice))
                    {
                        sb.Append(StringResources.GetString(9187801));
                        j.Append(quoteBegin + SqlText(item.CostPrice) + quoteEnd);
                    }
                    if (!string.IsNullOrEmpty(item.CostTotal))
                    {
                        sb.Append(StringResources.GetString(9187826));
                        j.Append(quoteBegin + SqlText(item.CostTotal) + quoteEnd);
                    }
                    if (!string.IsNullOrEmpty(item.AssQty))
                    {
                        sb.Append(StringResources.GetString(9190197));
                        j.Append(quoteBegin + SqlText(item.AssQty) + quoteEnd);
                    }
                    if (!string.IsNullOrEmpty(item.AssPrice))
                    {
                        sb.Append(StringResources.GetString(9190218));
                        j.Append(quoteBegin + SqlText(item.AssPrice) + quoteEnd);
                    }
                    if (!string.IsNullOrEmpty(item.AssTotal))
                    {
                        sb.Append(StringResources.GetString(9190241));
                        j.Append(quoteBegin + SqlText(item.AssTotal) + quoteEnd);
                    }
                    if (!string.IsNullOrEmpty(item.RetailPrice))
                    {
                        sb.Append(StringResources.GetString(9187847));
                        j.Append(quoteBegin + SqlText(item.RetailPrice) + quoteEnd);
                    }
                    if (!string.IsNullOrEmpty(item.BarCode))
                    {
                        sb.Append(StringResources.GetString(9188264));
                        j.Append(quoteBegin + SqlText(item.BarCode) + quoteEnd);
                    }
                    if (!string.IsNullOrEmpty(item.ColorID))
                    {
                        sb.Append(StringResources.GetString(9188283));
                        j.Append(quoteBegin + SqlText(item.ColorID) + quoteEnd);
                    }
                    if (!string.IsNullOrEmpty(item.SizeID))
                    {
                        sb.Append(StringResources.GetString(9188310));
                        j.Append(quoteBegin + SqlText(item.SizeID) + quoteEnd);
                    }
                    if (!string.IsNullOrEmpty(item.Memo))
                    {
                        sb.Append(StringResources.GetString(636928));
                        j.Append(quoteBegin + SqlText(item.Memo) + quoteEnd);
                    }
                }

                // Each item's trimmed column and value lists are wrapped in fixed fragments and
                // appended to the running text.
                returnSqlsb.Append(StringResources.GetString(9188364));
                returnSqlsb.Append(sb.ToString().Remove(sb.Length - 1));
                returnSqlsb.Append(StringResources.GetString(23163));
                returnSqlsb.Append(StringResources.GetString(637045));
                returnSqlsb.Append(j.ToString().Remove(j.Length - 1));
                returnSqlsb.Append(StringResources.GetString(9188437));
            }
            return returnSqlsb.ToString();
        }

        /// <summary>
        /// 删除单据
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool Delete(string DbName, string BillNumberID)
        {
            // Sends the bill id as a typed VarChar parameter instead of splicing it, so no quote
            // doubling is needed here.
            StringBuilder sqlstr = new StringBuilder();
            sqlstr.Append(StringResources.GetString(9190270));
            sqlstr.Append(StringResources.GetString(9190333));
            SqlParameter[] InParameter = new SqlParameter[]
                                         {       
                                             new SqlParameter(StringResources.GetString(9061590), SqlDbType.VarChar)   
                                         };

            InParameter[0].Value = BillNumberID;
            int number = DBA(DbName).ExecuteSql(sqlstr.ToString(), InParameter);
            //删除成功
            if (number > 0)
            {
                // True when ExecuteSql reports a positive count, false when it reports zero.
                return true;
            }
            else
            {
                //未删除成功
                return false;
            }
        }

        #region 查询助记码编号

        /// <summary>
        /// 查询助记码编号
        /// </summary>
        public string GetDtypeId(string DbName, string typeid)
        {
            string DtypeId = string.Empty;
            // The closing fragment is the same resource that the dispatch builders use as
            // quoteBegin.
            string sql = StringResources.GetString(9190402) + SqlText(typeid) + StringResources.GetString(18361);
            DataTable dt = DBA(DbName).Query(sql).Tables[0];
            // With no rows the empty string is returned; otherwise the first cell of the first
            // row, where DBNull also becomes "".
            if (dt.Rows.Count > 0)
            {
                DtypeId = dt.Rows[0][0].ToString();
            }
            return DtypeId;
        }

        #endregion



        #region 字符串超出的长度处理

        /// <summary>
        /// 字符串超出的长度处理
        /// </summary>
        public string bSubstring(string s, int length)
        {
            // Counts width over the UTF-16 little-endian bytes. Each character's low byte adds 1,
            // and its high byte adds 1 more when non-zero, so characters up to U+00FF count 1 and
            // others count 2. A null s throws here.
            byte[] bytes = Encoding.Unicode.GetBytes(s);
            int n = 0;
            int i = 0;
            // The loop stops as soon as n reaches length or the bytes run out. A length of zero or
            // less returns "", and a string that fits is returned whole because i ends even.
            for (; i < bytes.GetLength(0) && n < length; i++)
            {
                if (i % 2 == 0)
                {
                    n++;
                }
                else
                {
                    if (bytes[i] > 0)
                    {
                        n++;
                    }
                }
            }
            // Ending on an odd index means the last counted byte was a low byte. For "ab中" with
            // length 3, i stops at 5, and the non-zero high byte of 中 moves i back to 4, returning
            // "ab". For "abc" with length 2, i stops at 3 with a zero high byte and moves to 4,
            // returning "ab".
            if (i % 2 == 1)
            {
                if (bytes[i] > 0)
                    i--;
                else
                    i++;
            }
            return Encoding.Unicode.GetString(bytes, 0, i);

        }

        #endregion

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlText(string value)
        {
            // Doubles each single quote, so it's becomes it''s. Null stays null, and concatenating
            // it adds nothing to the SQL text.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 转义SQL参数中的单引号
        /// </summary>
        private static object SqlText(object value)
        {
            // Calls that cast their argument to object come here: only strings have quotes
            // doubled, and numbers, null and other values return unchanged for string.Format,
            // which renders null as empty.
            string text = value as string;
            return text == null ? value : text.Replace("'", "''");
        }
    }


}
