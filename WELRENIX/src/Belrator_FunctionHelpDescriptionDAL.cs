/*
 * Builds a query over the help-description table and returns its rows as a DataTable. It
 * left-joins version info on edition name plus menu type, and type content on the menu type
 * abbreviation. The caller's condition is appended as raw SQL text, and the query runs through
 * SqlHelper with sqlProcessor's connection string.
 */
using System.Text;
using System.Data;
using System.Data.SQLite;
using DBUtility;
using ClassLibraryMD;

namespace WELRENIX
{
    public class Belrator_FunctionHelpDescriptionDAL
    {
        #region  成员方法

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetFunctionHelpDescriptionData(string StrWhere)
        {
            SQLiteParameter[] param = new SQLiteParameter[]{
                    new SQLiteParameter("@StrWhere", StrWhere)
                                   };
            StringBuilder strSql = new StringBuilder();
            // Menutype, Editionname and Menuname are table-qualified because the joined tables
            // also carry these columns.
            strSql.Append("SELECT Contentkey,Belrator_Functionhelpdescription.Menutype,Belrator_Functionhelpdescription.Editionname,Menutypechinese,Belrator_Functionhelpdescription.Menuname,Complain,Customernumber,Mainspecialty,Windowview,Serialnumbercomparison,Menuparameterfunction,Detaileddescription,Editionnum,Subsystemname,Updatetime,Updateperson FROM Belrator_Functionhelpdescription ");
            // LEFT JOIN keeps help rows with no match, whose joined columns come back null;
            // several matching version rows repeat one help row.
            strSql.Append("LEFT JOIN Belrator_MachineVersionInfo ON (Belrator_Functionhelpdescription.Editionname=Belrator_MachineVersionInfo.Editionname AND Belrator_Functionhelpdescription.Menutype=Belrator_MachineVersionInfo.Menutype) ");
            strSql.Append("LEFT JOIN Belrator_Machinetyperelatedcontent ON Belrator_Functionhelpdescription.Menutype=Belrator_Machinetyperelatedcontent.Menutypeabbreviation ");
            // When StrWhere normalizes to an empty string, no WHERE is added and every joined row
            // is returned.
            if(clsString.NulToStr(StrWhere)!="")
            {
                // StrWhere goes in as SQL text, so it must be a valid condition and qualify column
                // names shared by the joined tables.
                strSql.Append(" WHERE " + StrWhere);
            }
            return SqlHelper.ExecuteDataTable(sqlProcessor.ConnectionString, CommandType.Text, strSql.ToString());
        }


        #endregion

    }
}
