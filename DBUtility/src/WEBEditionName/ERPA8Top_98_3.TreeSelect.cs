/*
 * Supplies tree-selection data: GetTreeSelect picks a query by tree type name, runs it with
 * DbHelperSQL against the named database, and returns the direct child nodes of one parent id as a
 * DataTable.
 */
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    internal partial class ERPA8Top_98_3 : BaseWEBEditionName
    {
        /// <summary>
        /// 获得树形列表
        /// </summary>
        /// <param name="DBName">数据库名称</param>
        /// <param name="TypeT">类型</param>
        /// <param name="id">上级ID序号</param>
        /// <returns>表信息</returns>
        public override DataTable GetTreeSelect(string DBName, string TypeT, string id)
        {
            string sqlcomm = string.Empty;
            // The parent id is bound to @reid as a parameter, not pasted into the SQL text, and
            // every query below filters on it.
            System.Data.SqlClient.SqlParameter pararreid = new System.Data.SqlClient.SqlParameter("@reid", id);
            switch (TypeT)
            {
                // All eight named cases use the same query against vw_erpClient_DataList. It
                // renames the columns to ID, TypeT, Name and Desc, sets Position to an empty
                // string, and keeps only rows with dataflag '1'.
                case "PriceGLandRow":
                    sqlcomm = @" select dataid as ID, reid, flag as TypeT, '' as Position,dataname as Name,datamemo as [Desc], [Version] from vw_erpClient_DataList where reid=@reid AND dataflag='1' ";
                    break;
                case "Product":
                    sqlcomm = @" select dataid as ID, reid, flag as TypeT, '' as Position,dataname as Name,datamemo as [Desc], [Version] from vw_erpClient_DataList where reid=@reid AND dataflag='1' ";
                    break;
                case "BOM_ProductVersion":
                    sqlcomm = @" select dataid as ID, reid, flag as TypeT, '' as Position,dataname as Name,datamemo as [Desc], [Version] from vw_erpClient_DataList where reid=@reid AND dataflag='1' ";
                    break;
                case "BOM_Product":
                    sqlcomm = @" select dataid as ID, reid, flag as TypeT, '' as Position,dataname as Name,datamemo as [Desc], [Version] from vw_erpClient_DataList where reid=@reid AND dataflag='1' ";
                    break;
                case "BOM_PackPosition":
                    sqlcomm = @" select dataid as ID, reid, flag as TypeT, '' as Position,dataname as Name,datamemo as [Desc], [Version] from vw_erpClient_DataList where reid=@reid AND dataflag='1' ";
                    break;
                case "BOM_Client":
                    sqlcomm = @" select dataid as ID, reid, flag as TypeT, '' as Position,dataname as Name,datamemo as [Desc], [Version] from vw_erpClient_DataList where reid=@reid AND dataflag='1' ";
                    break;
                case "CompanyCommClassify":
                    sqlcomm = @" select dataid as ID, reid, flag as TypeT, '' as Position,dataname as Name,datamemo as [Desc], [Version] from vw_erpClient_DataList where reid=@reid AND dataflag='1' ";
                    break;
                case "Vendor":
                    sqlcomm = @" select dataid as ID, reid, flag as TypeT, '' as Position,dataname as Name,datamemo as [Desc], [Version] from vw_erpClient_DataList where reid=@reid AND dataflag='1' ";
                    break;
                // Any other TypeT leaves the command text empty, and that empty text still goes to
                // Query below.
                default:
                    sqlcomm = string.Empty;
                    break;
            }

            // The database name from the caller is used together with the shared connection
            // string, and each call creates its own helper.
            DbHelperSQL zt = new DbHelperSQL(PubConstant.GetConnectionString(), DBName);
            SqlParameter[] plist = {
                                       pararreid
                                   };
            // Only the first table of the result set is returned. For example, id "5" gives just
            // the rows whose reid is 5, which is one level of the tree and not the deeper
            // descendants.
            return zt.Query(sqlcomm, plist).Tables[0];
        }
    }
}
