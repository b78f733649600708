/*
 * Builds stored-procedure SQL that updates a registration record and edits promotion bill lines:
 * prices, quantities, and rows for several promotion types. It runs that SQL on the connection
 * picked by name from DBClass.dicMapEdition. Updatep first reads a row from a table whose name
 * comes from DBClass.CompanyTables, then writes its call text by hand, doubling quotes through
 * EscapeSqlValue. The other methods pass positional argument arrays to
 * DBHelpSQLString.CreateProcedureSql. Each method returns true only when Execute reports more than
 * zero affected rows, and no state is kept between calls.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 数据访问抽象基础类
    /// </summary>
    public abstract partial class BaseWEBEditionName
    {
        /// <summary>
        /// Returns false when no row matches uniqueid. If the first matching id is above 8000 it
        /// returns true without running anything. Otherwise it runs Pos_Updatep and returns true
        /// only if rows were affected. For example, id 8001 gives true with nothing executed, while
        /// id 12 runs the procedure.
        /// </summary>
        public bool Updatep(string type, string uniqueid, string pcid, string Cusercode, string Company, string Sheng, string Shi, string Person, string Tel, string Usercount, string PayFor, string banben, string virualname, string DbName)
        {
            string appDB = "";
            // A non-empty virtual name is passed with "Base" when resolving the table name;
            // otherwise the name is resolved from the "appWEB" prefix alone.
            if (string.IsNullOrEmpty(virualname) == false)
            {
                appDB = DBClass.CompanyTables.GetReplaceTablename("appWEB" + DBClass.virtual_MaxAssemblyMinute, virualname, "Base");
            }
            else
            {
                appDB = DBClass.CompanyTables.GetReplaceTablename("appWEB" + DBClass.virtual_MaxAssemblyMinute);
                appDB = string.Format("{0}", appDB);
            }
            StringBuilder strSql = new StringBuilder();
            bool result = false;
            // Doubling quotes keeps a value such as O'Neil inside the literal as O''Neil.
            string strQuery = string.Format("select id from {0} where Uniqueid = '{1}' ", appDB, EscapeSqlValue(uniqueid));
            // Only the first result set is read.
            DataTable dt = DBClass.dicMapEdition[DbName].Query(strQuery).Tables[0];
            if (dt.Rows.Count > 0)
            {
                // Only the first column of the first row is checked, and int.Parse throws if that
                // value is not integer text.
                if (int.Parse(dt.Rows[0][0].ToString()) > 8000)
                {
                    result = true;
                }
                else
                {
                    // The thirteen values must stay in the procedure's parameter order. Each is
                    // wrapped in single quotes, and a null argument becomes '' because
                    // string.Concat treats null elements as empty.
                    strSql.Append(string.Concat(new string[] {
                        "exec Pos_Updatep '",
                        EscapeSqlValue(type),
                        "','",
                        EscapeSqlValue(uniqueid),
                        "','",
                        EscapeSqlValue(pcid),
                        "','",
                        EscapeSqlValue(Cusercode),
                        "','",
                        EscapeSqlValue(Company),
                        "','",
                        EscapeSqlValue(Sheng),
                        "','",
                        EscapeSqlValue(Shi),
                        "','",
                        EscapeSqlValue(Person),
                        "','",
                        EscapeSqlValue(Tel),
                        "','",
                        EscapeSqlValue(Usercount),
                        "','",
                        EscapeSqlValue(PayFor),
                        "','",
                        EscapeSqlValue(banben),
                        "','",
                        EscapeSqlValue(virualname),
                        "'"
                    }));
                    result = DBClass.dicMapEdition[DbName].Execute(strSql.ToString()) > 0 ? true : false;
                }
            }
            return result;
        }

        /// <summary>
        /// Every single quote is doubled; null is returned unchanged.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// DBName only selects the connection and is not sent to Pos_UpdatePrice. The array order
        /// price, bill number, bill type, user id is the positional parameter order.
        /// </summary>
        public bool SetPrices(string price, string billNumberID, string DBName , string billType, string TypeUseruuID)
        {
            string strSql = "Pos_UpdatePrice";
            
            object[] arr = new object[] {
                        price,
                        billNumberID,
                        billType,
                        TypeUseruuID
            };
            string str = "";
            str = DBHelpSQLString.CreateProcedureSql(strSql, arr);
            return DBClass.dicMapEdition[DBName].Execute(str)> 0;
        }

        /// <summary>
        /// The key is passed first, then bill number, bill type and user id, the same order used by
        /// the other delete methods in this class.
        /// </summary>
        public bool DelPromoPtypeByID(string typeid, string billNumberID, string DBName, string billType, string TypeUseruuID)
        {
            string strSql = "Pos_DelPromoPtype";
            object[] arr = new object[] {
                typeid,
                billNumberID,
                billType,
                TypeUseruuID
            };
            string str = "";
            str = DBHelpSQLString.CreateProcedureSql(strSql, arr);
            return DBClass.dicMapEdition[DBName].Execute(str) > 0;
        }

        /// <summary>
        /// Builds one batch holding up to two Pos_SetPromoptype calls, one per field whose value is
        /// non-empty, so both edits go in a single Execute call. When both values are empty the
        /// batch string stays empty.
        /// </summary>
        public bool SetPromoptype(string typeid, string fieldValue, string fieldName, string fieldValue2, string fieldName2,string billNumberID ,string DBName, string billType, string TypeUseruuID)
        {
            string str = "";
            if (string.IsNullOrEmpty(fieldValue) == false)
            {
                str += DBHelpSQLString.CreateProcedureSql("Pos_SetPromoptype", new object[] {
                            typeid,
                            fieldName,
                            fieldValue,
                            billNumberID,
                            billType,
                            TypeUseruuID
                });
            }
            // The second call reuses the same typeid, bill number, bill type and user id, changing
            // only the field name and value.
            if (string.IsNullOrEmpty(fieldValue2) == false)
            {
                str += DBHelpSQLString.CreateProcedureSql("Pos_SetPromoptype", new object[] {
                            typeid,
                            fieldName2,
                            fieldValue2,
                            billNumberID,
                            billType,
                            TypeUseruuID
                });
            }
            
            return DBClass.dicMapEdition[DBName].Execute(str) > 0;
        }

        /// <summary>
        /// Same shape as DelPromoPtypeByID; only the procedure name differs.
        /// </summary>
        public bool DelPromoStockByID(string typeid, string billNumberID, string DBName, string billType, string TypeUseruuID)
        {
            
            string strSql = "Pos_DelPromoStock";
            object[] arr = new object[] {
                typeid,
                billNumberID,
                billType,
                TypeUseruuID
            };
            string str = "";
            str = DBHelpSQLString.CreateProcedureSql(strSql, arr);
            return DBClass.dicMapEdition[DBName].Execute(str) > 0;
        }

        /// <summary>
        /// The customer key btypeid fills the first argument slot.
        /// </summary>
        public bool DelPromoBtypeByID(string btypeid, string billnumberId, string DBName, string billType, string TypeUseruuID)
        {
            
            string strSql = "Pos_DelPromoBtype";
            object[] arr = new object[] {
                        btypeid,
                        billnumberId,
                        billType,
                        TypeUseruuID
            };
            string str = "";
            str = DBHelpSQLString.CreateProcedureSql(strSql, arr);
            return DBClass.dicMapEdition[DBName].Execute(str) > 0 ? true : false;
        }

        public bool DelPromoEtype(string typeid,string billNumberID ,string DBName, string billType, string TypeUseruuID)
        {
            
            string strSql = "Pos_DelPromoetype";            
            // Same four-argument order as the other delete calls.
            object[] arr = new object[] { typeid, billNumberID, billType, TypeUseruuID };            
            string str = "";
            str = DBHelpSQLString.CreateProcedureSql(strSql, arr);
            return DBClass.dicMapEdition[DBName].Execute(str) > 0;
        }

        /// <summary>
        /// Only the quantity and user id are passed; no bill number or bill type is included.
        /// </summary>
        public bool SetQty(string qty, string DBName, string TypeUseruuID)
        {
            string str = DBHelpSQLString.CreateProcedureSql("Pos_UserQty", new object[] {
                qty,
                TypeUseruuID
            });
            return DBClass.dicMapEdition[DBName].Execute(str) > 0;
        }


        /// <summary>
        /// Unlike SetPromoptype, the first call is added even when fieldValue is empty, and no bill
        /// number is passed. The second call is added only when fieldValue2 is non-empty.
        /// </summary>
        public bool SetPromoptype_List(string typeid, string fieldValue, string fieldName, string fieldValue2, string fieldName2, string DBName, string billType, string TypeUseruuID)
        {
            
            string strSql = "Pos_SetPromoptype_List";
            object[] arr = new object[] {
                        typeid,
                        fieldName,
                        fieldValue,
                        billType ,
                        TypeUseruuID
            };
            string str = "";
            // The first call is appended to an empty string, so str then holds exactly one call
            // before the optional second one.
            str += DBHelpSQLString.CreateProcedureSql(strSql, arr);
            if (string.IsNullOrEmpty(fieldValue2) == false)
            {
                str += DBHelpSQLString.CreateProcedureSql(strSql, new object[] {
                            typeid,
                            fieldName2,
                            fieldValue2,
                            billType,
                            TypeUseruuID
                });
            }
           
            return DBClass.dicMapEdition[DBName].Execute(str) > 0;
        }
        /// <summary>
        /// Same argument order as DelPromoPtypeByID, but it targets the list procedure
        /// Pos_DelPromoPtype_List.
        /// </summary>
        public bool delPromoPtype_List(string typeid, string billnumberid, string DBName, string billType, string TypeUseruuID)
        {
            
            string strSql = "Pos_DelPromoPtype_List";
            object[] arr = new object[] {
                typeid,
                billnumberid, 
                billType,
                TypeUseruuID
            };
            string str = "";
            str = DBHelpSQLString.CreateProcedureSql(strSql, arr);
            return DBClass.dicMapEdition[DBName].Execute(str) > 0;
        }

    }
}
