/*
 * Reads and writes phone serial numbers, their user bindings, the retypeuser mapping and install
 * records by building SQL text for the named database and running it through DBBase. Each
 * caller-supplied string is passed through EscapeSqlLiteral before it is placed inside a quoted
 * SQL literal. The only exception is the rights update, which passes its values as parameters to a
 * stored procedure. Boolean results come from affected-row counts or from count queries being
 * above zero.
 */
using System;
using System.Data;
using System.Text;

namespace DBUtility.WEBEditionName
{
    public abstract partial class BaseWEBEditionName
    {
        /// <summary>
        /// Doubles every single quote so the value can sit inside a '...' literal, e.g. O'Brien
        /// becomes O''Brien; null stays null.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 更新用户数据表
        /// </summary>
        public bool saveretypeuserdata(string DBName, string Sysid, string SendID, string UserSysID)
        {
            Sysid = EscapeSqlLiteral(Sysid);
            SendID = EscapeSqlLiteral(SendID);
            UserSysID = EscapeSqlLiteral(UserSysID);
            StringBuilder strSql = new StringBuilder();
            // Append returns the same builder, so StrBSql, StrESql and StrCSql all refer to
            // strSql, and the pieces accumulate in call order.
            StringBuilder StrBSql = strSql.Append("MERGE dbo.retypeuser  AS TARGET ");
            StringBuilder StrESql = StrBSql.Append("USING (VALUES  ('" + UserSysID + "'," + "'" + SendID + "','" + Sysid + "'))  AS SORCE(UserSysID,SendID,Sysid) ");
            StringBuilder StrCSql = StrESql;
            // Rows match on UserSysID and SendID together; a match rewrites all three columns, so
            // only Sysid can actually change, and no match inserts a new row.
            string[] AppendString =  { @" ON (TARGET.UserSysID  = SORCE.UserSysID AND TARGET.SendID = SORCE.SendID)", "  ", @" WHEN MATCHED THEN
    UPDATE
    SET 
    UserSysID='",UserSysID,@"', 
    SendID='",SendID,@"', 
    Sysid='",Sysid,"'", "  ", @" WHEN NOT MATCHED THEN
    INSERT (UserSysID, SendID, Sysid)
    VALUES ('", UserSysID, "', '", SendID, "', '", Sysid ,"')", "  ", @";"};

            StringBuilder strSqlBases = strSql.Append(string.Concat(AppendString));
            CommandInfo cmd = new CommandInfo(strSql.ToString());
            int temp =DBBase.ExecuteNonQuery(DBName, cmd);
            // True when the MERGE touched at least one row, either by update or by insert.
            if (temp > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// (1.2.1.3.1)删除用户数据
        /// </summary>
        public bool deleteretypeuserdata(string DBName, string wxuserid)
        {
            wxuserid = EscapeSqlLiteral(wxuserid);
            StringBuilder strSql = new StringBuilder();
            // Removes every row whose UserSysID equals the given id; false when none matched.
            StringBuilder StrBSql = strSql.Append("delete from retypeuser where UserSysID='" + wxuserid + "'");
            CommandInfo cmd = new CommandInfo(strSql.ToString());
            int temp = DBBase.ExecuteNonQuery(DBName, cmd);
            if (temp > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// (1.2.1.2.2)判断机器对象是否为唯一单元（是否存在出库信息）
        /// </summary>
        public bool VerificationUnit(string DBName, string billNumberId, string billType, string TypeUseruuID)
        {
            billNumberId = EscapeSqlLiteral(billNumberId);
            billType = EscapeSqlLiteral(billType);
            TypeUseruuID = EscapeSqlLiteral(TypeUseruuID);
            // Counts install records that match all three values at once; any count above zero
            // means the record exists.
            string sql = string.Format(@"select count(*) from {0} where billNumberId='{1}' and Dtype='{2}' and TypeUseruuID='{3}' ",
                "dbo.Install_Info", billNumberId, billType, TypeUseruuID);

            return (int)DBBase.ExecuteScalar(DBName, sql) > 0;
        }

        /// <summary>
        /// (1.2.1.2.2)查询商品根据机器型号和单位
        /// </summary>
        public DataTable GetBelrator_PtypeUnitsId(string DBName, string ptypeid, string unitsid)
        {
            ptypeid = EscapeSqlLiteral(ptypeid);
            unitsid = EscapeSqlLiteral(unitsid);
            // Because the WHERE clause also filters on Belrator_Unit.uuid, a product row is
            // returned only when its unit is the given unitsid.
            string sql = string.Format("select Belrator_Ptype.PName,Belrator_Ptype.Pnumber,Belrator_Unit.Pname as PUName " +
                "from Belrator_Ptype left join Belrator_Unit on Belrator_Ptype.unitsid = Belrator_Unit.uuid where Belrator_Ptype.uuid = '{0}' and Belrator_Unit.uuid='{1}'"
                                                                                , ptypeid, unitsid);
            return DBBase.ExecuteTable(DBName, sql, CommandType.Text);
        }

        /// <summary>
        /// (1.2.1.2.2)查询串号编码
        /// </summary>
        public DataTable GetPhoneSerialNNumber(string DBName, string where)
        {
            where = EscapeSqlLiteral(where);
            string searchString = "";
            // Builds the search only for a non-empty term, which is matched as a substring of any
            // of four columns.
            if ((string.IsNullOrEmpty(where) ? 1 : 0) == 0)
            {
                // The ORDER BY removes the SJ prefix and converts Coding to INT so codes sort
                // numerically, e.g. SJ12 becomes 12 and sorts after SJ9.
                string[] strSql =  {
     @"select distinct Pnumber from PhoneSerialNumber where Pnumber like '%", where, "%' or Pname like '%", where, "%' or OrganName like '%", where, "%' or Coding like '%", where, @"%' ORDER BY OrganName, CONVERT(INT,REPLACE(REPLACE(Coding,'SJ',''),'SSJ',''))"};
                searchString = string.Concat(strSql);
            }
            else
            {
                searchString = "";
            }
            // Wraps the search as a derived table named T.
            string sql = string.Format("SELECT * FROM ({0}) T", searchString);
            return DBBase.ExecuteTable(DBName, sql, CommandType.Text);
        }

        /// <summary>
        /// (1.2.1.2.2)查询串号编码
        /// </summary>
        public DataTable GetPhoneSerialNumber(string search, int page, int pageSize, ref int total, string DBName)
        {
            search = EscapeSqlLiteral(search);
            string searchString = "";
            if ((string.IsNullOrEmpty(search) ? 1 : 0) == 0)
            {
                // The fragment ends in "and " so that it can sit directly before the deleted
                // filter in both queries.
                searchString += string.Format("OrganName like '%{0}%' and ", search);
            }
            // The total counts only rows found inside the first 1000 rows of PhoneSerialNumber,
            // and it is written to the ref parameter before the page is read.
            string sqlCount = "select count(1) FROM (select Top 1000 PhoneSerialNumber.* FROM PhoneSerialNumber )as T where " + searchString + " deleted =0";
            total = (int)DBBase.ExecuteScalar(DBName, sqlCount);

            // Rows are numbered by DEFUserCode before filtering. For example, page 3 with pageSize
            // 20 gives BETWEEN 40+1 AND 20+40, which is rows 41 to 60.
            string sql = string.Format(@"SELECT * FROM (SELECT ROW_NUMBER() OVER(ORDER BY DEFUserCode) AS RowNum, 
										PhoneSerialNumber.*,Belrator_Unit.Pname  AS PUName FROM PhoneSerialNumber 
										LEFT JOIN Belrator_Ptype ON PhoneSerialNumber.PTypeId = Belrator_Ptype.uuid 
										left join Belrator_Unit on Belrator_Ptype.unitsid = Belrator_Unit.uuid )as T where " + searchString + @" deleted =0 
										AND RowNum BETWEEN {1}+1 AND {0}+{1} ORDER BY deleted", pageSize, (page - 1) * pageSize);
            return DBBase.ExecuteTable(DBName, sql, CommandType.Text);
        }

        /// <summary>
        /// (1.2.1.2.2)判断手机串号是否已存在
        /// </summary>
        public bool BinOrRelPhoneImie(string DBName, string IMIE, string deleted)
        {
            IMIE = EscapeSqlLiteral(IMIE);
            deleted = EscapeSqlLiteral(deleted);
            // Matches both the given deleted flag and the IMIE; any matching row makes the result
            // true.
            string[] sqlList =  { "select count(*) from ", "", " where deleted ='", deleted, "' and IMIE ='", IMIE, "'" };

            string sql = string.Concat(sqlList);
            return (int)DBBase.ExecuteScalar(DBName, sql) > 0;
        }

        /// <summary>
        /// (1.2.1.2.2)删除手机串号
        /// </summary>
        public bool DelPhoneIMIE(string DBName, string IMIE)
        {
            IMIE = EscapeSqlLiteral(IMIE);
            // Deletes the IMIE only from rows whose deleted flag is '0'.
            string sql = string.Format(@"delete from {0}  where  IMIE='{1}' and deleted ='{2}'", "PhoneSerialNumber",
                IMIE, "0");
            return DBBase.ExecuteNonQuery(DBName, new CommandInfo(sql)) > 0;

        }

        /// <summary>
        /// (1.2.1.3.3)绑定串号
        /// </summary>
        public string UserBindPhone(string DBName, string IMIE, string LoginID)
        {
            try
            {
                IMIE = EscapeSqlLiteral(IMIE);
                LoginID = EscapeSqlLiteral(LoginID);
                string sqlBinding = string.Format(@"select BindingType from dbo.[User]  where LoginID='{0}' ", LoginID);
                // The user's BindingType decides the binding. If the user is missing or the value
                // is empty, the phone is left unchanged.
                string dbBinding = StringHelper.NullToString(DBBase.ExecuteScalar(DBName, sqlBinding));
                if (dbBinding.IsNullOrEmpty())
                {
                    return "error";//类型不对绑定失败！
                }
                else
                {
                    // dbBinding comes back from the database but is escaped again, because it is
                    // placed inside a literal just like the user's input.
                    string sql = string.Format(@"update dbo.PhoneSerialNumber  set Person='{0}' ,BindingType='{1}' where IMIE='{2}'", LoginID, EscapeSqlLiteral(dbBinding),
                        IMIE);
                    // On success the caller receives the binding type that was written, not a
                    // flag.
                    return DBBase.ExecuteNonQuery(DBName, new CommandInfo(sql)) > 0 ? dbBinding : "error";
                }
            }
            catch (Exception ex)
            {
                // Any exception from either query is reported as the same "error" string as a
                // failed binding.
                return "error";
            }
        }

        //更新提交权限表
        public int UpdateRALMEVELRights(string DBName, string RightMode, string UserId, string Id, string Rstate)
        {
            // These values go to the procedure as parameters rather than being spliced into SQL
            // text, so they are not escaped.
            IDataParameter[] parameters = 
            {
                DBBase.BuildParameter("@RightMode",RightMode) ,
                DBBase.BuildParameter("@UserId",UserId) ,
                DBBase.BuildParameter("@Id",Id) ,
                DBBase.BuildParameter("@Rstate",Rstate) };
            // The procedure's boolean result is mapped to 1 on success and -1 otherwise.
            if (DBBase.RunProc(DBName, "sp_UpdateRALMEVELRights", parameters))
                return 1;
            else return -1;
            
        }

    }
}
