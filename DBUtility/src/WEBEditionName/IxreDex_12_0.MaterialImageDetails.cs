/*
 * Builds SQL text for material-image queries and runs each against the connection string looked up
 * for DbName, returning the resulting DataTable. Each public query picks a storage filter value
 * from IxreDexConAllDates based on a "0"/other flag, then fills positional slots of a format
 * template with a column name, a quoted and quote-doubled value and that filter.
 * GetPhotoDetailDataUrl also chooses the template itself by page type. isHighModle separately
 * reads the default edition row.
 */
using Model.WEBEditionName;
using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// Each query picks one of two storage filters, fills a format template from
    /// IxreDexConAllDates and runs it against the connection for DbName.
    /// </summary>
    public partial class IxreDex_12_0 : BaseWEBEditionName
    {
        /// <summary>
        /// 根据往来单位查询物料图片数据
        /// </summary>
        public override DataTable GetImageByCusDETAIL(string BTYPEID, string choosetype, string DbName)
        {

            // choosetype must be non-null, because Equals is called on it; "0" selects cloundCon
            // and any other value, including an empty string, selects SAIICon.
            string cloundType = "";
            if (choosetype.Equals("0"))
            {
                cloundType = IxreDexConAllDates.cloundCon;
            }
            else
            {
                cloundType = IxreDexConAllDates.SAIICon;

            }

            // Slots in order: {0} the column to match, {1} the value as a SQL literal, {2} the
            // fixed text "UnionOrNo", {3} the cloudType filter. For example, BTYPEID A'1 becomes
            // the literal 'A''1'.
            string[] conditionArry = { "b.BTYPEID" ,"'"+EscapeSqlValue(BTYPEID)+"'" ,"UnionOrNo", "b.cloudType='"+ cloundType + "'"};
            string conditionSql = string.Format(IxreDexConAllDates.cusTureDetailCon, conditionArry);
            // The template is taken as finished SQL; no parameters are used, so every value must
            // already be quoted and escaped here.
            DataTable imageDateSet = MsSql.GetDataTable(MsSql.GetConnectionString(DbName), conditionSql);
            return imageDateSet;

        }

        /// <summary>
        /// 根据人员查询物料图片数据
        /// </summary>
        public override DataTable GetImageByEmpDetail(string ETYPEID, string choosetype, string DbName)
        {
            string cloundType = "";
            if (choosetype.Equals("0"))
            {
                cloundType = IxreDexConAllDates.cloundCon;
            }
            else
            {
                cloundType = IxreDexConAllDates.SAIICon;

            }
            // Same slot order as the customer query, but matching on d.ETYPEID while the cloudType
            // filter still uses alias b.
            string[] conditionArry = { "d.ETYPEID","'"+EscapeSqlValue(ETYPEID)+"'","UnionOrNo", "b.cloudType='"+ cloundType + "'" };
            string conditionSql = string.Format(IxreDexConAllDates.empTureDetailCon, conditionArry);

            DataTable imageDateSet = MsSql.GetDataTable(MsSql.GetConnectionString(DbName), conditionSql);
            return imageDateSet;
        }

        /// <summary>
        /// 根据产品数据查询物料图片数据
        /// </summary>
        public override DataTable GetImageByTypeDetail(string TYPEID, string choosetype, string DbName)
        {
            string cloundType = "";
            if (choosetype.Equals("0"))
            {
                cloundType = IxreDexConAllDates.cloundCon;
            }
            else
            {
                cloundType = IxreDexConAllDates.SAIICon;

            }

            // Matches on c.TYPEID; the value is escaped before it is placed between quotes.
            string[] conditionArry = { "c.TYPEID","'"+EscapeSqlValue(TYPEID)+"'","UnionOrNo", "b.cloudType='"+ cloundType + "'"};
            string conditionSql = string.Format(IxreDexConAllDates.typeTureDetailCon, conditionArry);

            DataTable imageDateSet = MsSql.GetDataTable(MsSql.GetConnectionString(DbName), conditionSql);
            return imageDateSet;
        }

        /// <summary>
        /// 根据日期查询物料图片数据
        /// </summary>
        public override DataTable GetImageByDateDetail(string Date, string choosetype, string DbName)
        {

            string cloundType = "";
            if (choosetype.Equals("0"))
            {
                cloundType = IxreDexConAllDates.cloundCon;
            }
            else
            {
                cloundType = IxreDexConAllDates.SAIICon;

            }

            // The date is passed through as a quoted string, so its format must match whatever the
            // template compares b.dateiime against.
            string[] conditionArry = { "b.dateiime", "'" + EscapeSqlValue(Date) + "'", "UnionOrNo", "b.cloudType='" + cloundType + "'" };
            string conditionSql = string.Format(IxreDexConAllDates.dateTureDetailCon, conditionArry);
            DataTable imageDateSet = MsSql.GetDataTable(MsSql.GetConnectionString(DbName), conditionSql);
            return imageDateSet;
        }
        /// <summary>
        /// 根据编码查询物料图片数据
        /// </summary>
        public override DataTable GetPhotoDetailDataUrl(string id, string dateType, string pagetype, string DbName)
        {
            // Stays empty if pagetype equals none of the four CommonAPI search kinds, and is
            // passed to the query in that state.
            string detailTureCon = string.Empty;
            // Branches are tested in order and only the first match builds the SQL; each branch
            // uses its own template.
            if (pagetype.Equals(CommonAPI.searchByType))
            {

                string chooseDate = "";
                if (dateType.Equals("0"))
                {
                    chooseDate = IxreDexConAllDates.cloundCon;
                }
                else
                {
                    chooseDate = IxreDexConAllDates.SAIICon;

                }
                // Unlike the list queries, slot {1} gets the bare filter value rather than a ready
                // "b.cloudType='…'" clause, {0} is an extra condition and {4} is doUnionOrNo, so
                // these templates expect five slots.
                string[] conditionArry = { IxreDexConAllDates.TrueCon, chooseDate,"b.uniquecode","'"+EscapeSqlValue(id)+"'", IxreDexConAllDates.doUnionOrNo };
                detailTureCon =string.Format(IxreDexConAllDates.singleTureDetailCon, conditionArry);

            }
            else if (pagetype.Equals(CommonAPI.searchByCode))
            {


                string chooseDate = "";
                if (dateType.Equals("0"))
                {
                    chooseDate = IxreDexConAllDates.cloundCon;
                }
                else
                {
                    chooseDate = IxreDexConAllDates.SAIICon;

                }
                // Matches on the a.图号 column with CardBTYPIDCon as the leading condition.
                string[] conditionArry = { IxreDexConAllDates.CardBTYPIDCon, chooseDate,"a.图号","'"+EscapeSqlValue(id)+"'", IxreDexConAllDates.doUnionOrNo};
                detailTureCon =string.Format(IxreDexConAllDates.codeTureDetailCon, conditionArry);


            }
            else if (pagetype.Equals(CommonAPI.searchByEmp))
            {

                string chooseDate = "";
                if (dateType.Equals("0"))
                {
                    chooseDate = IxreDexConAllDates.cloundCon;
                }
                else
                {
                    chooseDate = IxreDexConAllDates.SAIICon;

                }
                string[] conditionArry = { IxreDexConAllDates.CardBTYPIDCon, chooseDate,"d.ETYPEID","'"+EscapeSqlValue(id)+"'", IxreDexConAllDates.doUnionOrNo };

                detailTureCon = string.Format(IxreDexConAllDates.emplyTureDetailCon, conditionArry);


            }
            else if (pagetype.Equals(CommonAPI.searchByDate))
            {

                string chooseDate = "";
                if (dateType.Equals("0"))
                {
                    chooseDate = IxreDexConAllDates.cloundCon;
                }
                else
                {
                    chooseDate = IxreDexConAllDates.SAIICon;

                }
                string[] conditionArry = { IxreDexConAllDates.DateCon, chooseDate, "b.dateiime", "'" + EscapeSqlValue(id) + "'", IxreDexConAllDates.doUnionOrNo };

                detailTureCon = string.Format(IxreDexConAllDates.dateSingleTureDetailCon, conditionArry);


            }
            // Runs whichever SQL the matched branch produced against the DbName connection.
            DataTable imageDateSet = MsSql.GetDataTable(MsSql.GetConnectionString(DbName), detailTureCon);
            return imageDateSet;

        }
        public override bool isHighModle(string DbName)
        {
            // Any number of rows may have ISDEFAULT=1; only the first one returned is checked.
            string detailTureCon = "SELECT * FROM WEBEDITION WHERE ISDEFAULT=1 ";
            DataTable isDefault = MsSql.GetDataTable(MsSql.GetConnectionString(DbName), detailTureCon);
            if (isDefault != null && isDefault.Rows.Count > 0)
            {
                // The cell is an object, so Equals returns true only when it holds a string equal
                // to "HHIII"; DBNull or a different value gives false.
                if (isDefault.Rows[0]["WEBEDITIONNAME"].Equals("HHIII"))
                    return true;
                else
                    return false;
            }
            // A null result or an empty table also gives false.
            return false;

        }

        /// <summary>
        /// Doubles every single quote so the value stays inside the surrounding quotes of a SQL
        /// literal; null is returned unchanged and then concatenates as an empty string.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }
    }
}
