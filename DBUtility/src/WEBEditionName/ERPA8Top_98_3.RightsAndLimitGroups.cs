/*
 * Builds SQL Server statements as text for producers, login permission checks, gate-device rights,
 * personnel phone binding and limit groups, and runs them through DBCenter against the database
 * named by DBName. Each caller-supplied string is placed inside quotes through EscapeSqlLiteral,
 * and each caller-supplied column name goes through QuoteSqlIdentifier. The paged queries number
 * rows with ROW_NUMBER and fill a ref count from a separate count query that uses the same filter.
 * Limit groups are soft-deleted through deletesign, so the existence checks, the paging and the
 * creator link only consider rows where deletesign is 0.
 */
using System;
using System.Data;
using System.Text;


namespace DBUtility.WEBEditionName
{
    internal partial class ERPA8Top_98_3 : BaseWEBEditionName
    {
        /// <summary>
        /// 设置生产商
        /// </summary>
        /// <param name="btypeid"></param>
        /// <param name="fullname"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int SetProducer(string btypeid, string fullname, string DBName)
        {
            // Updates the Prototype row whose OrganizationtypeID equals btypeid, writing btypeid
            // into prototypename and fullname into both fullname and fastsequence. The return
            // value is DBCenter's affected-row count, so 0 means no row had that id.
            StringBuilder sb = new StringBuilder();
            string[] str = new string[9];
            str[0] = "UPDATE Prototype SET prototypename = '";
            str[1] = EscapeSqlLiteral(btypeid);
            str[2] = "',fullname = '";
            str[3] = EscapeSqlLiteral(fullname);
            str[4] = "',fastsequence='";
            str[5] = EscapeSqlLiteral(fullname);
            str[6] = "' WHERE OrganizationtypeID = '";
            str[7] = EscapeSqlLiteral(btypeid);
            str[8] = "'";
            sb.Append(String.Concat(str));

            return DBCenter.ExecuteNonQuery(sb.ToString(), DBName);


        }

        /// <summary>
        /// 登入判断权限
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override string IsUserPower(string DBName)
        {
            // Reads httpisnotipaccess from tb_ParameterSetting and casts it to nvarchar, so the
            // caller receives the setting as a string.
            string strSql = "select cast(httpisnotipaccess as nvarchar) from tb_ParameterSetting";
            return DBCenter.GetScalar(strSql, DBName);
        }


        /// <summary>
        /// 获取路由机权限列表
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <param name="count"></param>
        /// <param name="where"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetWLTUserRightsList(int page, int pagesize, ref int count, string where, string DBName)
        {
            // The where argument is a column name, not a SQL condition. For example, "isweb" adds
            // " and a.[isweb] is not null and a.[isweb]=1", which keeps only gates with that flag
            // set.
            var sb = new StringBuilder("");
            if (!string.IsNullOrEmpty(where))
            {
                string column = QuoteSqlIdentifier(where);
                string[] arr = { " and a.", column, " is not null and a.", column, "=1" };
                sb.Append(string.Concat(arr));
            }
            // The count uses the same base filter and the same column filter as the paged query,
            // so count matches the full result before paging.
            var countsql = string.Concat("select count(*) from gate a where f_deletebegin = 0 and f_deletebegin1=0  and ICstue=0 and isnull(f_outtypes,0)=0", sb.ToString());
            count = (int)DBCenter.ExecuteScalar(countsql, DBName);
            // page is a row offset: with page=20 and pagesize=10 the query keeps identify 21 to
            // 30, in descending f_ICGuid order. BcNumber is numbered the same way as identify, and
            // the columns set to '不支持' are fixed text rather than data.
            var rsql = string.Format(@"select * from (SELECT identify=ROW_NUMBER() OVER(order by  a.f_ICGuid DESC),a.f_ICGuid,a.f_ICName,""BcNumber""=ROW_NUMBER() OVER(order by a.f_ICGuid desc),a.f_ICReadBegin,
a.f_ICDirect,a.address,a.f_Debug, a.sb, a.isinbarcode, ProducePNone,f_guid='不支持',
picmin,pic,picmin2,pic2,m1,m2,n.model,n.dm,
typeid3=(select StoTypeId from b_storagetype where name ='默认仓库'),f_picsrc='不支持',f_mispaiPanPNone='不支持',f_mispaiBangPNone='不支持',n.f_mden,Isisstorage from gate a
left join gate_Embedded n on a.f_ICGuid=n.f_ICGuid
where f_deletebegin = 0 and f_deletebegin1=0  and ICstue=0 and isnull(f_outtypes,0)=0 {2}) m where identify between {0} and {1}",
page + 1, page + pagesize, sb.ToString());
            return DBCenter.GetDataSet(rsql, DBName).Tables[0];

        }


        /// <summary>
        /// 获取是否启用指纹模板信息
        /// </summary>
        /// <param name="typeid"></param>
        /// <param name="VirualName"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetisstopUserRegister(string typeid, string VirualName, string DBName)
        {
            // With no VirualName, only rows with an eptid are kept; otherwise only rows where the
            // named column is not null are kept.
            string s = "";
            if (!(string.IsNullOrEmpty(VirualName)))
            {
                s = string.Concat(" and ", QuoteSqlIdentifier(VirualName), " is not null");
            }
            else
            {
                s = " and eptid is not null";
            }
            string[] array = new string[7];
            // Matches personnel by either Organizationtypeid or AssistantType. The CASE maps
            // empstopficitation 2 to 1, so rows with 0, 1 or 2 pass, and only 0 is labelled '启用'.
            // The raw value is returned again as quansheng.
            array[0] = " SELECT loginid,prototypename,fullname,eptid,picture,userprototypeid,case when empstopficitation  = 0 then '启用' else '停用'  end as empstopficitation,empstopficitation as quansheng FROM sys_Personnel WHERE (Organizationtypeid  = '";
            array[1] = EscapeSqlLiteral(typeid);
            array[2] = "' or AssistantType = '";
            array[3] = EscapeSqlLiteral(typeid);
            array[4] = "')  and ((case when empstopficitation = 2 then 1 else empstopficitation  end in (0,1)))  and statue = 0 ";
            array[5] = s;
            array[6] = "  order by sys_Personnel.sortid+0 asc ";
            string sqlstr = string.Concat(array);
            DataTable ds = DBCenter.GetDataSet(sqlstr, DBName).Tables[0];
            return ds;
        }

        /// <summary>
        /// 手机修改绑定手机模式
        /// </summary>
        /// <param name="loginid"></param>
        /// <param name="guid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool updateBindingPnoneMode(string loginid, string guid, string DBName)
        {
            // Stores guid in labelvideo and sets the binding flag to 1 for the given loginid. The
            // method returns true only if at least one row was updated.
            string[] arr = { "update sys_Personnel set labelvideo='", EscapeSqlLiteral(guid), "', is글bd=1 where loginid='", EscapeSqlLiteral(loginid), "'" };

            var sb = string.Concat(arr);
            return DBCenter.ExecuteNonQuery(sb, DBName) > 0;

        }
        /// <summary>
        /// 手机删除绑定手机模式
        /// </summary>
        /// <param name="loginid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool delBindingPnoneMode(string loginid, string DBName)
        {
            // Undoes the binding by writing '0' into labelvideo and isGroupCode. It returns false
            // when no personnel row has that loginid.
            string sql = string.Concat(@"update sys_Personnel set labelvideo='0' ,isGroupCode='0' where loginid='", EscapeSqlLiteral(loginid), "'");
            return DBCenter.ExecuteNonQuery(sql, DBName) > 0;
        }
        /// <summary>
        /// 获取权限组
        /// </summary>
        /// <param name="DBName"></param>
        /// <param name="pagesize">显示记录数</param>
        /// <param name="page">当前的记录</param>
        /// <param name="count"></param>
        /// <returns></returns>
        public override DataTable GetRightsGroup(string DBName, int pagesize, int page, ref int count)
        {
            // Pages the non-deleted limit groups newest first by Createtime, using page as an
            // offset in the same way as GetWLTUserRightsList, so page=0 with pagesize=15 returns
            // rows 1 to 15.
            string sqlstr = string.Format(@"select * from (select identify =ROW_NUMBER() OVER(order by Createtime desc),* from Limitgroup where deletesign=0) a where identify between {0} and {1}", page + 1, page + pagesize);

            string countsql = string.Format("select  count(*) from Limitgroup where deletesign=0");
            count = (int)DBCenter.ExecuteScalar(countsql, DBName);

            return DBCenter.GetDataSet(sqlstr, DBName).Tables[0];
        }

        /// <summary>
        /// 判断限制是否存在
        /// </summary>
        /// <param name="limitCode"></param>
        /// <param name="limitName"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool ExistLimitGroup(string limitCode, string limitName, string DBName)
        {
            // Reports a clash if either the code or the name is already used by a non-deleted
            // group, so a soft-deleted group's code and name can be reused.
            string sqlstr = string.Format("select count(*) from Limitgroup  where (limitCode='{0}' or limitName='{1}') and deletesign = 0", EscapeSqlLiteral(limitCode), EscapeSqlLiteral(limitName));
            return ((int)DBCenter.ExecuteScalar(sqlstr, DBName) > 0) ? true : false;

        }

        /// <summary>
        /// 修改限制
        /// </summary>
        /// <param name="LimitId">Id</param>
        /// <param name="limitCode">限制代码</param>
        /// <param name="limitName">限制名称</param>
        /// <param name="comment">备注</param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool EditLimitGroup(string LimitId, string limitCode, string limitName, string comment, string DBName)
        {
            // Updates by Id only and does not check deletesign, so a soft-deleted group can still
            // be edited. Callers check for clashes first with ExistEditLimitGroup.
            string s = "update limitgroup set  limitCode='{0}',limitName='{1}',comment='{2}' where Id='{3}'";
            string sqlstr = string.Format(s, EscapeSqlLiteral(limitCode), EscapeSqlLiteral(limitName), EscapeSqlLiteral(comment), EscapeSqlLiteral(LimitId));

            return DBCenter.ExecuteNonQuery(sqlstr, DBName) > 0;
        }

        /// <summary>
        /// 删除限制
        /// </summary>
        /// <param name="id"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool DelLimitGroup(string id, string DBName)
        {

            // Soft-deletes the group by setting deletesign to 1. Its personnellimit links are then
            // hard-deleted, but only if the group row was found.
            string sql = string.Format(@"update Limitgroup set deletesign=1 where Id = '{0}'", EscapeSqlLiteral(id));
            if (DBCenter.ExecuteNonQuery(sql, DBName) > 0)
            {

                sql = string.Format(@"delete from Personnellimit where Limitid = '{0}'", EscapeSqlLiteral(id));
                int del = DBCenter.ExecuteNonQuery(sql, DBName);
                // Returns true even when no links were removed, because a group may have no
                // members.
                return true;

            }
            // An unknown id touches neither table.
            return false;

        }

        /// <summary>
        /// 添加限制
        /// </summary>
        /// <param name="limitCode"></param>
        /// <param name="limitName"></param>
        /// <param name="comment"></param>
        /// <param name="DBName"></param>
        /// <param name="LoginID"></param>
        /// <returns></returns>
        public override bool AddLimitGroup(string limitCode, string limitName, string comment, string DBName, string LoginID)
        {

            // Createtime is written as DateTime.Now formatted in the current culture. A failed
            // insert returns false without attempting the link insert.
            string sqlstr = string.Format(@"insert into Limitgroup(limitCode,limitName,comment,Createtime,deletesign) values('{0}','{1}','{2}','{3}',0)", EscapeSqlLiteral(limitCode), EscapeSqlLiteral(limitName), EscapeSqlLiteral(comment), DateTime.Now.ToString());
            bool flag = (DBCenter.ExecuteNonQuery(sqlstr, DBName) > 0);
            if (flag)
            {
                // The new group's Id, looked up by its limitCode, is written as limitid here, so
                // links made at creation match the Id that DelLimitGroup deletes links by;
                // the creator is linked only if the loginid matches a sys_Personnel row, otherwise
                // zero rows are inserted and the method still returns true.
                sqlstr = string.Format(@"insert into personnellimit(limitid,prototypename,fullname,loginid) 
 select  (select top 1 g.Id from Limitgroup g where g.limitCode='{0}' and g.deletesign=0 order by g.Createtime desc),s.prototypename,s.fullname,s.loginid from sys_Personnel s where s.loginid='{1}'", EscapeSqlLiteral(limitCode), EscapeSqlLiteral(LoginID));
               int ds = DBCenter.ExecuteNonQuery(sqlstr, DBName);
            }
            return flag;

        }

        /// <summary>
        /// 判断修改后的限制是否已经存在
        /// </summary>
        /// <param name="LimitId"></param>
        /// <param name="limitCode"></param>
        /// <param name="limitName"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool ExistEditLimitGroup(string LimitId, string limitCode, string limitName, string DBName)
        {

            // The same check as ExistLimitGroup, but Id != LimitId leaves the edited group out, so
            // saving it with its own unchanged code or name is not a clash.
            string sqlstr = string.Format(@"select count(*) from Limitgroup where Id !='{2}' and (limitCode='{0}' or limitName='{1}') and deletesign = 0", EscapeSqlLiteral(limitCode), EscapeSqlLiteral(limitName), EscapeSqlLiteral(LimitId));
            return ((int)DBCenter.ExecuteScalar(sqlstr, DBName) > 0);
        }

        /// <summary>
        /// 获取权限组里的基本模板
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetFastSetRightsGroup(string DBName)
        {
            StringBuilder sb = new StringBuilder();
            // Rows whose dm is empty get '999999' as their first sort key, and the others get
            // NULL. SQL Server sorts NULL first in ascending order, so entries with a dm come
            // first, then empty ones, each group ordered by Ruleid.
            sb.Append(@"select TYPENAME,Comment,isExhaust,isBarcode,isticket,isVisitor,seePresenceOut,isselect,id from RightItems  order by case when dm='' then '999999' end,Ruleid");

            return DBCenter.GetDataSet(sb.ToString(), DBName).Tables[0];

        }

        /// <summary>
        /// 获取权限组已有权限
        /// </summary>
        /// <param name="id"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetRightsByRightsGroupId(string id, string DBName)
        {
            StringBuilder sb = new StringBuilder();
            // Adds a constant identify column of '1' next to the group's right flags, so the
            // result has an identify column even though this query is not paged.
            sb.Append(string.Concat(@"select identify='1',createtime,TYPENAME,Comment,isExhaust,isBarcode,isticket,isVisitor,seePresenceOut,isselect,id from Limitgroup where Id='", EscapeSqlLiteral(id), "' "));

            return DBCenter.GetDataSet(sb.ToString(), DBName).Tables[0];
        }

        private static string EscapeSqlLiteral(string value)
        {
            // Doubles each single quote, so "O'Neil" becomes "O''Neil" inside the quoted literal.
            // null is returned as null, and string.Concat and string.Format then insert it as
            // empty text, giving ''.
            return value == null ? null : value.Replace("'", "''");
        }

        private static string QuoteSqlIdentifier(string name)
        {
            // Wraps the name in brackets and doubles any closing bracket, so "a]b" becomes
            // "[a]]b]". A null name throws, which is why both callers test IsNullOrEmpty first.
            return "[" + name.Replace("]", "]]") + "]";
        }


    }
}
