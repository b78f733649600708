using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using DBUtility;
using log4net;
namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// ERPA8Top纯净版_98_3 版本问题和个性化问题放到该类中修改
    /// </summary>
    internal partial class ERPA8Top_98_3 : BaseWEBEditionName
    {

        public override DataTable GetcustomerSelect(string selType, string nameORcode, int pagesize, int page, string parid, string DBName)
        {

            string Permission = "";
            if (string.IsNullOrEmpty(parid))
            {
                Permission = @" and  bc.PK_Corp='" + PubConstant.hdCorp + @"' ";
            }
            else
            {
                //改为确认客商是否是营销公司的客商
                Permission = Common.PermissionUtil.GetSealWhereStrFromParid(@"bc.PK_Corp", parid, @"bd_cubasdoc"); ;
            }
            #region

            if (nameORcode.Trim().Length > 0)
            {
                if (selType == "0")//按客户编码
                {
                    Permission += " and ts.code like'%" + EscapeSqlValue(nameORcode) + "%'";
                }
                else if (selType == "1")//按精确名称
                {
                    Permission += " and ts.name like'%" + EscapeSqlValue(nameORcode) + "%'";
                }
                else if (selType == "2")//按简码
                {
                    Permission += " and ts.custshortname like '%" + EscapeSqlValue(nameORcode) + "%'";
                }
                else if (selType == "3")//按助记码
                {
                    Permission += @" and  (ts.pk_cubasdoc in (select top 1 pk_cubasdoc from bd_cubasdoc where bd_cubasdoc.mnecode like '%" +
                                                     EscapeSqlValue(nameORcode) + "%'))";
                }
                else if (selType == "4")//联系人
                {
                    Permission += " and ts.linkman like '%" + EscapeSqlValue(nameORcode) + "%'";
                }
                else if (selType == "5")//联系电话
                {
                    Permission += " and bf.Phone1 like '%" + EscapeSqlValue(nameORcode) + "%'";
                }
            }
            #endregion
            string[] sqlTxts = { @"SELECT", " 	k.pk_cubasdoc 客商主键,", " 	customvo.pk_custmandoc 客户档案主键,", " 	ts.code 客户编码,", " 	ts.name 客户名称,", " 	ts.simpname 客户简称,", " 	ts.sealflag 封存标志,", " 	ts.custflag 客户属性,", " 	tsv.code 地区,", " 	ts.LINKMAN 联系人,", @" 	bf.Phone1 联系电话,", " 	bc.PK_Corp, ", " 	isnull( ( SELECT ", " 				top 1 b.Phone1 ", " 			from ", " 				bd_cumandoc a ", @" 				LEFT JOIN bd_custaddress b on b.pk_cumandoc = a.pk_cumandoc ", " 				and b.isdefault = 'Y' ", " 				and b.dr = 0 ", " 			WHERE ", " 				a.pk_cubasdoc = k.pk_cubasdoc ", " 				and a.dr = 0 ", " 				and Phone1 is NOT null ", " 				and Phone1 <>'' ", " 				),'') AS defultphone  FROM BD_CUBASDOC ts ", " 	left join bd_custaddress bf on ts.pk_cumandoc=bf.pk_cumandoc and bf.dr=0 and bf.isdefault='Y'", " 	left join bd_address tsv on ts.placeCode=tsv.pk_address and tsv.dr=0 ", " 	left join bd_custbank bd ON ts.PK_CUBASDOC = bd.PK_CUBASDOC ", " 	AND bd.isdefault = 'Y' ", " 	LEFT JOIN bd_cumandoc AS bc ON bc.PK_CUSTMANDOC = ( SELECT TOP 1 b.PK_CUMANDOC FROM BD_CUMANDOC AS b WHERE b.PK_CUBASDOC = ts.PK_CUBASDOC ) ", " LEFT JOIN ( SELECT ", " 		* ", " 	FROM ", " 		bd_cumandoc a ", " 		LEFT JOIN bd_custmandoc b ON a.PK_CUMANDOC = b.PK_CUSTMANDOC ", " 	WHERE ", " 		a.SEALDATE IS NOT NULL ", " 	) AS seal ON seal.pk_cubasdoc = ts.PK_CUBASDOC   ",
                            string.Concat(new object[] {					" OUTER APPLY (", " 		SELECT ", " 			TOP 1 cus.PK_CUMANDOC AS pk_cumandoc,", " 			cust.pk_custmandoc as pk_custmandoc FROM ", " 			BD_CUMANDOC AS cus ", " 		LEFT JOIN bd_custmandoc AS cust ON cus.pk_cumandoc = cust.pk_cumandoc ", " 		WHERE ", @" 		cus.sealdate IS NOT NULL ", " 		AND cus.PK_CUBASDOC = ts.PK_CUBASDOC ", "   ) AS customvo ", " WHERE 1=1" }) + Permission

            , @"AND ( seal.pk_cubasdoc IS NULL  )"
                        , @"AND (bc.sealflag IS NULL  OR bc.sealflag = '' OR bc.sealflag = 'N') AND ts.dr=0 AND bc.dr=0 AND bc.custflag='0'", @"ORDER BY", @" 	ts.name asc", " OFFSET @OFFSET ROWS FETCH NEXT @pagesize ROWS ONLY;" };
            string sqlTxt = string.Concat(sqlTxts);

            sqlTxt = sqlTxt.Replace("@OFFSET", (page - 1).ToString());
            sqlTxt = sqlTxt.Replace("@pagesize", (page + pagesize).ToString());


            return NCUtility.CloudConection.ExecutedAddressNCDT(NCUtility.CloudConection.GetConnectionString(), DBName, sqlTxt);

        }

        /// <summary>
        /// 定位计划拜访
        /// </summary>
        /// <param name="selectType"></param>
        /// <param name="search"></param>
        /// <param name="parid"></param>
        /// <param name="pageSize"></param>
        /// <param name="page"></param>
        /// <param name="total"></param>
        /// <returns></returns>
        public override DataTable GetSimpleCallPlanBtype(string selectType, string search, string parid, int pageSize,int page, ref int total, string DBName)
        {

            string Permission = "";
            if (string.IsNullOrEmpty(parid))
            {
                Permission += " and  bc.PK_Corp='" + PubConstant.hdCorp + "' ";
            }
            else
            {
                //改为确认客商是否是营销公司的客商
                Permission += Common.PermissionUtil.GetSealWhereStrFromParid(@"bc.PK_Corp", parid, @"bd_cubasdoc"); ;
            }
            #region
            if (search.Trim().Length > 0)
            {

                var type = selectType as string;
                switch (type)
                {
                    case "0"://按客户编码
                        Permission += " and ts.code like'%" + EscapeSqlValue(search) + "%'";
                        break;
                    case "1"://按精确名称
                        Permission += " and ts.name like'%" + EscapeSqlValue(search) + "%'";
                        break;
                    case "2"://按简码
                        Permission += " and ts.simpname like '%" + EscapeSqlValue(search) + "%'";
                        break;
                    case "3"://按助记码
                        Permission += @" and  vmnecode like '%" + EscapeSqlValue(search) + "%'";
                        break;
                    case "4"://联系人
                        Permission += " and ts.linkman like '%" + EscapeSqlValue(search) + "%'";
                        break;
                    case "5"://联系电话
                        Permission += " and bf.Phone1 like '%" + EscapeSqlValue(search) + "%'";
                        break;
                }
            }
            #endregion

            //需要区别客户的分页，以解决代理商存在多个相同属性客户个bug
            var sqlText = @"SELECT 
                                    sysCorp.SimpName AS 公司名称,
	                                fo_depa.deptname AS 主属部门,
	                                ts.pk_cubasdoc AS 客商主键,
	                                customvo.pk_custmandoc AS 客户档案主键,  
	                                tsv.code AS 地区,  
	                                bc.PK_Corp, 
	                                bd.mnecode AS vmnecode,
	                        seal.corpName AS 封存信息 
                    FROM
                    ( SELECT * FROM ( SELECT TOP (@pagesize) * FROM ( SELECT TOP (@OFFSET) * FROM [{0}].[dbo].BD_CUBASDOC AS ts ORDER BY ts.NAME DESC) t ORDER BY t.NAME
                     ) t2 ORDER BY t2.NAME DESC) ts 
                     LEFT JOIN bd_address tsv ON ts.placeCode = tsv.pk_address
                     AND tsv.dr = 0 
                     LEFT JOIN bd_custbank bd ON ts.PK_CUBASDOC = bd.PK_CUBASDOC 
                     AND bd.isdefault = 'Y' 
                    LEFT JOIN [{1}]. [dbo].bd_cumandoc AS bc ON bc.PK_CUSTMANDOC = ( SELECT TOP 1 b.PK_CUMANDOC FROM [{1}]. [dbo].BD_CUMANDOC AS b WHERE b.PK_CUBASDOC = ts.PK_CUBASDOC ) 
                    LEFT JOIN (SELECT * FROM [{1}]. [dbo].bd_cumandoc AS a LEFT JOIN [{1}]. [dbo].bd_custmandoc AS b ON b.presaleorg=bc.PK_SALEORG) AS seal ON seal.pk_cubasdoc = ts.PK_CUBASDOC
                    LEFT JOIN [{2}]. [dbo].bd_corp AS sysCorp ON bc.PK_Corp=sysCorp.pk_corp
                    LEFT JOIN [{1}]. [dbo].bd_deptdoc AS fo_depa ON bc.pk_respdept1=fo_depa.pk_deptdoc".Replace("{0}", EscapeSqlIdentifier(DBName)).Replace("{1}", new DALBase().AppendetAddressDB(DBName)).Replace("{2}", new DALBase().AppendDBaddress()) +
                          @" OUTER APPLY (
                SELECT 
                TOP 1 cus.PK_CUMANDOC AS pk_cumandoc, 
                cust.pk_custmandoc AS pk_custmandoc,
                IIF(cus.sealdate IS NULL,'','客户封存원') + IIF(cust.sealperiod IS NULL,'','责任成本封존goal')AS corpName
                FROM [BD_CUMANDOC] AS cus 
                LEFT JOIN [{0}]. [dbo].[bd_custmandoc] AS cust ON cus.pk_cumandoc = cust.pk_cumandoc 
                WHERE cus.PK_CUBASDOC = ts.PK_CUBASDOC) AS customvo WHERE 1 = 1".Replace("{0}", EscapeSqlIdentifier(DBName)) + Permission;

            var total1 = ExcuteSqlConnector.ExceSqlReturnNew(new DALBase().GetConnectionString(), DBName, @"select COUNT(*) FROM (" + sqlText + ") as countsql");
            total = Convert.ToInt32(total1.Rows[0][0].ToString());


            sqlText = @"SELECT * FROM (SELECT TOP (@pagesize) * FROM (SELECT TOP (@OFFSET) * FROM ({0}) t1 ORDER BY t1.客户档案主键) t2 ORDER BY t2.客户档案主键) tf ORDER BY tf.客户档案主键".Replace("{0}", sqlText)
                .Replace("@OFFSET", (page * pageSize).ToString())
                .Replace("@pagesize", (pageSize).ToString());

            return ExcuteSqlConnector.ExceSqlReturnNew(new DALBase().GetConnectionString(), DBName, sqlText);
        }
        public override int GetcustomerSelect(string selType, string nameORcode, string parid, string DBName)
        {
            #region
            string Permission = "";
            if (string.IsNullOrEmpty(parid))
            {
                Permission = " and  bc.PK_Corp='" + PubConstant.hdCorp + "' ";
            }
            else
            {
                //改为确认客商是否是营销公司的客商
                Permission = Common.PermissionUtil.GetSealWhereStrFromParid(@"bc.PK_Corp", parid, @"bd_cubasdoc"); ;
            }
            #region

            if (nameORcode.Trim().Length > 0)
            {
                if (selType == "0")//按客户编码
                {
                    Permission += " and ts.code like'%" + EscapeSqlValue(nameORcode) + "%'";
                }
                else if (selType == "1")//按精确名称
                {
                    Permission += " and ts.name like'%" + EscapeSqlValue(nameORcode) + "%'";
                }
                else if (selType == "2")//按简码
                {
                    Permission += " and ts.custshortname like '%" + EscapeSqlValue(nameORcode) + "%'";
                }
                else if (selType == "3")//按助记码
                {
                    Permission += @" and  (ts.pk_cubasdoc in (select top 1 pk_cubasdoc from bd_cubasdoc where bd_cubasdoc.mnecode like '%" +
                                                    EscapeSqlValue(nameORcode) + "%'))";
                }
                else if (selType == "4")//联系人
                {
                    Permission += " and ts.linkman like '%" + EscapeSqlValue(nameORcode) + "%'";
                }
                else if (selType == "5")//联系电话
                {
                    Permission += " and bf.Phone1 like '%" + EscapeSqlValue(nameORcode) + "%'";
                }
            }
            #endregion
            #endregion
            string sqlTxt = @"SELECT Count(*) as totalNumber
                                  FROM BD_CUBASDOC ts
                                 left join bd_address bf on ts.placeCode=bf.pk_address and bf.dr=0
                                 left join bd_custbank bd
                                    ON ts.PK_CUBASDOC = bd.PK_CUBASDOC
                                   AND bd.isdefault = 'Y'
                                  LEFT JOIN bd_cumandoc AS bc
                                    ON bc.PK_CUSTMANDOC = (SELECT TOP 1 b.PK_CUMANDOC
                                                             FROM BD_CUMANDOC AS b
                                                            WHERE b.PK_CUBASDOC = ts.PK_CUBASDOC)
                                  LEFT JOIN (SELECT *
                                               FROM bd_cumandoc AS a
                                               LEFT JOIN bd_custmandoc AS b
                                                 ON a.PK_CUMANDOC = b.PK_CUSTMANDOC
                                              WHERE a.SEALDATE IS NOT NULL) AS seal
                                    ON seal.pk_cubasdoc = ts.PK_CUBASDOC" +
                                 //根据离职人员查看所属机构
                                 @" OUTER APPLY (SELECT TOP 1 cus.PK_CUMANDOC AS pk_cumandoc,
                                                     cust.pk_custmandoc AS pk_custmandoc
                                     FROM BD_CUMANDOC AS cus
                                     LEFT JOIN bd_custmandoc AS cust
                                       ON cus.pk_cumandoc = cust.pk_cumandoc
                                    WHERE
                                  cus.sealdate IS NOT NULL) AS customvo
                                 WHERE 1 = 1" + Permission + @"AND (seal.pk_cubasdoc IS NULL)
                                AND ts.dr = 0
                                AND bc.dr = 0
                                AND bc.custflag = '0'";
            string connStr = Common.CustomConfigurationManager.Connection;
            //默认从登陆的账套中取 
            return Convert.ToInt32(ExcuteSqlConnector.ExceSqlReturnNew(connStr, DBName, sqlTxt).Rows[0]["totalNumber"]);
        }
        public override DataTable GetBackcustomerSelect(int pagesize, int page, string parid, string DBName)
        {
            if (string.IsNullOrEmpty(parid))
                parid = PubConstant.hdCorp;
            string sqlTxt = @"SELECT *
                                  FROM (SELECT TOP (@pagesize) *
                                          FROM (SELECT TOP (@OFFSET) *
                                                  FROM [BD_CUBASDOC]
                                                 WHERE [pk_corp] = '" + EscapeSqlValue(parid) + @"'
                                                 ORDER BY [name] DESC) t
                                         ORDER BY [name]) t2
                                 ORDER BY [name] DESC";

            sqlTxt = sqlTxt.Replace("@OFFSET", ((page - 1)).ToString());
            sqlTxt = sqlTxt.Replace("@pagesize", ((page + pagesize)).ToString());
            string connStr = Common.CustomConfigurationManager.Connection;
            //默认从登陆的账套中取 
            return ExcuteSqlConnector.ExceSqlReturnNew(connStr, DBName, sqlTxt);
        }
        public override int GetBackcustomerSelect(string parid, string DBName)
        {
            if (string.IsNullOrEmpty(parid))
                parid = PubConstant.hdCorp;
            string sqlTxt = @"SELECT Count(*) as totalNumber FROM  BD_CUBASDOC WHERE [pk_corp] = '" + EscapeSqlValue(parid) + "'";
            string connStr = Common.CustomConfigurationManager.Connection;
            //默认从登陆的账套中取 
            return Convert.ToInt32(ExcuteSqlConnector.ExceSqlReturnNew(connStr, DBName, sqlTxt).Rows[0]["totalNumber"]);
        }
        public override DataTable GetCollectionInfoList(string fullname, string loginname, string usercode, string DBName)
        {
            string str = string.Empty;
            if (fullname.Length > 0)
            {
                str += " AND c.fullname like '%" + EscapeSqlValue(fullname) + "%'";
            }
            if (loginname.Length > 0)
            {
                str += " AND c.loginname like '%" + EscapeSqlValue(loginname) + "%'";
            }

            if (usercode.Length > 0)
            {
                str += " AND c.usercode like '%" + EscapeSqlValue(usercode) + "%'";
            }



            string sql = @"SELECT c.pk_user AS 人员编码,
		         c.fullname AS 姓名,
		         c.loginname AS 登录名,
		         c.qq AS QQ,
		         c.usercode AS 身份证,
		         c.picturepath AS 所在地区,
		         c.phone AS 联系方式,
		         c.remark AS 备注";

            var fromSql = @" FROM tk_user AS c";

            StringBuilder wheresql = new StringBuilder();
            StringBuilder builder = wheresql.Append(" WHERE (c.dr = 0 OR c.dr = '0') ");
            StringBuilder builder2 = wheresql.Append(" " + str + "");

            return ExcuteSqlConnector.ExceSqlReturnNew(new DALBase().GetConnectionString(), DBName, sql + fromSql + wheresql);
        }

#if false // repeat of ERPA8Top_98_3.TeamsAndPhotoWall.cs (EscapeSqlValue): the copy there is built
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif

        private static string EscapeSqlIdentifier(string value)
        {
            return value == null ? null : value.Replace("]", "]]");
        }
    }
}
