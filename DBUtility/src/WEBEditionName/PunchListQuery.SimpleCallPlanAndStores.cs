/*
 * Maintains simple call plans and lists store types and stores, sending text SQL through SqlHelper
 * to the database named by BaseHelper.FormatDb(DBName). ToSqlText doubles quotes for values placed
 * inside literals. ToSqlInteger rewrites a number so only integer text reaches unquoted positions.
 * Call plan rows move between UseType values: -1 rows are read by GetLodeCusListByLodeid and
 * turned into 2 by DelNoSaveSimpleCallPlanning, while DelNewSimpleCallPlanning removes UseType 2
 * rows and then the bill's inspection plans. The store lists page by a row offset and use the same
 * filter shape as GetStoreCount.
 */
using Holders;
using System;
using System.Data;
using System.Globalization;
using System.Text;
namespace DBUtility.WEBEditionName
{
    public partial class PunchListQuery : BaseWEBEditionName
    {
        private static string ToSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        /// <summary>
        /// long.Parse accepts surrounding spaces and a leading sign, so " 007" comes back as "7".
        /// Non-integer or out-of-range text throws FormatException or OverflowException, and null
        /// throws ArgumentNullException.
        /// </summary>
        private static string ToSqlInteger(string value)
        {
            return long.Parse(value, NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }
        public override int DelNewSimpleCallPlanning(string billid, string customerid, string num, string DBName)
        {
            billid = ToSqlText(billid);
            customerid = ToSqlText(customerid);
            num = ToSqlInteger(num);
            StringBuilder stringBuilder = new StringBuilder();
            // A row also matches when its num is null, so rows without a number are removed
            // whatever num is passed.
            string cmdText = string.Concat(new string[]
            {
                "delete from DCCallPlanning where UseType=2 and billid='",
                billid,
                "' and storeid='",
                customerid,
                "' and (num=",
                num,
                " or isnull(num,-1) = -1)"
            });
            stringBuilder.Append(cmdText);
            int num2 = SqlHelper.ExecuteNonquery(BaseHelper.FormatDb(DBName), stringBuilder.ToString());
            // The inspection cleanup runs only when some call plan row was deleted. The method
            // returns that first count whatever the later statements do.
            if (num2 > 0)
            {
                StringBuilder stringBuilder2 = new StringBuilder();
                cmdText = string.Concat(new string[]
                {
                    "delete  from DCInspectionPlanning where billid='",
                    billid,
                    "'  and (Num=",
                    num,
                    " or isnull(Num,-1) = -1)"
                });
                stringBuilder2.Append(cmdText);
                // The batch ends with a statement built from resource text around billid, and the
                // first result set it returns decides the next step.
                stringBuilder2.Append(StringResources.GetString(671577) + billid + StringResources.GetString(18361));
                DataTable dataTable = SqlHelper.ExecuteDataset(BaseHelper.FormatDb(DBName), stringBuilder2.ToString()).Tables[0];
                // When that result has no rows, another resource-built statement for billid is
                // run; its result is not used.
                if (dataTable.Rows.Count == 0)
                {
                    StringBuilder stringBuilder3 = new StringBuilder();
                    stringBuilder3.Append(StringResources.GetString(671692) + billid + StringResources.GetString(18361));
                    SqlHelper.ExecuteNonquery(BaseHelper.FormatDb(DBName), stringBuilder3.ToString());
                }
            }
            return num2;
        }
        public override DataTable GetLodeCusListByLodeid(string @where, string billid, string DBName)
        {
            // billid must be integer text. where comes first after WHERE and must be a full
            // condition, because an empty value leaves WHERE directly followed by AND.
            billid = ToSqlInteger(billid);
            StringBuilder stringBuilder = new StringBuilder();
            // Only unsaved rows (usetype -1) of the bill are read. Stores come from non-blank
            // DCStore rows and from Customer rows joined on ID, and type names come from
            // DCStorePType.
            string cmdText = "select B.GlobalNO as CustomerCode,B.Name as CustomerName,C.Name as Grade1,D.Name as Grade2,B.ID customerid,A.columns1,A.columns2,A.columns3,A.columns4,A.columns5,A.columns6,A.columns7,A.columns8, A.columns9,A.columns10  from DCCallPlanning A(nolock) left join (select ID,GlobalNO,Name,Code,ID as storeid from DCStore(nolock) where isnull(_IsBlank,0) != 1 union all select ID,GlobalNO,Name,Code,ID as storeid from Customer(nolock)) B on A.storeid = B.ID left join (select ParID,BigID,Name from DCStorePType) PG1 on B.storeid = PG1.BigID and PG1.ParID = -1 left join DCStorePType C(nolock) ON PG1.BigID = C.BigID left join (select ParID,BigID,Name from DCStorePType) PG2 on C.BigID = PG2.BigID and PG2.ParID = -1 left join DCStorePType D(nolock) ON PG2.BigID = D.BigID where " + @where + " and A.billid=" + billid + " and usetype = -1";
            stringBuilder.Append(cmdText);
            return SqlHelper.ExecuteDataset(BaseHelper.FormatDb(DBName), stringBuilder.ToString()).Tables[0];
        }
        public override int DelNoSaveSimpleCallPlanning(string count, string issave, string DBName)
        {
            count = ToSqlInteger(count);
            StringBuilder stringBuilder = new StringBuilder();
            // Only the exact text "false" takes the first branch; any other value, null included,
            // takes the second. Both move the num's UseType -1 rows to 2 and differ only in the
            // resource-text tail.
            if (issave == "false")
            {
                stringBuilder.Append("update DCCallPlanning set UseType=2       where UseType=-1 and num=" + count + StringResources.GetString(676225));
            }
            else
            {
                stringBuilder.Append("update DCCallPlanning set UseType=2       where UseType=-1 and num=" + count + StringResources.GetString(676332));
            }
            return SqlHelper.ExecuteNonquery(BaseHelper.FormatDb(DBName), stringBuilder.ToString());
        }
        public override DataTable GetPtypeList(string aSel, string aCondition, string parid, string DBName)
        {
            string text = string.Empty;
            // An empty parid lists top-level types, and a positive parid lists its grade-2
            // children. Zero or a negative value adds no filter, and non-numeric text makes
            // Convert.ToInt32 throw.
            if (!string.IsNullOrEmpty(parid))
            {
                if (Convert.ToInt32(parid) > 0)
                {
                    text = "and ParId=" + parid + " and Grade=2";
                }
            }
            else
            {
                text = "and (ParId is null or ParId = -1)";
            }
            // A search with aSel 1, 2 or 3 replaces the parent filter rather than adding to it, so
            // it covers types at every level. Other aSel values keep the parent filter.
            if (!string.IsNullOrEmpty(aSel) && !string.IsNullOrEmpty(aCondition))
            {
                if (aSel == "1")
                {
                    text = string.Format(" and (GlobalNO like '%{0}%')", BaseHelper.FormatSQlLike(aCondition));
                }
                else
                {
                    if (aSel == "2")
                    {
                        text = string.Format(" and (Name like '%{0}%')", BaseHelper.FormatSQlLike(aCondition));
                    }
                    else
                    {
                        if (aSel == "3")
                        {
                            text = string.Format(" and (ShortName like '%{0}%')", BaseHelper.FormatSQlLike(aCondition));
                        }
                    }
                }
            }
            string cmdText = string.Format("select cast(BigID as varchar(50)) as BigID, GlobalNO,Name,ParId,Grade from DCStorePType where 1=1 {0} order by ParId, GlobalNO", text);
            return SqlHelper.ExecuteDataset(BaseHelper.FormatDb(DBName), cmdText).Tables[0];
        }
        public override string GetPtypeParid(string Parid, string DBName)
        {
            try
            {
                // A null ParId is returned as -1, and so is any exception, such as one from a
                // non-integer Parid.
                string cmdText = string.Format("select ISNULL(ParId,-1) from DCStorePType where BigID={0}", ToSqlInteger(Parid));
                return SqlHelper.GetSingle(BaseHelper.FormatDb(DBName), cmdText).ToString();
            }
            catch (Exception)
            {
            }
            return "-1";
        }
        public override DataTable GetStore(string selType, string nameORcode, int pagesize, int page, string parid, string DBName)
        {
            string empty = "";
            // Without parid, stores with no type (-1 or null) are listed; otherwise stores of that
            // type or of its direct children are listed.
            if (string.IsNullOrEmpty(parid))
            {
                empty = "and (ptypeID= -1 or PtypeID is null)";
            }
            else
            {
                empty = string.Format(" and PtypeID in (Select BigID from DCStorePType  where BigID={0} OR ParID={0})", ToSqlInteger(parid));
            }
            // A name or code search replaces the type filter: selType "1" matches GlobalNo
            // exactly, and any other value searches Name.
            if (!string.IsNullOrEmpty(nameORcode))
            {
                if (selType == "1")
                {
                    empty = string.Format(" and GlobalNo='{0}'", ToSqlText(nameORcode));
                }
                else
                {
                    empty = string.Format(" and Name like '%{0}%'", ToSqlText(nameORcode));
                }
            }
            string[] array = new string[7];
            array[0] = "Select * from DCStore where 1=1 ";
            array[1] = empty;
            // Rows are numbered by GlobalNO over all non-blank DCStore rows plus all Customer
            // rows, before the type or search filter is applied.
            array[2] = " and GlobalNO in (Select GlobalNO from ( SELECT Rows=ROW_NUMBER() OVER (ORDER BY GlobalNO),* FROM ( SELECT GlobalNO,ID,Name from DCStore where isnull(_IsBlank,0)!=1 union all SELECT GlobalNO,ID,Name from Customer ) a ) X WHERE Rows between ";
            // page is a row offset, not a page number: page 20 with pagesize 10 selects numbered
            // rows 21 to 30.
            int num = page + 1;
            array[3] = num.ToString();
            array[4] = " AND ";
            num = page + pagesize;
            array[5] = num.ToString();
            array[6] = " ) order by GlobalNO ";
            string cmdText = string.Concat(array);
            return SqlHelper.ExecuteDataset(BaseHelper.FormatDb(DBName), cmdText).Tables[0];
        }
        public override int GetStoreCount(string selType, string nameORcode, string parid, string DBName)
        {
            string text = "";
            string str = "";
            if (string.IsNullOrEmpty(parid))
            {
                str = "and (ptypeID= -1 or PtypeID is null)";
            }
            else
            {
                str = string.Format(" and PtypeID in (Select BigID from DCStorePType  where BigID={0} OR ParID={0})", ToSqlInteger(parid));
            }
            // Unlike GetStore, only selType "2" searches by name; any other value except "1" keeps
            // the type filter.
            if (!string.IsNullOrEmpty(nameORcode))
            {
                if (selType == "1")
                {
                    str = string.Format(" and GlobalNo='{0}'", ToSqlText(nameORcode));
                }
                else
                {
                    if (selType == "2")
                    {
                        str = string.Format(" and Name like '%{0}%'", ToSqlText(nameORcode));
                    }
                }
            }
            // The same filter is applied to both DCStore and Customer, and the rows of their union
            // are counted. The result is cast to int.
            text = string.Format("select count(*) from (select GlobalNO,ID,Name from DCStore where 1=1 {0} and isnull(_IsBlank,0)!=1 union all select GlobalNO,ID,Name from Customer where 1=1 {0}) Y where 1=1", str);
            return (int)SqlHelper.GetSingle(BaseHelper.FormatDb(DBName), text);
        }
        public override DataTable GetStoreBack(int pagesize, int page, string parid, string DBName)
        {
            string[] array = new string[7];
            // parid is compared as quoted text against PtypeId, and only non-blank stores of
            // exactly that type are numbered.
            array[0] = "Select * from ( SELECT Rows=ROW_NUMBER() OVER (ORDER BY GlobalNO),* FROM ( SELECT GlobalNO,ID,Name from DCStore where PtypeId= '";
            array[1] = ToSqlText(parid);
            array[2] = "' and isnull(_IsBlank,0)!=1 ) a ) X WHERE Rows between ";
            // As in GetStore, page is a row offset: rows page + 1 through page + pagesize are
            // returned.
            int num = page + 1;
            array[3] = num.ToString();
            array[4] = " AND ";
            num = page + pagesize;
            array[5] = num.ToString();
            array[6] = " order by GlobalNO ";
            string text = string.Concat(array);
            return SqlHelper.ExecuteDataset(BaseHelper.FormatDb(DBName), text).Tables[0];
        }
    }
}
