/*
 * Writes a product's unit prices back to its database and provides small helpers on the same
 * partial class. MedifyPtypePrice turns each PriceData into a T_PType price column and a value,
 * appending them to two comma-led lists, and feeds four fields per entry to a RestoreModel. It
 * then reads the product's type row. Only when that row's ptypeusetag is 1 does it rewrite
 * parent-code tokens along the type's ancestry and run an update built by AlterPtypeSql.
 * NewUserCode keeps drawing batch IDs until the derived unit code is absent from T_Unit, and the
 * remaining methods hand bracketed tokens carrying IDs or a page number to the connection pool for
 * a database name.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SQLite;
using System.Data.Common;
using System.Security;
using System.Web.Hosting;
using System.Security.Cryptography;
using System.Web.Script.Serialization;
using Model.JsonClass;


namespace DBUtility.PhoneInterface
{
    /// <summary>手机接口后台代码
    /// </summary>
    internal partial class ReportPhoneInterface : BasePhoneInterface
    {
        #region 修改单位价格
        /// <summary>
        /// Applies the prices in UnitList to the product whose typeid is PTypeID in database
        /// DBName, in two phases. The first is a pass over UnitList.PriceDatas that collects column
        /// names into uParameter and values into uParValue while building XML fields. The second is
        /// a database phase that reads the product's type row and issues the update only when its
        /// ptypeusetag is 1. The method returns nothing, and the count from the update is not used.
        /// </summary>
        protected void MedifyPtypePrice(string DBName, string PTypeID, UnitList UnitList)
        {
            string uParameter = string.Empty;       //#uParameter	VARCHAR	拼接去掉PtypeID参数的字符串
            string uParValue = string.Empty;        //#uParValue	VARCHAR	拼接去掉PtypeID具体参数值的字符串

            string baseUnitID = string.Empty;       //#baseUnitID	VARCHAR	基础单位ID
            string baseMore = string.Empty;         //#baseMore	VARCHAR	基础单位配货比
            // Accumulates XML fields across every price entry and is never reset inside the loop,
            // so each buildDocumentationXml call receives the fields of all entries processed so
            // far.
            string modelXml = string.Empty;
            string PriceSign = string.Empty;        //价格标识
            string Para = string.Empty;             //参数

            // Each entry adds exactly one column and one value. With two entries, 零售价 at 10 and
            // 批发价 at 8, uParameter becomes ",tag0Price,tag1Price" and uParValue becomes ",10,8".
            foreach (PriceData data in UnitList.PriceDatas)
            {
                // Maps the price name in PSign to a T_PType column. A name not listed here leaves
                // PriceSign at the previous entry's column, or empty on the first entry, and that
                // value is still appended below.
                switch (data.PSign)
                {
                    case "零售价": PriceSign = "tag0Price"; break;
                    case "成本价": PriceSign = "taxPurPrice"; break;
                    case "批发价": PriceSign = "tag1Price"; break;
                    case "会员价": PriceSign = "tag2Price"; break;
                    case "自定义1": PriceSign = "tag3Price"; break;
                    case "自定义2": PriceSign = "tag4Price"; break;
                    case "自定义3": PriceSign = "tag5Price"; break;
                    case "自定义4": PriceSign = "tag6Price"; break;
                    case "自定义5": PriceSign = "tag7Price"; break;
                    case "自定义6": PriceSign = "tag8Price"; break;
                    case "自定义7": PriceSign = "tag9Price"; break;
                    case "自定义8": PriceSign = "tag10Price"; break;
                    case "自定义9": PriceSign = "tag11Price"; break;
                    case "自定义10": PriceSign = "tag12Price"; break;
                }
                // Both lists carry a leading comma that Substring(1) strips when the update is
                // built. Columns and values stay paired only by their position in the two lists.
                uParameter = uParameter + "," + PriceSign;
                // The raw UPrice text is appended here, whereas the XML field written below
                // reformats the price to two decimals.
                uParValue = uParValue + "," + data.UPrice;
                // Names for the four XML fields written per entry. The loop runs once per element,
                // tags are "field" plus the index, and the names themselves are used only by the
                // "PSign" case.
                string[] parameterS = { "PSign", "PriceSign", "PriceName", "UnitParameterValue" };
                RestoreModel rModel = new RestoreModel();
                rModel.collectionElement("model");
                for (int a = 0; a < parameterS.Length; a++)
                {
                    // Para is reused to hold the entry's price name, so the inner switch selects
                    // on PSign, not on the field index a.
                    Para = data.PSign;
                    switch (Para)
                    {
                        // Taken only when an entry's PSign is literally "PSign". It then writes
                        // "#" plus the field name from parameterS instead of price data.
                        case "PSign":
                            rModel.tagName = "field" + a;
                            rModel.tagValue = "#" + parameterS[a];
                            modelXml = rModel.collectionModelXml(modelXml);
                            break;
                        // For a known price name the four indexes write, in order: field0 the
                        // name, field1 the column from the mapping above, field2 the name again,
                        // and field3 the price. Every later case repeats this pattern with its own
                        // name and column.
                        case "零售价":
                            if (a == 0)
                            {
                                rModel.tagName = "field" + a;
                                rModel.tagValue = "零售价";
                                modelXml = rModel.collectionModelXml(modelXml);
                            }
                            if (a == 1)
                            {
                                rModel.tagName = "field" + a;
                                rModel.tagValue = "tag0Price";
                                modelXml = rModel.collectionModelXml(modelXml);
                            }
                            if (a == 2)
                            {
                                rModel.tagName = "field" + a;
                                rModel.tagValue = "零售价";
                                modelXml = rModel.collectionModelXml(modelXml);
                            }
                            if (a == 3)
                            {
                                rModel.tagName = "field" + a;
                                rModel.tagValue = Convert.ToDouble(data.UPrice).ToString("#0.00");
                                modelXml = rModel.collectionModelXml(modelXml);
                            }
                            break;
                        case "成本价":
                            if (a == 0)
                            {
                                rModel.tagName = "field" + a;
                                rModel.tagValue = "成本价";
                                modelXml = rModel.collectionModelXml(modelXml);
                            }
                            if (a == 1)
                            {
                                rModel.tagName = "field" + a;
                                rModel.tagValue = "taxPurPrice";
                                modelXml = rModel.collectionModelXml(modelXml);
                            }
                            if (a == 2)
                            {
                                rModel.tagName = "field" + a;
                                rModel.tagValue = "成本价";
                                modelXml = rModel.collectionModelXml(modelXml);
                            }
                            if (a == 3)
                            {
                                rModel.tagName = "field" + a;
                                rModel.tagValue = Convert.ToDouble(data.UPrice).ToString("#0.00");
                                modelXml = rModel.collectionModelXml(modelXml);
                            }
                            break;
                        case "批发价":
                            if (a == 0)
                            {
                                rModel.tagName = "field" + a;
                                rModel.tagValue = "批发价";
                                modelXml = rModel.collectionModelXml(modelXml);
                            }
                            if (a == 1)
                            {
                                rModel.tagName = "field" + a;
                                rModel.tagValue = "tag1Price";
                                modelXml = rModel.collectionModelXml(modelXml);
                            }
                            if (a == 2)
                            {
                                rModel.tagName = "field" + a;
                                rModel.tagValue = "批发价";
                                modelXml = rModel.collectionModelXml(modelXml);
                            }
                            if (a == 3)
                            {
                                rModel.tagName = "field" + a;
                                rModel.tagValue = Convert.ToDouble(data.UPrice).ToString("#0.00");
                                modelXml = rModel.collectionModelXml(modelXml);
                            }
                            break;
                        case "会员价":
                            if (a == 0)
                            {
                                rModel.tagName = "field" + a;
                                rModel.tagValue = "会员价";
                                modelXml = rModel.collectionModelXml(modelXml);
                            }
                            if (a == 1)
                            {
                                rModel.tagName = "field" + a;
                                rModel.tagValue = "tag2Price";
                                modelXml = rModel.collectionModelXml(modelXml);
                            }
                            if (a == 2)
                            {
                                rModel.tagName = "field" + a;
                                rModel.tagValue = "会员价";
                                modelXml = rModel.collectionModelXml(modelXml);
                            }
                            if (a == 3)
                            {
                                rModel.tagName = "field" + a;
                                rModel.tagValue = Convert.ToDouble(data.UPrice).ToString("#0.00");
                                modelXml = rModel.collectionModelXml(modelXml);
                            }
                            break;
                        case "自定义1":
                            if (a == 0)
                            {
                                rModel.tagName = "field" + a;
                                rModel.tagValue = "自定义1";
                                modelXml = rModel.collectionModelXml(modelXml);
                            }
                            if (a == 1)
                            {
                                rModel.tagName = "field" + a;
                                rModel.tagValue = "tag3Price";
                                modelXml = rModel.collectionModelXml(modelXml);
                            }
                            if (a == 2)
                            {
                                rModel.tagName = "field" + a;
                                rModel.tagValue = "自定义1";
                                modelXml = rModel.collectionModelXml(modelXml);
                            }
                            if (a == 3)
                            {
                                rModel.tagName = "field" + a;
                                rModel.tagValue = Convert.ToDouble(data.UPrice).ToString("#0.00");
                                modelXml = rModel.collectionModelXml(modelXml);
                            }
                            break;
                        case "自定义2":
                            if (a == 0)
                            {
                                rModel.tagName = "field" + a;
                                rModel.tagValue = "自定义2";
                                modelXml = rModel.collectionModelXml(modelXml);
                            }
                            if (a == 1)
                            {
                                rModel.tagName = "field" + a;
                                rModel.tagValue = "tag4Price";
                                modelXml = rModel.collectionModelXml(modelXml);
                            }
                            if (a == 2)
                            {
                                rModel.tagName = "field" + a;
                                rModel.tagValue = "自定义2";
                                modelXml = rModel.collectionModelXml(modelXml);
                            }
                            if (a == 3)
                            {
                                rModel.tagName = "field" + a;
                                rModel.tagValue = Convert.ToDouble(data.UPrice).ToString("#0.00");
                                modelXml = rModel.collectionModelXml(modelXml);
                            }
                            break;
                        case "自定义3":
                            if (a == 0)
                            {
                                rModel.tagName = "field" + a;
                                rModel.tagValue = "自定义3";
                                modelXml = rModel.collectionModelXml(modelXml);
                            }
                            if (a == 1)
                            {
                                rModel.tagName = "field" + a;
                                rModel.tagValue = "tag5Price";
                                modelXml = rModel.collectionModelXml(modelXml);
                            }
                            if (a == 2)
                            {
                                rModel.tagName = "field" + a;
                                rModel.tagValue = "自定义3";
                                modelXml = rModel.collectionModelXml(modelXml);
                            }
                            if (a == 3)
                            {
                                rModel.tagName = "field" + a;
                                rModel.tagValue = Convert.ToDouble(data.UPrice).ToString("#0.00");
                                modelXml = rModel.collectionModelXml(modelXml);
                            }
                            break;
                        case "自定义4":
                            if (a == 0)
                            {
                                rModel.tagName = "field" + a;
                                rModel.tagValue = "自定义4";
                                modelXml = rModel.collectionModelXml(modelXml);
                            }
                            if (a == 1)
                            {
                                rModel.tagName = "field" + a;
                                rModel.tagValue = "tag6Price";
                                modelXml = rModel.collectionModelXml(modelXml);
                            }
                            if (a == 2)
                            {
                                rModel.tagName = "field" + a;
                                rModel.tagValue = "自定义4";
                                modelXml = rModel.collectionModelXml(modelXml);
                            }
                            if (a == 3)
                            {
                                rModel.tagName = "field" + a;
                                rModel.tagValue = Convert.ToDouble(data.UPrice).ToString("#0.00");
                                modelXml = rModel.collectionModelXml(modelXml);
                            }
                            break;
                        case "自定义5":
                            if (a == 0)
                            {
                                rModel.tagName = "field" + a;
                                rModel.tagValue = "自定义5";
                                modelXml = rModel.collectionModelXml(modelXml);
                            }
                            if (a == 1)
                            {
                                rModel.tagName = "field" + a;
                                rModel.tagValue = "tag7Price";
                                modelXml = rModel.collectionModelXml(modelXml);
                            }
                            if (a == 2)
                            {
                                rModel.tagName = "field" + a;
                                rModel.tagValue = "自定义5";
                                modelXml = rModel.collectionModelXml(modelXml);
                            }
                            if (a == 3)
                            {
                                rModel.tagName = "field" + a;
                                rModel.tagValue = Convert.ToDouble(data.UPrice).ToString("#0.00");
                                modelXml = rModel.collectionModelXml(modelXml);
                            }
                            break;
                        case "自定义6":
                            if (a == 0)
                            {
                                rModel.tagName = "field" + a;
                                rModel.tagValue = "自定义6";
                                modelXml = rModel.collectionModelXml(modelXml);
                            }
                            if (a == 1)
                            {
                                rModel.tagName = "field" + a;
                                rModel.tagValue = "tag8Price";
                                modelXml = rModel.collectionModelXml(modelXml);
                            }
                            if (a == 2)
                            {
                                rModel.tagName = "field" + a;
                                rModel.tagValue = "自定义6";
                                modelXml = rModel.collectionModelXml(modelXml);
                            }
                            if (a == 3)
                            {
                                rModel.tagName = "field" + a;
                                rModel.tagValue = Convert.ToDouble(data.UPrice).ToString("#0.00");
                                modelXml = rModel.collectionModelXml(modelXml);
                            }
                            break;
                        case "自定义7":
                            if (a == 0)
                            {
                                rModel.tagName = "field" + a;
                                rModel.tagValue = "自定义7";
                                modelXml = rModel.collectionModelXml(modelXml);
                            }
                            if (a == 1)
                            {
                                rModel.tagName = "field" + a;
                                rModel.tagValue = "tag9Price";
                                modelXml = rModel.collectionModelXml(modelXml);
                            }
                            if (a == 2)
                            {
                                rModel.tagName = "field" + a;
                                rModel.tagValue = "自定义7";
                                modelXml = rModel.collectionModelXml(modelXml);
                            }
                            if (a == 3)
                            {
                                rModel.tagName = "field" + a;
                                rModel.tagValue = Convert.ToDouble(data.UPrice).ToString("#0.00");
                                modelXml = rModel.collectionModelXml(modelXml);
                            }
                            break;
                        case "自定义8":
                            if (a == 0)
                            {
                                rModel.tagName = "field" + a;
                                rModel.tagValue = "自定义8";
                                modelXml = rModel.collectionModelXml(modelXml);
                            }
                            if (a == 1)
                            {
                                rModel.tagName = "field" + a;
                                rModel.tagValue = "tag10Price";
                                modelXml = rModel.collectionModelXml(modelXml);
                            }
                            if (a == 2)
                            {
                                rModel.tagName = "field" + a;
                                rModel.tagValue = "自定义8";
                                modelXml = rModel.collectionModelXml(modelXml);
                            }
                            if (a == 3)
                            {
                                rModel.tagName = "field" + a;
                                rModel.tagValue = Convert.ToDouble(data.UPrice).ToString("#0.00");
                                modelXml = rModel.collectionModelXml(modelXml);
                            }
                            break;
                        case "自定义9":
                            if (a == 0)
                            {
                                rModel.tagName = "field" + a;
                                rModel.tagValue = "自定义9";
                                modelXml = rModel.collectionModelXml(modelXml);
                            }
                            if (a == 1)
                            {
                                rModel.tagName = "field" + a;
                                rModel.tagValue = "tag11Price";
                                modelXml = rModel.collectionModelXml(modelXml);
                            }
                            if (a == 2)
                            {
                                rModel.tagName = "field" + a;
                                rModel.tagValue = "自定义9";
                                modelXml = rModel.collectionModelXml(modelXml);
                            }
                            if (a == 3)
                            {
                                rModel.tagName = "field" + a;
                                rModel.tagValue = Convert.ToDouble(data.UPrice).ToString("#0.00");
                                modelXml = rModel.collectionModelXml(modelXml);
                            }
                            break;
                        case "自定义10":
                            if (a == 0)
                            {
                                rModel.tagName = "field" + a;
                                rModel.tagValue = "自定义10";
                                modelXml = rModel.collectionModelXml(modelXml);
                            }
                            if (a == 1)
                            {
                                rModel.tagName = "field" + a;
                                rModel.tagValue = "tag12Price";
                                modelXml = rModel.collectionModelXml(modelXml);
                            }
                            if (a == 2)
                            {
                                rModel.tagName = "field" + a;
                                rModel.tagValue = "自定义10";
                                modelXml = rModel.collectionModelXml(modelXml);
                            }
                            if (a == 3)
                            {
                                rModel.tagName = "field" + a;
                                rModel.tagValue = Convert.ToDouble(data.UPrice).ToString("#0.00");
                                modelXml = rModel.collectionModelXml(modelXml);
                            }
                            break;
                    }
                }
                // Called once per PriceData with the cumulative modelXml, so later calls repeat
                // the fields of earlier entries.
                rModel.buildDocumentationXml(modelXml);
            }
            //这两个参数在无单位组或者只有一个单位的情况下为""
            if (UnitList.GroupID.Trim().Length > 0)
            {
                // GroupID and Proportion are copied only when they hold non-whitespace text.
                // Otherwise baseUnitID and baseMore reach AlterPtypeSql as empty strings.
                baseUnitID = UnitList.GroupID;
            }
            if (UnitList.Proportion.Trim().Length > 0)
            {
                baseMore = UnitList.Proportion;
            }

            // Reads the type code, use tag and parent links by joining T_PType to T_Type on
            // typeid, with PTypeID bound as a parameter. When no row matches, nothing is written
            // and the collected prices are dropped.
            DataTable dt = PubConstant.GetConnectionPool(DBName).ExecuteDataTable("select b.code,a.ptypeusetag,b.parid,b.ParTypeID from T_PType a,T_Type b where a.typeid=b.typeid and a.typeid=@TypeID", new SQLiteParameter("@TypeID", PTypeID));
            if (dt.Rows.Count > 0)
            {
                // The code is read as a run of three-character segments, and its length divided by
                // three sets how many ancestor levels the loop below walks.
                string postion = dt.Rows[0]["code"].ToString();
                string ParCode = dt.Rows[0]["parid"].ToString();
                string ParTypeID = dt.Rows[0]["ParTypeID"].ToString();
                // The ancestor walk and the update run only when ptypeusetag converts to 1; any
                // other value skips both.
                if (Convert.ToInt32(dt.Rows[0]["ptypeusetag"]) == 1)//判断分类是否己经引用，若己经引用跳到下一循环
                {
                    // For a code of length 9 this runs three times, and integer division gives a
                    // code of length 8 two passes. Each pass swaps the token #ParCode# in
                    // uParValue for #ParTypeID#, then moves both variables one level up the t_type
                    // hierarchy.
                    for (int j = postion.Length / 3; j > 0; j--)
                    {
                        // Replace touches only text wrapped in "#" on both sides, so uParValue
                        // changes only where the UPrice text itself carried such a token.
                        uParValue = uParValue.Replace("#" + ParCode + "#", "#" + ParTypeID + "#");
                        // Both lookups key on the ParTypeID from before this step, so ParCode must
                        // be read before ParTypeID is reassigned. Apostrophes are doubled because
                        // the id sits inside a quoted SQL literal.
                        ParCode = Getusername("select t.parid from t_type t where t.typeid='" + ParTypeID.Replace("'", "''") + "'", DBName);
                        ParTypeID = Getusername("select t.ParTypeID from t_type t where t.typeid='" + ParTypeID.Replace("'", "''") + "'", DBName);
                    }
                    // Para is reused once more, now for the update text.
                    Para = "";
                    // With the example above this yields "update T_PType set tag0Price,tag1Price
                    // where typeid=@TypeID", a bare column list that AlterPtypeSql receives
                    // alongside the value list. An empty PriceDatas leaves uParameter empty, and
                    // Substring(1) then throws ArgumentOutOfRangeException.
                    Para = "update T_PType set " + uParameter.Substring(1) + " where typeid=@TypeID";
                    string strSQL;
                    // Passes the database kind for DBName from Currency.DBSupportType, converted
                    // to int, together with the column text, the value list without its leading
                    // comma, PTypeID, baseUnitID and baseMore. The returned SQL is what gets
                    // executed.
                    strSQL = DBLink.Instance.PhoneInterfaceDBMethod.AlterPtypeSql(Convert.ToInt32(Currency.DBSupportType[DBName]), Para, uParValue.Substring(1), PTypeID, baseUnitID, baseMore);
                    // Runs the statement against the .db file named after DBName in the Data
                    // folder under DBUtilityDirString.
                    int i = DatabaseHandler.Instance.Execute(DBUtilityDirString + "Data/" + DBName + ".db", strSQL);
                }
            }
        }
        #endregion

        #region 生成新单位编号
        /// <summary>
        /// Draws an ID from BatchInter.GetBatchID, derives a unit code from it with
        /// Currency.GetGuid2 and "CMBVU", and repeats until T_Unit has no row with that unit code.
        /// There is no attempt limit, and the batch ID is returned, not the derived unit code.
        /// </summary>
        public string NewUserCode(string DbName)
        {
            string UnitCode = "";
            string newUnitCode = "";
            bool isCode = true;
            while (isCode)
            {
                newUnitCode = BatchInter.GetBatchID(this, DbName, 10);
                UnitCode = Currency.GetGuid2("CMBVU", newUnitCode);
                // The count comes back as an object and is parsed from its string form; a count of
                // zero ends the loop. The code is quoted with apostrophes doubled because it is
                // spliced into the SQL text.
                if (int.Parse(DatabaseHandler.Instance.ExecScalarSql(DBUtilityDirString + "Data/" + DbName + ".db", "select count(*) from T_Unit where unitcode='" + UnitCode.Replace("'", "''") + "'").ToString()) <= 0)
                {
                    isCode = false;
                }
            }
            return newUnitCode;
        }

        //更新商品信息数据的最后更新时间
        public void UpdatePtypeUpdateTag(string DbName, string typeid)
        {
            // typeid is inserted into a bracketed token rather than plain SQL, and ExecSql on
            // DbName's connection pool receives that token. The returned number is not used.
            string sql2 = String.Format("[$Ptype$SQLString:1538590572645_69370000:{0}$]", typeid.ToString());
            int num2 = DatabaseHandler.Instance.GetConnectionPool(DbName).ExecSql(sql2);
        }

        //更新往来单位类型信息数据的最后更新时间
        public static void UpdateBtypeUpdateTag(string DbName, string typeid)
        {
            // Same pattern as UpdatePtypeUpdateTag, but static and with a Btype token, so it can
            // be called without an instance.
            string sql = String.Format("[$Btype$SQLString:1581967016332_3e06540b-6f87-4a12-8777-84523cf6b7f3:{0}$]", typeid.ToString());
            int num = DatabaseHandler.Instance.GetConnectionPool(DbName).ExecSql(sql);
        }
        //添加接口：商品基本信息
        public void T_Cright(string DbName, string typeid, string parid)
        {
            // typeid fills the first slot and parid the second, separated by a comma inside the
            // token, so the argument order matters.
            string sql2 = String.Format("[$Ptype$SQLString:20150314130726062_210804441:{0},{1}$]", typeid, parid);
            int num2 = DatabaseHandler.Instance.GetConnectionPool(DbName).ExecSql(sql2.ToString());
        }
        #endregion

        /// <summary>
        /// 获取往来单位信息的接口
        /// </summary>
        /// <param name="back">从客户端发过来的数据</param>
        /// <returns></returns>
        public override DataTable GetCheckPhoneBType(GetCheckPhoneBTypeObject back)
        {
            // The page number from the request is concatenated into the token. The pool chosen by
            // back.DBName returns the result as a DataTable.
            string strSQL = "[$Btype$SQLPagination:20171096_99886:" + back.Page + "$]";
            return DatabaseHandler.Instance.GetConnectionPool(back.DBName).ExecuteDataTable(strSQL.ToString());
        }

    }
}
