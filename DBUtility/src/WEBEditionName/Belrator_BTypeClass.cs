/*
 * Reads, pages, adds, edits and soft-deletes rows of the Woollen_PMK_BasicType category tree in
 * the SQL Server database chosen by name through GlobalVars.WeaveDBCon. Every method builds its
 * SQL text by formatting or concatenating values, each passed through SqlText first, and runs it
 * through DbHelperSQLP. Rows form a tree through ParentTypeID, and a child's TypeID begins with
 * its parent's TypeID. Paged readers return one DataTable page, and their matching count methods
 * give the total for the same filter.
 */
using System;
using System.Data;

namespace DBUtility.WEBEditionName
{
    public class Belrator_BTypeClass
    {
        public Belrator_BTypeClass()
        {
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a '...' SQL literal; null stays null,
        /// which string.Format then renders as empty text.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns one page of a parent's children ordered by DisplayView and writes the total
        /// child count into count. For example, pagesize 10 and page 3 give rowNum between 21 and
        /// 30.
        /// </summary>
        public DataTable GetBTypeClass(string dBName, int pagesize, int page, string parID, ref int count)
        {
            string text = string.Format("select * from (Select row_number() over (order by DisplayView ASC) as rowNum,* from [Woollen_PMK_BasicType] where  [ParentTypeID]='{0}') as t where rowNum between ({1}*{2}-{1}+1) and {1}*{2}", SqlText(parID), pagesize, page);
            string text2 = "Select count(*) from [Woollen_PMK_BasicType] where  [ParentTypeID]='" + SqlText(parID) + "'";
            count = (int)DbHelperSQLP.GetSingleAfterReopen(GlobalVars.WeaveDBCon(dBName), text2);
            return DbHelperSQLP.Query(GlobalVars.WeaveDBCon(dBName), text).Tables[0];
        }

        /// <summary>
        /// Returns 0022 without inserting when the duplicate check finds a match; otherwise it
        /// inserts one row and returns 1406567 when a row was written or 1406574 when none was.
        /// </summary>
        public string AddBtypeClasss(string dBName, string parentTypeID, string fullName, string userCode, string comment, string typeimg)
        {
            string cmdText = "select count(*) from Woollen_PMK_BasicType where FullName='" + SqlText(userCode) + "'";
            if ((int)DbHelperSQLP.GetSingleAfterReopen(GlobalVars.WeaveDBCon(dBName), cmdText) > 0)
            {
                return "0022";
            }
            else
            {
                string text = "0001";
                string text2 = "select top 1 SortCode from [Woollen_PMK_BasicType] where [ParentTypeID]='" + SqlText(parentTypeID) + "' order by SortCode desc";
                // Takes the highest sibling SortCode as a number and adds one; for parent 0001
                // whose top SortCode is 00010003 this gives 10004.
                int num = Convert.ToInt32(DbHelperSQLP.GetSingleAfterReopen(GlobalVars.WeaveDBCon(dBName), text2)) + 1;
                text = text + num.ToString();
                // Keeps only the last four digits and puts the parent ID in front, so 000110004
                // becomes 0004 and the new TypeID is 00010004; parent 0 gets no prefix.
                text = ("0".Equals(parentTypeID) ? "" : parentTypeID) + text.Substring(text.Length - 4);
                string spellCode = GetSpellCode(fullName);
                // The current sibling count becomes the new row's DisplayView, placing it after
                // the existing siblings.
                string num2 = DbHelperSQLP.GetSingleAfterReopen(GlobalVars.WeaveDBCon(dBName), "select count(*) from [Woollen_PMK_BasicType] where [ParentTypeID]='" + SqlText(parentTypeID) + "'").ToString();
                // TypeID is also written as SortCode ({0} twice), which is what the next insert
                // under the same parent reads back as its highest value.
                string text3 = "insert into Woollen_PMK_BasicType (TypeID,ParentTypeID,FullName,UserCode,SpellCode,SortCode,DisplayView,Comment,CreateDate,EditDate,Disabled,[image],Grade)\r\n\r\nvalues ('{0}','{1}','{3}','{2}','{4}','{0}',{6},'{5}',GETDATE(),GETDATE(),'0','{7}',0)";
                object[] obj = new object[8];
                obj[0] = SqlText(text);
                obj[1] = SqlText(parentTypeID);
                obj[2] = SqlText(userCode);
                obj[3] = SqlText(fullName);
                obj[4] = SqlText(spellCode);
                obj[5] = SqlText(comment);
                obj[6] = num2;
                obj[7] = SqlText(typeimg);
                string cmdText2 = string.Format(text3, obj);
                if ((int)DbHelperSQLP.ExecuteSqlAfterReopen(GlobalVars.WeaveDBCon(dBName), cmdText2) > 0)
                {
                    return "1406567";
                }
                return "1406574";
            }
        }

        /// <summary>
        /// Builds a spell code by passing each single character to PinYin.GetPYChar and joining the
        /// results in order; an empty string gives an empty code and a null string throws on
        /// Length.
        /// </summary>
        public static string GetSpellCode(string CnStr)
        {
            string text = "";
            int num = CnStr.Length;
            for (int i = 0; i < num; i++)
            {
                text += PinYin.GetPYChar(CnStr.Substring(i, 1));
            }
            return text;
        }

        /// <summary>
        /// Same result codes as AddBtypeClasss; the duplicate check leaves out the row being edited
        /// so it does not match itself.
        /// </summary>
        public string EditBtypeClasss(string dBName, string typeID, string fullName, string userCode, string typeimg, string comment)
        {
            string cmdText = "select count(*) from Woollen_PMK_BasicType where FullName='" + SqlText(userCode) + "' and TypeID!='" + SqlText(typeID) + "'";
            if ((int)DbHelperSQLP.GetSingleAfterReopen(GlobalVars.WeaveDBCon(dBName), cmdText) > 0)
            {
                return "0022";
            }
            else
            {
                // The spell code is rebuilt from the new full name so it stays in step with
                // FullName.
                string spellCode = GetSpellCode(fullName);
                string text = "update Woollen_PMK_BasicType set  UserCode='{0}',FullName='{1}',SpellCode='{2}',Comment='{3}',EditDate=GETDATE(),[image]='{5}' where TypeID ='{4}'";
                object[] obj = new object[6];
                obj[0] = SqlText(userCode);
                obj[1] = SqlText(fullName);
                obj[2] = SqlText(spellCode);
                obj[3] = SqlText(comment);
                obj[4] = SqlText(typeID);
                obj[5] = SqlText(typeimg);
                string cmdText2 = string.Format(text, obj);
                if ((int)DbHelperSQLP.ExecuteSqlAfterReopen(GlobalVars.WeaveDBCon(dBName), cmdText2) > 0)
                {
                    return "1406567";
                }
                return "1406574";
            }
        }

        /// <summary>
        /// Returns the ParentTypeID of the given TypeID, which lets a caller move one level up the
        /// tree.
        /// </summary>
        public string BackBtypeClass(string dBName, string parid)
        {
            string cmdText = "select ParentTypeID from Woollen_PMK_BasicType where TypeID='" + SqlText(parid) + "'";
            return DbHelperSQLP.GetSingleAfterReopen(GlobalVars.WeaveDBCon(dBName), cmdText).ToString();
        }

        /// <summary>
        /// Soft delete: the row stays in the table with Disabled set to 1 and EditDate stamped with
        /// local server time; true only when a row was updated.
        /// </summary>
        public bool DelBtypeClass(string dBName, string typeID)
        {
            string text = "update Woollen_PMK_BasicType set Disabled='1',EditDate='{1}' where TypeID='{0}'";
            DateTime now = DateTime.Now;
            string cmdText = string.Format(text, SqlText(typeID), now.ToString("yyyy-MM-dd HH:mm:ss"));
            if ((int)DbHelperSQLP.ExecuteSqlAfterReopen(GlobalVars.WeaveDBCon(dBName), cmdText) > 0)
            {
                return true;
            }
            return false;
        }

        public DataTable GetBTypeClassList(string selType, string nameORcode, int pagesize, int page, string parid, string DBName)
        {
            string text = "";
            // With no parent, the scope is the three fixed top-level IDs; otherwise it is the set
            // of IDs returned by the database function Fun_GetChildTypeID.
            if (string.IsNullOrEmpty(parid))
            {
                text = " TypeID in ('0001','0002','0003') ";
            }
            else
            {
                text = "TypeID in ( Select TypeID from Fun_GetChildTypeID('" + SqlText(parid) + "'))";
            }
            // A search term replaces the scope condition, so matches are taken from the whole
            // table.
            if (!string.IsNullOrEmpty(nameORcode))
            {
                if ("FullName".Equals(selType))
                {
                    text = " FullName Like '%" + SqlText(nameORcode) + "%'";
                }
                else
                {
                    text = " UserCode Like '%" + SqlText(nameORcode) + "%'";
                }
            }
            string text2 = string.Format("select top {0} * from [Woollen_PMK_BasicType] where {1} order by SortCode asc", pagesize, text, page);
            return DbHelperSQLP.Query(GlobalVars.WeaveDBCon(DBName), text2).Tables[0];
        }

        /// <summary>
        /// Gives the row count for the same scope and search as GetBTypeClassList, except that the
        /// search replaces the scope only when selType is FullName or UserCode.
        /// </summary>
        public int GetBCCount(string selType, string nameORcode, string parid, string DBName)
        {
            string text = "";
            string text2 = "";
            if (string.IsNullOrEmpty(parid))
            {
                text2 = " TypeID in ('0001','0002','0003') ";
            }
            else
            {
                text2 = "TypeID in ( Select TypeID from Fun_GetChildTypeID('" + SqlText(parid) + "'))";
            }
            if (!string.IsNullOrEmpty(nameORcode))
            {
                if ("FullName".Equals(selType))
                {
                    text2 = " FullName Like '%" + SqlText(nameORcode) + "%'";
                }
                else if ("UserCode".Equals(selType))
                {
                    text2 = " UserCode Like '%" + SqlText(nameORcode) + "%'";
                }
            }
            text = string.Format("select Count(*) from [Woollen_PMK_BasicType] where {0}", text2);
            return Convert.ToInt32(DbHelperSQLP.GetSingleAfterReopen(GlobalVars.WeaveDBCon(DBName), text));
        }

        /// <summary>
        /// Pages a parent's children by SortCode by skipping the first pagesize*(page-1) IDs;
        /// pagesize 10 and page 3 skip 20 and return the next 10, and page 1 skips none.
        /// </summary>
        public DataTable GetBTypeClassBack(int pagesize, int page, string parid, string DBName)
        {
            string sQLCmd = "select top " + pagesize + " * from [Woollen_PMK_BasicType] where TypeID not in \r\n(select top " + pagesize + "*(" + page + "-1) TypeID from [Woollen_PMK_BasicType] where [ParentTypeID]='" + SqlText(parid) + "' order by SortCode Asc) and ParentTypeID='" + SqlText(parid) + "'  order by SortCode Asc";
            return DbHelperSQLP.Query(GlobalVars.WeaveDBCon(DBName), sQLCmd).Tables[0];
        }

        /// <summary>
        /// Total child count for GetBTypeClassBack paging.
        /// </summary>
        public int GetBCCountBack(string parid, string DBName)
        {
            string text = "";
            text = "select Count(*) from [Woollen_PMK_BasicType] where ParentTypeID='" + SqlText(parid) + "'";
            return Convert.ToInt32(DbHelperSQLP.GetSingleAfterReopen(GlobalVars.WeaveDBCon(DBName), text));
        }
    }
}
