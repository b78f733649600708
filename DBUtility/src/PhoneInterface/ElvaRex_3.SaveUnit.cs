/*
 * Resolves each incoming unit name to a measure-unit group value. It looks in ICMeasureUnit first
 * and falls back to ICMeasureUnitCore when no row matches. It writes the group back into the
 * item's erp_unit_id and may insert a group row for material type "2". The caller therefore sees
 * its list changed in place.
 */
using Model.JsonClass;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DBUtility.PhoneInterface
{
    public partial class ElvaRex_3 : BasePhoneInterface
    {

        /// <summary>
        /// 保存计量单位
        /// </summary>
        /// <param name="PtypeType">物料类型</param>
        /// <param name="DbName">账套</param>
        /// <param name="UserCode">当前登录人id</param>
        /// <param name="FullName">当前登录人名称</param>
        /// <param name="unitList">计量单位集合</param>
        protected void SaveUnit(string PtypeType, string DbName, string UserCode, string FullName, List<UnitList> unitList)
        {
            string strSql = string.Empty;
            string NextStatus = string.Empty;
            DataTable dt = new DataTable();
            foreach (var item in unitList)
            {
                strSql = string.Format("select count(*) from ICMeasureUnit t where t.FName = '{0}'", SqlText(item.unit_name));
                // Zero matching rows in ICMeasureUnit sends the lookup to the core table; in both
                // cases the first returned row's FMeasureUnitGroup is used.
                if (Convert.ToInt32(SqlHelper.ExecuteScalar(new SqlHelper().GetConnection(DbName), strSql)) < 1)//如果不存在
                {
                    strSql = string.Format("select * from ICMeasureUnitCore t where t.fname = '{0}'", SqlText(item.unit_name));
                    dt = SqlHelper.ExecuteDataTable(new SqlHelper().GetConnection(DbName), strSql);
                    // NextStatus is not cleared per item, so a name found in neither table keeps
                    // the previous item's group (or empty for the first item).
                    if (dt.Rows.Count > 0) NextStatus = dt.Rows[0]["FMeasureUnitGroup"].ToString();
                }
                else
                {
                    strSql = string.Format("select * from ICMeasureUnit where FName ='{0}'", SqlText(item.unit_name));
                    dt = SqlHelper.ExecuteDataTable(new SqlHelper().GetConnection(DbName), strSql);
                    if (dt.Rows.Count > 0) NextStatus = dt.Rows[0]["FMeasureUnitGroup"].ToString();
                }
                // Inserts run only for material type "2" and items whose model is not "0"; other
                // items are only looked up.
                if (PtypeType == "2")
                {
                    if (item.model != "0")
                    {
                        strSql = string.Format("insert into ICMeasureUnitGroup(FMeasureUnitGroup,FCreatorID,FLastUpdateUserID) values('{0}','{1}','{2}')",
                            SqlText(NextStatus), SqlText(UserCode), SqlText(FullName));
                        int UnitRes = SqlHelper.ExecuteNonQuery(new SqlHelper().GetConnection(DbName), strSql);
                    }
                }
                // Every item gets erp_unit_id set, even when no lookup row was found.
                item.erp_unit_id = NextStatus;
            }
        }

        /// <summary>
        /// Doubles single quotes so a name such as O'Neil becomes O''Neil inside the quoted
        /// literal; null becomes an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }
    }
}
