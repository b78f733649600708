/*
 * Builds the rows of a tree-select control by running a fixed UNION query against the database
 * chosen by DBName and returning its first result table; each row carries an ID, label, parent ID,
 * icon class, node type and a sixth parent-lookup column.
 */
using System.Data;
using System.Data.SqlClient;
using Model;

namespace DBUtility.WEBEditionName
{
    partial class ElvaRex_3 : BaseWEBEditionName
    {
        public override DataTable GetTreeSelect(string DBName, string TypeT, string id)
        {
            string sql = string.Empty;
            SqlParameter p = new SqlParameter("@ProjID", id);
            // Only TypeT "SYS" sets a query; any other value leaves sql empty when it reaches
            // Query.
            switch (TypeT)
            {
                case "SYS":
                    // UNION drops duplicate rows, so CODE01 and CODE010 appear once each, and only
                    // when their source table has a row or option '98-3' exists; the root CODE is
                    // its own parent, and material nodes hang under 'CODE0' plus the material type
                    // ID.
                    sql = @" select 'CODE' as ID,'加工商列表' as Text,'CODE' as ParID ,'glyphicon glyphicon-list' as Icon ,0  as NoteType ,null 
                            union
                            select 'CODE01' as ID,'送货单注脚' as Text ,'CODE' as ParID ,'glyphicon glyphicon-list' as Icon  ,0   as NoteType,null  from system.dbo.Tb_Base_AbortSignSia union
		                    select 'CODE010' as ID,'自定义货号' as Text,'CODE' as ParID ,'glyphicon glyphicon-list' as Icon  ,1   as NoteType,null  from system.dbo.SYS_ConfigOption Where Code ='98-3'
		                    union select ZJ.HandleWay as ID ,ZJ.RelaCode as Text ,ZJ.ParID,'glyphicon glyphicon-list' as Icon,1 as NoteType,P.ParID as PP 
                            from system.dbo.AddProject ZJ 
                            left join system.dbo.AddProject P on P.HandleWay=ZJ.ParID and P.CategoryCode='ProjListM' 
                            where ZJ.CategoryCode='CP'
		                    union
                            select T.ID ,eqname as Text ,'CODE0'+ MT.ID as ParID,'glyphicon glyphicon-list' as Icon,3 as NoteType ,null from system.dbo.MaterialType MT
                            left join system.dbo.Tb_Sam_ClientDetail T on T.eqid like '%'+ MT.EqName +'%' and T.CategoryCode='Mould' Where CateID in ('501051')
			                ";
                    break;
            }

            SqlParameter[] para = new SqlParameter[]
            {
               p
            };
            // The helper is resolved on each call from DBName, and only the first table of the
            // returned DataSet is handed back.
            DbHelperSQL dbhelp = Link.SQLDBHelper.Link(DBName);
            return dbhelp.Query(sql, para).Tables[0];
        }
    }
}
