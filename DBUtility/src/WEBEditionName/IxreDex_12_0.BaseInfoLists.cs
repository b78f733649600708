/*
 * Returns one page of supplier, employee or stock rows, and the total row count through the ref
 * parameter. Each method builds a WHERE fragment from the blocking flag and an optional keyword,
 * numbers matching rows by BillNo with ROW_NUMBER, and asks the dialect's TOP helper for the rows
 * whose number is past (page - 1) * rows. The page goes through GetDataTable.convert before it is
 * returned. Total comes from a separate unpaged query run with the same fragment and parameter
 * array, and is counted in memory with DataTable.Compute.
 */
using System;
using System.Linq;
using static Model.Belrator_Select_Model;
using System.Data.SqlClient;
using System.Data;

namespace DBUtility.WEBEditionName
{
    public partial class IxreDex_12_0 : BaseWEBEditionName
    {
        /// <summary>
        /// 分页获取供应商列表
        /// </summary>
        /// <param name="data"></param>
        /// <param name="Total"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetBtypeList(BtypeListModel data, ref int Total, string DBName)
        {
            SqlParameter[] parameter = null;
            string queryWhere = "";
            queryWhere = " and t.BType=1201010"; //获取供应商

            // Only the string "0" selects enabled suppliers, where a null DisEnabled counts as 0;
            // any other value, null included, selects only disabled ones.
            if (data.blocking == "0")
            {
                queryWhere += " and isnull(t.DisEnabled,0)=0 ";
            }
            else
            {
                queryWhere += " and isnull(t.DisEnabled,0)=1 ";
            }
            // With a keyword the array has two slots, and the value is bound in slot 1; without
            // one an empty array lets the query run with no parameters.
            if (!string.IsNullOrWhiteSpace(data.keyWord))
            {
                //模糊查询
                parameter = new SqlParameter[2];
                // FullName and ShortName share one pattern, and ESCAPE '/' makes a '/' in the
                // pattern take the next character literally.
                queryWhere += " and (t.FullName like @wl ESCAPE '/' or t.ShortName like @wl ESCAPE '/')";
                // The keyword is wrapped in % on both sides for a contains match, then passed
                // through setSqlCmdData with the current dialect before binding.
                parameter[1] = new SqlParameter("WL", SQLHandle.setSqlCmdData((Dialect.SqlDialect)sqldialect, @"%" + data.keyWord + @"%"));
            }
            else
            {
                parameter = new SqlParameter[0];
            }
            // This unpaged run of the same filter exists only to count rows for Total; its rows
            // are not returned.
            var tb = SQLHandle.ExecuteDataTable(CommandType.Text, "select ROW_NUMBER() OVER(order by t.BillNo) as rownumber,ISNULL(c.TypeName,'') as TypeName,t.* from BType t left join CreditRank c on t.RankID=c.ICID where 1=1 " + queryWhere, parameter);

            DataTable dsTable = tb;
            //获取总条数
            Total = Convert.ToInt32((dsTable.Compute("COUNT(BillNo)", "true")));

            // Pages are 1-based: page 1 gives 0, so the condition below is rownumber > 0 and no
            // rows are skipped.
            int currpage = data.page - 1;
            // For rows = 20 and page = 3 the condition passed to TOP is "rownumber > 40", skipping
            // the first 40 suppliers in BillNo order, with rownumber ascending as the order.
            string sql_query= @"
            select " + sqldialect.TOP(data.rows, new string[] { "rownumber > " + data.rows * currpage }, "t.rownumber asc") + @" from (
                     select ROW_NUMBER() OVER(order by t.BillNo) as rownumber,ISNULL(c.TypeName,'') as TypeName,t.* from BType t left join CreditRank c on t.RankID=c.ICID where 1=1" + queryWhere + @"
                 ) t 
                 left join ClassType ct on t.ClassTypeID=ct.ICID ";
            // The same parameter array is bound again, so the page and the count see the same
            // keyword.
            DataTable queryTb = SQLHandle.ExecuteDataTable(CommandType.Text, sql_query, parameter);
            // Only the converted table is returned; the raw query result is dropped.
            DataTable reslt= GetDataTable.convert(queryTb);
            return reslt;
        }
        /// <summary>
        /// 分页获取职员列表
        /// </summary>
        /// <param name="data"></param>
        /// <param name="Total"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetEmployeeList(EmployeeListModel data, ref int Total, string DBName)
        {
            // The leading space matters because this text is appended directly after "WHERE",
            // which has no trailing space.
            string queryWhere = " 1=1";
            // Unlike the supplier list, any value other than "0" adds no filter at all, so
            // stopped, unnamed and other-grade employees are all included.
            if (data.blocking == "0")
            {
                 queryWhere += @"
                    and [IsStop]=0
                    and [BillNo]<>''
                    and [Name]<>''
                    and [Grade]=1201010";
            }
            SqlParameter[] parameter = null;
            if (!string.IsNullOrWhiteSpace(data.keyWord))
            {
                //模糊查询
                parameter = new SqlParameter[2];
                // Matches the keyword against the employee code or name with the same escaped
                // contains pattern used for suppliers.
                queryWhere += " and ([BillNo] like @wl ESCAPE '/' or [Name] like @wl ESCAPE '/')";
                parameter[1] = new SqlParameter("WL", SQLHandle.setSqlCmdData((Dialect.SqlDialect)sqldialect, @"%" + data.keyWord + @"%"));
            }
            else
            {
                parameter = new SqlParameter[0];
            }
            // Here TOP gets no ordering argument, only the row-number condition; the btype_
            // columns repeat ICID, BillNo and Name under prefixed names.
            string sql_query= @"
            SELECT 
            " + sqldialect.TOP(data.rows, new string[] {@"[rownumber]
            >
            " + data.rows * (data.page - 1) }) + @"
            *
            FROM
            (
            SELECT
             ROW_NUMBER() OVER(ORDER BY
            [BillNo]) as rownumber,
            [ICID],
            [BillNo],
            [Name]
            ,ICID as btype_Icid
            ,BillNo as btype_BillNo
            ,Name as btype_Name
            FROM
            [Employee]
            WHERE" + queryWhere + @"
            ) AS T
            ";
            // The page is fetched before the count, so Total is set only after this query
            // succeeds.
            DataTable tb = SQLHandle.ExecuteDataTable(CommandType.Text, sql_query, parameter);

            DataTable queryTb = GetDataTable.convert(tb);
            
            
            //计算总条数（不使用分页的sql）
            string queryTb_Total = "SELECT [ICID] FROM [Employee] WHERE" + queryWhere;
            // Counts by running the unpaged filter and tallying ICID in memory, reusing the same
            // parameters.
            DataTable tb_Total = SQLHandle.ExecuteDataTable(CommandType.Text, queryTb_Total, parameter);
            //获取总条数
            Total = Convert.ToInt32((tb_Total.Compute("COUNT(ICID)", "true")));
            return queryTb;
        }
        /// <summary>
        /// 分页获取仓库列表
        /// </summary>
        /// <param name="data"></param>
        /// <param name="Total"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetStockList(StockListModel data, ref int Total, string DBName)
        {
            string queryWhere = " 1=1";
            // With "0", stock rows also need a null or 0 [use] value, besides a code, a name and
            // the grade filter.
            if (data.blocking == "0")
            {
                queryWhere += @" 
                and t.[BillNo]<>''
                and t.[Name]<>''
                and t.[Grade]=1201010
                and isnull(t.[use],0)=0";
            }
            SqlParameter[] parameter = null;
            if (!string.IsNullOrWhiteSpace(data.keyWord))
            {
                //模糊查询
                parameter = new SqlParameter[2];
                // Columns are qualified with alias t because the inner query reads from [Stock] t.
                queryWhere += " and (t.[BillNo] like @wl ESCAPE '/' or t.[Name] like @wl ESCAPE '/')";
                parameter[1] = new SqlParameter("WL", SQLHandle.setSqlCmdData((Dialect.SqlDialect)sqldialect, @"%" + data.keyWord + @"%"));
            }
            else
            {
                parameter = new SqlParameter[0];
            }
            // The Stock_ columns repeat stored values under prefixed names and fill the rest with
            // literals: null, 0, or the text '0' from cast(ISNULL(0,0) as nvarchar(50)). The
            // result therefore carries the full Stock_ column set however the table is filled.
            string sql_query= @"
            SELECT 
            " + sqldialect.TOP(data.rows, new string[] {@"[rownumber]
            >
            " + data.rows * (data.page - 1) }) + @"
            *
            FROM
            (
            SELECT
             ROW_NUMBER() OVER(ORDER BY
            t.BillNo) as rownumber,
            t.[ICID],
            t.[BillNo],
            t.[Grade],
            t.[Name],
            t.[FullName],
            t.[CetNum],
            t.[WArea],
            t.[Position],
            t.[FillDate],
            t.[use],
            t.[PersonCharge],
            t.[Warehouse],
            t.[Blank],
            t.[WarePlaceNote],
            t.[Note],
            t.[Mode],
            t.[Length],
            t.[Width],
            t.[Height],
            t.[Lock],
            t.[Mode1Length],
            t.[Mode1Height],
            t.[Mode1Width],
            t.[Mode2Length],
            t.[Mode2Height],
            t.[Mode2Width],
            t.[Translate],
            t.[Distributable],
            ICID as Stock_Icid
            ,BillNo as Stock_BillNo
            ,KFieldName as Stock_KFieldName
            ,Name as Stock_Name
            ,FullName as Stock_FullName
            ,CetNum as Stock_CetNum
            ,null as Stock_PriceMethod
            ,WArea as Stock_WArea
            ,Position as Stock_Position
            ,FillDate as Stock_FillDate
            ,[use] as Stock_use
            ,ClassTypeID as Stock_ClassTypeID
            ,PersonCharge as Stock_PersonCharge
            ,Warehouse as Stock_Warehouse
            ,Blank as Stock_Blank
            ,Available as Stock_Available
            ,IsSpecial as Stock_IsSpecial
            ,WarePlaceNote as Stock_WarePlaceNote
            ,CustomerID as Stock_CustomerID
            ,Note as Stock_Note
            ,Ptype1ID as Stock_Ptype1ID
            ,Ptype2ID as Stock_Ptype2ID
            ,Ptype3ID as Stock_Ptype3ID
            ,Ptype4ID as Stock_Ptype4ID
            ,Ptype5ID as Stock_Ptype5ID
            ,Ptype6ID as Stock_Ptype6ID
            ,Ptype7ID as Stock_Ptype7ID
            ,Ptype8ID as Stock_Ptype8ID
            ,CreateUserID as Stock_CreateUserID
            ,CreateTime as Stock_CreateTime
            ,ModifyUserID as Stock_ModifyUserID
            ,ModifyTime as Stock_ModifyTime
            ,Mode as Stock_Mode
            ,Length as Stock_Length
            ,Width as Stock_Width
            ,Height as Stock_Height
            ,Lock as Stock_Lock
            ,Mode1Length as Stock_Mode1Length
            ,Mode1Height as Stock_Mode1Height
            ,Mode1Width as Stock_Mode1Width
            ,Mode2Length as Stock_Mode2Length
            ,Mode2Height as Stock_Mode2Height
            ,Mode2Width as Stock_Mode2Width
            ,Translate as Stock_Translate
            ,Distributable as Stock_Distributable
            ,0 as Stock_Status
            ,null as Stock_CustomizeStatus
            ,ValueStatus as Stock_ValueStatus
            ,0 as Stock_Deceleration
            ,0 as Stock_SalesControl
            ,cast(ISNULL(0,0) as nvarchar(50)) as Stock_SalesControlMethod
            ,null as Stock_PriorityRounding
            ,null as Stock_PriorityRoundingTime
            ,null as Stock_WarehouseOut
            ,null as Stock_WarehouseIn
            ,WarnTime as Stock_WarnTime
            ,0 Stock_IsWarning
            ,0 as Stock_FixedDay
            ,null as Stock_SendWarningRemind

            FROM
            [Stock] t
            WHERE" + queryWhere + @" 
            ) AS T
            ";
            // As with employees, the page query runs first, then the count query, both using the
            // same parameter array.
            DataTable tb = SQLHandle.ExecuteDataTable(CommandType.Text, sql_query, parameter);

            DataTable queryTb = GetDataTable.convert(tb);
            
            //计算总条数（不使用分页的sql）
            string queryTb_Total = "SELECT t.[ICID] FROM [Stock] t WHERE" + queryWhere;
            // The count query reuses the t alias so the t-qualified filter text still resolves.
            DataTable tb_Total = SQLHandle.ExecuteDataTable(CommandType.Text, queryTb_Total, parameter);
            //获取总条数
            Total = Convert.ToInt32((tb_Total.Compute("COUNT(ICID)", "true")));
            return queryTb;
        }
    }
}
