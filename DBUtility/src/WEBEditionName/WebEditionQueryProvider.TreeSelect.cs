/*
 * Picks one tree query by TypeT and returns its rows as a DataTable from the database named by
 * DBName. Every branch aliases its columns to UnitTree_UnitC, UnitTree_UnitN, UnitTree_ParentCode
 * and JXTYPE, so callers get one column shape for any tree type.
 */
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using DBUtility;

namespace DBUtility.WEBEditionName
{
    internal partial class WebEditionQueryProvider : BaseWEBEditionName
    {
        public override DataTable GetTreeSelect(string DBName, string TypeT, string id)
        {
            string cmdText = string.Empty;
            // @id is passed with every query, but only the SCity query reads it; the T_UA queries
            // return their whole filtered list.
            SqlParameter p = new SqlParameter("@id", id);
            switch (TypeT)
            {
                case "UnitC":
                    cmdText = @"SELECT [UnitC] AS UnitTree_UnitC,[UnitN] AS UnitTree_UnitN,ParentCode AS UnitTree_ParentCode,JXTYPE from [T_UA] WHERE [IsMerg] IN(0,1)  order by showorder,UnitC asc ";
                    break;
                case "SCity":
                    // Returns the level-4 children of @id, with the literal 'Local' filling JXTYPE
                    // so these rows match the T_UA branches.
                    cmdText = @"SELECT Code as UnitTree_UnitC,[Name] as UnitTree_UnitN,ParentCode as UnitTree_ParentCode,'Local' as JXTYPE FROM [dbo].[S_District] where ParentCode=@id and jb=4 order by [ShowOrder]";
                    break;
                case "CBA":
                    cmdText = @"SELECT [UnitC] AS UnitTree_UnitC,[UnitN] AS UnitTree_UnitN,ParentCode AS UnitTree_ParentCode,JXTYPE from [T_UA] WHERE [IsOper] IN(0,1)  order by showorder,unitc asc ";
                    break;
                case "CBA_DP":
                    cmdText = @"SELECT [UnitC] AS UnitTree_UnitC,[UnitN] AS UnitTree_UnitN,ParentCode AS UnitTree_ParentCode,JXTYPE from [T_UA] WHERE [IsOperDP] IN(0,1)  order by showorder,unitc asc ";
                    break;
                case "CBA_ALLUI":
                    cmdText = @"SELECT [UnitC] AS UnitTree_UnitC,[UnitN] AS UnitTree_UnitN,ParentCode AS UnitTree_ParentCode,JXTYPE from [T_UA] WHERE [IsOperGCUI] IN(0,1)  order by showorder,unitc asc ";
                    break;
            }
            SqlParameter[] cpm = new SqlParameter[1];
            cpm[0] = p;
            // Only the first result table is returned.
            return DbHelperSQL.Query(DbHelperSQL.GetCon(DBName), cmdText, cpm).Tables[0];

        }
    }
}
