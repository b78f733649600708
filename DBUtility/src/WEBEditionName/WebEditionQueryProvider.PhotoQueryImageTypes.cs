using Model;
using System;
using System.Data;
using System.Linq;

namespace DBUtility.WEBEditionName
{
    internal partial class WebEditionQueryProvider:BaseWEBEditionName
    {

        public override DataTable GetPhotoQueryList(string bdate, string edate, string etypeid, string btypeid, string imagetype, string chk1, int pagesize, int page, ref int count, string DBName)
        {
            string select = "";

            // Each filter is appended only when its argument is non-empty. Embedded quotes are
            // doubled before the value goes into the literal.
            if (!string.IsNullOrEmpty(bdate))
            {
                select = string.Format(" and B.BillDate >= '{0}' ", EscapeSqlLiteral(bdate));
            }

            if (!string.IsNullOrEmpty(edate))
            {
                select = select + string.Format(" and B.BillDate <= '{0}' ", EscapeSqlLiteral(edate));
            }

            if (!string.IsNullOrEmpty(btypeid))
            {
                select = select + string.Format(" and B.TypeID ='{0}' ", EscapeSqlLiteral(btypeid));
            }
            if (!string.IsNullOrEmpty(etypeid))
            {
                select = select + string.Format(" and B.Printflag ='{0}' ", EscapeSqlLiteral(etypeid));
            }

            if (!string.IsNullOrEmpty(imagetype))
            {
                select = select + string.Format(" and I.FType ='{0}' ", EscapeSqlLiteral(imagetype));
            }

            string sch = string.Empty;
            // Only the exact string "true" selects linked content. Any other value, null included,
            // selects content without "http".
            if (chk1 == "true")
            {
                sch = "and I.Content like '%http%'";
            }
            else sch = " and I.Content not like '%http%'";
            string[] sb = new string[] { 
                "Select Top 50  I.ID,I.Content,I.BillId,B.TypeID,B.Printflag,CONVERT(varchar(100),B.BillDate,23) as BillDate,I.FTime,I.FType,T.TypeName  from Ware_Base B left join WareBigBase I on B.IdGuid=I.BillId left join WareImgType T on T.ID=I.FType  where 1=1 " , sch , "  " , select , "  " , sch , "  order by I.FTime Desc "
            };
            string sql = string.Concat(sb);
            DataSet ds = SqlHelper.ExecuteDataset(SqlHelper.getConnectionString(DBName), sql);
            // count is the row total of the Top 50 query, so it never exceeds 50 even when more
            // records match.
            count = ds.Tables[0].Rows.Count;


            // page is a row offset, not a page number: rows page+1 through page+pagesize are
            // returned. For example, page=20 and pagesize=10 give rows 21–30.
            string[] strSb = new string[]
			{
				"Select *  from (Select Id, I.Content,I.BillId,B.TypeID,B.Printflag,CONVERT(varchar(100),B.BillDate,23) as BillDate,I.FTime,I.FType,T.TypeName,ROW_NUMBER()over(order by I.FTime Desc)as row  from Ware_Base B left join WareBigBase I on B.IdGuid=I.BillId left join WareImgType T on T.ID=I.FType  where 1=1 ",
				sch, "  ", select, "  ",sch,")as a where row > ",page.ToString() ,"  and row<= ",
				(page + pagesize).ToString()
			};
            string sql2 = string.Concat(strSb);

            return SqlHelper.ExecuteDataset(SqlHelper.getConnectionString(DBName), sql2).Tables[0];
        }

        public override bool UpdateImgType(string isstop, string typeusercode, string DBName)
        {
            string sql = "Update WareImgType set isstop ='{0}' ,OperTime='{2}' where ID ='{1}'";
            sql = string.Format(sql, EscapeSqlLiteral(isstop), EscapeSqlLiteral(typeusercode), DateTime.Now.ToString("yyyy-MM-dd"));
            return SqlHelper.ExecuteSql(SqlHelper.getConnectionString(DBName), sql) > 0 ? true : false;
        }

        public override bool AddImgType(string typename, string DBName)
        {
            Guid gd = System.Guid.NewGuid();
            string guid = gd.ToString();
            string sql = "insert into WareImgType(ID,TypeName,MenuNa,isstop,OperTime) values('{0}','{1}','{2}','N','{3}')";
            object[] obj = new object[4]
			{
				guid,
				EscapeSqlLiteral(SecreHelper.Encode(typename)),
				EscapeSqlLiteral(typename),
				DateTime.Now.ToString("yyyy-MM-dd")
			};
            sql = string.Format(sql, obj);
            return SqlHelper.ExecuteSql(SqlHelper.getConnectionString(DBName), sql) > 0 ? true : false;
        }

        public override bool IsImgType(string typename, string DBName)
        {
            string sql = string.Format("select isstop,ID from  WareImgType where ID ='{0}'", EscapeSqlLiteral(typename));
            DataTable dt = SqlHelper.ExecuteDataset(SqlHelper.getConnectionString(DBName), sql).Tables[0];
            // An unknown ID yields no rows, so Rows[0] throws.
            return Convert.ToString(dt.Rows[0][0]) != "N" ? true : false;
            
        }

        public override bool UpdataTypeName(string typename, string num, string DBName)
        {
            // The rename is refused whenever IsImgType reports true for the given value.
            if (IsImgType(typename,DBName))
            {
                return false;
            }

            string sql = "Update WareImgType set TypeName ='{0}' ,OperTime='{2}' where ID ='{1}'";
            sql = string.Format(sql, EscapeSqlLiteral(typename), EscapeSqlLiteral(num), DateTime.Now.ToString("yyyy-MM-dd"));
            return SqlHelper.ExecuteSql(SqlHelper.getConnectionString(DBName), sql) > 0 ? true : false;
        }

        public override bool deleteImgData(string BillId, string typeid, string DBName)
        {
            string sql = string.Format("DELETE FROM  WareBigBase where ID ='{0}' ", EscapeSqlLiteral(BillId), EscapeSqlLiteral(typeid));
            // Script rows are deleted only when this check finds one. Both deletes then run as one
            // batch.
            if (SqlHelper.ExecuteDataset(SqlHelper.getConnectionString(DBName), "select KeyID from Data_KNScript where KeyID ='" + EscapeSqlLiteral(BillId) + "' ").Tables[0].Rows.Count > 0)
            {
                sql = sql + " delete from Data_KNScript where KeyID ='" + EscapeSqlLiteral(BillId) + "' ";
            }
            return SqlHelper.ExecuteSql(SqlHelper.getConnectionString(DBName), sql) > 0 ? true : false;
        }
        public override DataTable GetAllRegisterInfo(string virtualname, string DbName)
        {
            string strWhere = "";
            if (!string.IsNullOrEmpty(virtualname))
            {
                strWhere = string.Format(" and Applicant='{0}' ", EscapeSqlLiteral(virtualname));
            }
            else
            {
                // An empty or null name does not mean all applicants. It matches only rows whose
                // Applicant is blank or null.
                strWhere = " and (Applicant='' or Applicant is null)";
            }
            // The cutoff is the start of the day three months before today, because style 120 cut
            // to ten characters keeps only the date. At most 36 rows come back, newest first.
            string sql = string.Format(@"select top 36 * from base_weixindata where IdEntryTime >=(select convert(varchar(10),dateadd(month,-3,getdate()),120)) 
                                         {0} and CharIndex('当前未登记',CharacterStation)>0 order by IdEntryTime desc", strWhere);

            return SqlHelper.ExecuteDataset(SqlHelper.getConnectionString(DbName), sql).Tables[0];
        }

#if false // repeat of WebEditionQueryProvider.AutoCheckInAndConfig.cs (EscapeSqlLiteral): the copy there is built
        /// <summary>
        /// Null passes through unchanged. Each ' becomes '', so it's becomes it''s.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}
