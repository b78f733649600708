using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 不按返款 直接到车 系统
    /// </summary>
    public partial class PunchListQuery : BaseWEBEditionName
    {

#if false // repeat of PunchListQuery.DocumentsAndPhotoWall.cs (SqlQuote): the copy there is built
        /// <summary>
        /// Doubles single quotes so the value fits inside a '...' SQL literal. Null stays null.
        /// </summary>
        private static string SqlQuote(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif

        /// <summary>
        /// Splits a comma-separated list and quotes each item for use inside IN (...). An item
        /// already wrapped in single quotes is unwrapped and its doubled quotes undone first, so it
        /// is not quoted twice. For example, "a, 'b''c'" becomes "'a','b''c'". Null returns null,
        /// and an empty string gives "''".
        /// </summary>
        private static string SqlQuoteList(string values)
        {
            if (values == null)
            {
                return null;
            }
            string[] parts = values.Split(',');
            for (int i = 0; i < parts.Length; i++)
            {
                string part = parts[i].Trim();
                if (part.Length >= 2 && part[0] == '\'' && part[part.Length - 1] == '\'')
                {
                    part = part.Substring(1, part.Length - 2).Replace("''", "'");
                }
                parts[i] = string.Concat("'", SqlQuote(part), "'");
            }
            return string.Join(",", parts);
        }

        /// <summary>
        /// 修改分公司地址与坐标
        /// </summary>
        public override int UpdateResolutionAddress(string btypeid, string Longitude, string Latitude, string DBName)
        {
            StringBuilder SB = new StringBuilder();
            // DATEFORMAT DMY sets how SQL Server reads the AddTime string in this batch.
            SB.Append(@" SET DATEFORMAT DMY ");
            SB.Append($@" UPDATE System_BType SET latitude='{SqlQuote(Latitude)}',Longitude='{SqlQuote(Longitude)}',AddTime='{Convert.ToDateTime(DateTime.Now).ToString(ConstantUtils.LongDate_FormatL)}'");
            SB.AppendFormat(@" WHERE id='{0}' ", SqlQuote(btypeid));

            return DbHelperSQL.ExecuteSql(PubConstant.GetConnectionString(DBName), SB.ToString());
        }




        /// <summary>
        /// Returns the number of rows for the id, which is 0 when the id is not found. It does not
        /// return the ResolutionAddress value.
        /// </summary>
        public override int isResolutionAddress(string btypeid, string DBName)
        {
            StringBuilder SB = new StringBuilder();
            SB.AppendFormat(@" SET DATEFORMAT DMY ");


            SB.Append($@" select ResolutionAddress as Result from System_BType where Id='{SqlQuote(btypeid)}' ");
            DataTable DT = DbHelperSQL.Query(PubConstant.GetConnectionString(DBName), SB.ToString()).Tables[0];


            return DT.Rows.Count;
        }

        /// <summary>
        /// 到车线路
        /// </summary>
        public override DataTable GetAllLinesForSelect(string DBName)
        {
            StringBuilder SB = new StringBuilder();

            // Lines with no verifier or no matching employee still appear, with empty employee_id
            // and employee_name.
            SB.Append(@"   select line_id,line_no,line_name,isnull(b.EmployeeID,'')employee_id,isnull(employee_name,'')employee_name,'('+isnull(employee_no,'')+')'+employee_name as employeeName 
            from Edit_Lines as a  left join (select EmployeeID ,Name,Code+')'+Name as employee_name,Code employee_no from System_Employee where TypeId='2acc6705c2b84fa9b619ab9a8fe6d745') as b on a.verifier=b.EmployeeID ");

            return DbHelperSQL.Query(PubConstant.GetConnectionString(DBName), SB.ToString()).Tables[0];
        }




        public override int ExistBtypeExtendInfo(string btypeid, string DBName)
        {
            StringBuilder SB = new StringBuilder();
            SB.Append($@" select count(1) c from BType_ExtendInfo where BtypeId='{SqlQuote(btypeid)}' ");
            return Convert.ToInt32(DbHelperSQL.Query(PubConstant.GetConnectionString(DBName), SB.ToString()).Tables[0].Rows[0][0]);

        }


        /// <summary>
        /// 设置客户为业务员客户(覆盖
        /// </summary>
        public override int SetCustomerEmployee(string employeeid, string customerids, string DBName)
        {
            StringBuilder SB = new StringBuilder();
            SB.AppendFormat(@" SET DATEFORMAT DMY ");
            // The update runs only when BType_ExtendInfo exists. It changes only customers whose
            // System_BType row has Tag 'M' and that already have an extend row. Any existing
            // RelateEmployee is overwritten, and no rows are added.
            SB.Append(string.Concat(@" 
if exists(select 1 from sys.tables where name='BType_ExtendInfo')
begin 
update T set RelateEmployee='", SqlQuote(employeeid), @"',RelateTime=getdate() from BType_ExtendInfo T
 inner join System_BType B on (T.BtypeId=B.id and Tag='M')
 where BtypeId in (", SqlQuoteList(customerids), @")
end
 "));

            return DbHelperSQL.ExecuteSql(PubConstant.GetConnectionString(DBName), SB.ToString());

        }


        public override DataTable GetOverdueVisitList(int page, int pagesize, ref int count, string DBName)
        {

            // The total comes from the same V_Customer row set without the paging filter.
            count = (int)DbHelperSQL.GetSingle(PubConstant.GetConnectionString(DBName), @"select count(1)c from (select ROW_NUMBER()OVER(ORDER BY  id desc)rownuber,id,TypeID,Name,FullName,Code,ReceiveYD_Id,ResponsibleID,TypeName,TypeName2,ManageMode,BillLineID,BillLineCode,BillLineName,Longitude,Latitude,Linkman,BillBusinessID,BillBusinessName,Withdraw from dbo.V_Customer ) as T where 1=1   ");
            // The page number is 1-based. Rows pagesize*(page-1)+1 through pagesize*page are taken
            // by id desc, so page 3 with pagesize 20 gives rows 41–60. Only that page is then
            // sorted by the later of LastPlanTime and LastVisitTime. The isnull defaults only
            // decide which column wins, so the chosen value can still be null.
            return DbHelperSQL.Query(PubConstant.GetConnectionString(DBName), string.Format(@"select * from (select ROW_NUMBER()OVER(ORDER BY  id desc)rownuber,id,TypeID,Name,FullName,Code,ReceiveYD_Id,ResponsibleID,TypeName,TypeName2,ManageMode,BillLineID,BillLineCode,BillLineName,Longitude,Latitude,Linkman,BillBusinessID,BillBusinessName,Withdraw,LastPlanTime,LastVisitTime from dbo.V_Customer ) as T where 1=1    AND rownuber > {0}*({1}-1) and rownuber<= {0}*({1}-1) + {0}   order by IIF(isnull(LastPlanTime,'2010-1-1')>isnull(LastVisitTime,'1999-1-1'),LastPlanTime,LastVisitTime)", pagesize, page)).Tables[0];
        }


        /// <summary>
        /// 获取客户计划或备忘 
        /// </summary>
        /// <param name="type">计划（P）或备忘（N）</param>
        public override DataTable GetPlanOrNote(string type, string btypeid, string DBName)
        {
            // Any type other than "P", including null, reads notes.
            if (type == "P")
            {
                return DbHelperSQL.Query(PubConstant.GetConnectionString(DBName), string.Format(
                    @"select * from V_Customer_Plan  where BtypeId='{0}' ", SqlQuote(btypeid))).Tables[0];
            }
            else
            {
                return DbHelperSQL.Query(PubConstant.GetConnectionString(DBName), string.Format(
                    @"select * from V_Customer_Note  where BtypeId='{0}' ", SqlQuote(btypeid))).Tables[0];
            }

        }





        /// <summary>
        /// 保存库存标准
        /// </summary>
        public override int SaveStockStandard(string value1, string value2, string typeid, string DBName)
        {
            // Delete and insert run in one batch, so each BtypeId keeps one stock standard row.
            // The quantities are sent as quoted strings for SQL Server to convert.
            string SQL = string.Concat(@" delete from Edit_CheckStand where BtypeId='", SqlQuote(typeid), "' ");
            SQL = string.Concat(new string[] { SQL, @" insert into Edit_CheckStand(BtypeId,MinQuantity,MaxQuantity) values('", SqlQuote(typeid), "','", SqlQuote(value1), "','", SqlQuote(value2), "') " });
            return DbHelperSQL.ExecuteSql(PubConstant.GetConnectionString(DBName), SQL);
        }

        public override DataTable GetCommoditiesInfo(int page, int pagesize, ref int count, string parid, string typeid, string contion, string fullname, string code, string tag, string hasimg, string DBName)
        {
            string StrWhere = "";
            if (!string.IsNullOrEmpty(fullname))
            {
                StrWhere = string.Concat(StrWhere, string.Format(" AND FullName like '%{0}%' ", SqlQuote(fullname)));

            }
            if (!string.IsNullOrEmpty(code))
            {
                StrWhere = string.Concat(StrWhere, string.Format(" AND code  like '%{0}%' ", SqlQuote(code)));

            }
            if (!string.IsNullOrEmpty(tag))
            {
                StrWhere = string.Concat(StrWhere, string.Format(" AND Tags  like '%{0}%' ", SqlQuote(tag)));

            }
            // "0" keeps products that have pictures. Any other non-empty value keeps products
            // without pictures.
            if (!string.IsNullOrEmpty(hasimg))
            {
                if (hasimg == "0")
                {
                    StrWhere += "  and PictureCount>0";
                }
                else
                {
                    StrWhere += "  and PictureCount<1";
                }

            }
            if (!string.IsNullOrEmpty(typeid))
            {
                StrWhere = string.Concat(StrWhere, string.Format(" and Parentid= '{0}' ", SqlQuote(typeid)));
            }
            string userRegister = string.Concat("select * from V_Commodities_List_QP where 1=1 ", StrWhere);
            // The total is found by loading every matching row and counting them.
            count = DbHelperSQL.Query(PubConstant.GetConnectionString(DBName), userRegister).Tables[0].Rows.Count;

            StringBuilder strSql = new StringBuilder("");
            // This uses the same 1-based paging, numbered by Code. "order by 1 DESC" sorts the
            // page by row_number descending, so the page comes back in reverse Code order.
            strSql.Append(string.Format(@"select * from (select ROW_NUMBER()OVER(ORDER BY Code)as row_number, * 
from V_Commodities_List_QP where 1=1 {1}) as T
where row_number > {0}*({2}-1) 
      and row_number <= {0}*({2}-1) + {0}              
order by 1 DESC
", pagesize, StrWhere, page));
            return DbHelperSQL.Query(PubConstant.GetConnectionString(DBName), strSql.ToString()).Tables[0];
        }
        /// <summary>
        /// 获取产品树
        /// </summary>
        public override DataTable GetWLTCommoditiesTreeList(string DBName, string TypeID)
        {


            StringBuilder sb = new StringBuilder();
            // With a TypeID, this returns only that node's parent links from both sources. Without
            // one, it returns all links. Rows with a null parent are dropped in both cases.
            if (!string.IsNullOrEmpty(TypeID))
            {
                sb.AppendFormat(@"select a.TypeID id,a.Parentid ParId from ( select TypeID,Parentid from dbo.V_Commodities_List_QP where TypeID='{0}' union all select Id TypeID,ParentID Parentid from dbo.System_TypeMenu where id='{0}') a where  a.Parentid is not null ", SqlQuote(TypeID));
            }
            else
            {
                sb.Append(@" select a.TypeID id,a.Parentid ParId from ( select TypeID,Parentid from dbo.V_Commodities_List_QP union all SELECT Id TypeID,ParentID Parentid FROM  System_TypeMenu )  a where a.Parentid is not null ");
            }

            return DbHelperSQL.Query(PubConstant.GetConnectionString(DBName), sb.ToString()).Tables[0];
        }

        /// <summary>
        /// 根据父级TypeID 获取所有标签
        /// </summary>
        public override string GetTagsName(string ptypeid, string DBName)
        {
            StringBuilder sb = new StringBuilder();
            string TagsName = "";
            sb.AppendFormat(@"select Tags from Commodity_TypeMenu where id='{0}' ", SqlQuote(ptypeid));
            DataTable dt = DbHelperSQL.Query(PubConstant.GetConnectionString(DBName), sb.ToString()).Tables[0];
            if (dt.Rows.Count > 0)
            {
                // Tags from all matching rows are joined with spaces and the trailing space is
                // trimmed. The result is an empty string when no row matches.
                for (int i = 0; i < dt.Rows.Count; i = i + 1)
                {
                    TagsName = string.Concat(TagsName, dt.Rows[i]["Tags"].ToString(), " ");
                }
            }

            char[] trimChars = new char[] { ' ' };//去除的字符
            return TagsName.TrimEnd(trimChars);
        }
    }
}
