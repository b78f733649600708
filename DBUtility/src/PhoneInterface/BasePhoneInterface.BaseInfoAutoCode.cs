/*
 * Generates the next code for base-information records, picking the erp_baseinfo table or the
 * erp_baseinfo_hr table from the BaseInfo argument. GetBaseInfoAutoCode reads the current maximum
 * code, zero-pads it to six digits and passes it to GetCodeTextID with a key and an edition flag,
 * returning whatever that call yields. GetNewUserCode reads the same maximum, adds one, writes the
 * new number into the erp_bs_autocode counter row and returns it unpadded. Each DBMgr call
 * resolves its database from DbName through a new BSPubMethod.
 */
using System;
using System.Data;
using Model;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 手机操作类
    /// </summary>
    public abstract partial class BasePhoneInterface
    {
        /// <summary>
        /// 获取基础资料自动编码
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="EditionName"></param>
        /// <param name="BaseInfo"></param>
        /// <returns></returns>
        public string GetBaseInfoAutoCode(string DbName, string EditionName, string BaseInfo)
        {
            // Stays empty if the query returns no rows, and then the method returns an empty
            // string without calling GetCodeTextID.
            var strcode = "";
            var intcode = 1000000;
            var strfrontcode = "";
            bool isnew = false;

            // Any BaseInfo value other than exactly "erp_baseinfo", including null, takes the HR
            // branch below.
            if (BaseInfo == "erp_baseinfo")
            {
                // The aggregate yields a row tagged with the literal 'MaxCode', which the loop
                // below matches by name.
                string sqlfind = string.Format("select 'MaxCode' PropertyName, MAX(カCODE) カCODE from {0} ", "erp_baseinfo");

                DataTable dtnew = DBMgr.GetDataTable(new BSPubMethod().ReturnDb(DbName), sqlfind, "");
                if (dtnew.Rows.Count > 0)
                {
                    for (int i = 0; i < dtnew.Rows.Count; i++)
                    {
                        //找最大数字
                        if (dtnew.Rows[i]["PropertyName"].ToString() == "MaxCode")
                        {
                            // The maximum code must be text that parses as an Int32, otherwise
                            // Convert.ToInt32 throws.
                            intcode = Convert.ToInt32(dtnew.Rows[i]["カCODE"].ToString());
                        }
                        //找头文字
                        if (dtnew.Rows[i]["PropertyName"].ToString() == "FrontCode")
                        {
                            strfrontcode = dtnew.Rows[i]["カCODE"].ToString();
                        }
                    }

                    // Example: a maximum of 123 with an empty prefix gives "000123"; PadLeft never
                    // truncates, so 1234567 stays seven digits.
                    strcode = strfrontcode + intcode.ToString().PadLeft(6, '0');

                    // Only this exact edition name passes "Y" to GetCodeTextID; every other
                    // edition passes an empty flag with the same key, candidate code and table.
                    if (EditionName == "开立标准版2.0")
                    {
                        strcode = GetCodeTextID(DbName, "baseinfo_isvsynchr_auto", "Y", strcode, "erp_baseinfo", ref isnew);
                    }
                    else
                    {
                        strcode = GetCodeTextID(DbName, "baseinfo_isvsynchr_auto", "", strcode, "erp_baseinfo", ref isnew);
                    }
                }
            }
            else
            {
                // Mirrors the branch above but reads erp_baseinfo_hr, matches the HrMaxCode tag
                // and uses the hr key.
                string sqlfindhr = string.Format("select 'HrMaxCode' PropertyName, MAX(カCODE) カCODE from {0} ", "erp_baseinfo_hr");

                DataTable dthr = DBMgr.GetDataTable(new BSPubMethod().ReturnDb(DbName), sqlfindhr, "");
                if (dthr.Rows.Count > 0)
                {
                    for (int i = 0; i < dthr.Rows.Count; i++)
                    {
                        //找最大数字
                        if (dthr.Rows[i]["PropertyName"].ToString() == "HrMaxCode")
                        {
                            intcode = Convert.ToInt32(dthr.Rows[i]["カCODE"].ToString());
                        }
                        //找头文字
                        if (dthr.Rows[i]["PropertyName"].ToString() == "HrFrontCode")
                        {
                            strfrontcode = dthr.Rows[i]["カCODE"].ToString();
                        }
                    }

                    strcode = strfrontcode + intcode.ToString().PadLeft(6, '0');

                    //针对标准版
                    if (EditionName == "开立标准版2.0")
                    {
                        strcode = GetCodeTextID(DbName, "baseinfo_isvsynchr_hr_auto", "Y", strcode, "erp_baseinfo_hr", ref isnew);
                    }
                    else
                    {
                        strcode = GetCodeTextID(DbName, "baseinfo_isvsynchr_hr_auto", "", strcode, "erp_baseinfo_hr", ref isnew);
                    }
                }
            }
            return strcode;
        }

        /// <summary>
        /// 获取用户编码
        /// </summary>
        /// <returns></returns>
        public string GetNewUserCode(string DbName, string BaseInfo)
        {
            var strcode = "";
            // Base value when the query returns no rows; in that case the increment below makes
            // the first code 100001.
            var intcode = 100000;

            if (BaseInfo == "erp_baseinfo")
            {
                string strformatsql = "select 'MaxCode' PropertyName, MAX(カCODE) カCODE from erp_baseinfo ";
                var dt = DBMgr.GetDataTable(new BSPubMethod().ReturnDb(DbName), strformatsql, "");
                if (dt.Rows.Count > 0)
                {
                    for (var i = 0; i < dt.Rows.Count; i++)
                    {
                        if (dt.Rows[i]["PropertyName"].ToString() == "MaxCode")
                        {
                            intcode = Convert.ToInt32(dt.Rows[i]["カCODE"].ToString());
                        }
                        if (dt.Rows[i]["PropertyName"].ToString() == "FrontCode")
                        {
                            strcode = dt.Rows[i]["カCODE"].ToString();
                        }
                    }
                }
                // Unlike GetBaseInfoAutoCode, the next number is computed here: a maximum of
                // 100234 becomes 100235.
                intcode++;
                // Stores the new number as Val2 of the counter row for TableName 'baseinfo'; the
                // integer is concatenated straight into the SQL text.
                strformatsql = "update erp_bs_autocode A set A.Val2=" + intcode + " where A.TableName='baseinfo' and A.PropertyName='カCODE'";
                var intmaxtable = DBMgr.ExecuteNonQuery(new BSPubMethod().ReturnDb(DbName), strformatsql);
                // No padding is applied here, so the length follows the number's digits; the
                // prefix is empty unless a FrontCode row appears.
                strcode = strcode + intcode.ToString();
            }
            else
            {
                //取出编码
                string strformatsql = "select 'HrMaxCode' PropertyName, MAX(カCODE) カCODE from erp_baseinfo_hr ";
                var dt = DBMgr.GetDataTable(new BSPubMethod().ReturnDb(DbName), strformatsql, "");
                if (dt.Rows.Count > 0)
                {
                    for (var i = 0; i < dt.Rows.Count; i++)
                    {
                        if (dt.Rows[i]["PropertyName"].ToString() == "HrMaxCode")
                        {
                            intcode = Convert.ToInt32(dt.Rows[i]["カCODE"].ToString());
                        }
                        if (dt.Rows[i]["PropertyName"].ToString() == "HrFrontCode")
                        {
                            strcode = dt.Rows[i]["カCODE"].ToString();
                        }
                    }
                }
                intcode++;
                // HR codes update the counter row for TableName 'hrperson' instead.
                strformatsql = "update erp_bs_autocode A set A.Val2=" + intcode + " where A.TableName='hrperson' and A.PropertyName='カCODE'";
                var intmaxtable = DBMgr.ExecuteNonQuery(new BSPubMethod().ReturnDb(DbName), strformatsql);
                strcode = strcode + intcode.ToString();
            }
            // The select and the update run as separate DBMgr calls, each resolving the database
            // again.
            return strcode;
        }
    }
}
