using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using DBUtility;
using Model;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 客户关系管理
    /// </summary>
    public partial class IxreDex_12_0 : BaseWEBEditionName
    {
        /// <summary>
        /// 获取客户信息
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <param name="count"></param>
        /// <param name="typeid"></param>
        /// <param name="leveal"></param>
        /// <param name="begindate"></param>
        /// <param name="enddate"></param>
        /// <param name="fullname"></param>
        /// <param name="tel"></param>
        /// <param name="address"></param>
        /// <param name="lodeid"></param>
        /// <param name="btypeclass"></param>
        /// <param name="levelid"></param>
        /// <param name="bfbegindate"></param>
        /// <param name="bfenddate"></param>
        /// <param name="beginVisitOfMonth">回访类型（开始时间）</param>
        /// <param name="endVisitOfMonth">回访类型（结束时间）</param>
        /// <param name="areaID">客户区域</param>
        /// <param name="etypeID">店铺ID</param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetCustomersInfo(int page, int pagesize, ref int count, string typeid, string leveal, string begindate, string enddate, string fullname, string tel, string address, string lodeid, string btypeclass, string levelid,string bfbegindate,string bfenddate, string beginVisitOfMonth, string endVisitOfMonth, string areaID, string etypeID, string DBName)
        {
            string where = string.Format("  and  bt.typename = '{0}' ", "客户");

            if (string.IsNullOrEmpty(fullname) == false)
            {
                where = string.Format("{0} and  bf.fullname like '{1}' ", where, "%" + EscapeSql(fullname) + "%");
            }
            //跟进时间
            if (string.IsNullOrEmpty(begindate) == false && string.IsNullOrEmpty(enddate) == false)
            {
                var dateList = new List<string>();
                dateList.Add(where);
                dateList.Add(string.Format(" and"));
                dateList.Add(string.Format(" lf.operdate >= '{0}'", EscapeSql(begindate)));
                dateList.Add(string.Format(" and"));
                dateList.Add(string.Format(" lf.operdate <= '{0}'", EscapeSql(enddate)));
                dateList.Add(string.Format(" "));
                where = string.Concat(dateList);
            }

            //分配时间
            if (string.IsNullOrEmpty(bfbegindate) == false && string.IsNullOrEmpty(bfenddate) == false)
            {
                var dateList = new List<string>();
                dateList.Add(where);
                dateList.Add(string.Format(" and"));
                dateList.Add(string.Format(" bf.cjdate >= '{0}'", EscapeSql(bfbegindate)));
                dateList.Add(string.Format(" and"));
                dateList.Add(string.Format(" bf.cjdate <= '{0}'", EscapeSql(bfenddate)));
                dateList.Add(string.Format(" "));
                where = string.Concat(dateList);
            }

            if (string.IsNullOrEmpty(tel) == false)
            {
                where = string.Format("{0} and  bm.telno like '%{1}%' ", where, EscapeSql(tel));
            }

            if (string.IsNullOrEmpty(address) == false)
            {
                where = string.Format("{0} and  bm.[address] like '%{1}%' ", where, EscapeSql(address));
            }

            if (string.IsNullOrEmpty(lodeid) == false)
            {
                where = string.Format("{0} and  bt.providerid =  '{1}' ", where, EscapeSql(lodeid));
            }

            if (string.IsNullOrEmpty(btypeclass) == false)
            {
                where = string.Format("{0} and  bm.ClassID = '{1}' ", where, EscapeSql(btypeclass));
            }

            if (string.IsNullOrEmpty(levelid) == false)
            {
                where = string.Format("{0} and bt.levelid = '{1}' ", where, EscapeSql(levelid));
            }

            if (string.IsNullOrEmpty(typeid) == false)
            {
                where = string.Format("{0} and  bm.Typeid = '{1}' ", where, EscapeSql(typeid));
            }

            //客户回访时间（开始时间）
            if (string.IsNullOrEmpty(beginVisitOfMonth) == false)
            {
                if (Tools.DateTimeHelper.IsDate(beginVisitOfMonth))
                {
                    where = string.Format("{0} and  bt.LastVisitTime >='{1}' ", where, EscapeSql(beginVisitOfMonth));
                }
            }


            //客户回访时间（结束时间）
            if (string.IsNullOrEmpty(endVisitOfMonth) == false)
            {
                if (Tools.DateTimeHelper.IsDate(endVisitOfMonth))
                {
                    where = string.Format("{0} and  bt.LastVisitTime <= '{1}' ", where, EscapeSql(endVisitOfMonth));
                }
            }


            //客户区域
            if (string.IsNullOrWhiteSpace(areaID) == false)
            {
                where = string.Format("{0} and  bt.AreaID = '{1}' ", where, EscapeSql(areaID));
            }

            //店铺ID
            if (string.IsNullOrWhiteSpace(etypeID) == false)
            {
                where = string.Format("{0} and  bt.eid = '{1}' ", where, EscapeSql(etypeID));
            }

            string tablename = Common.GetDataTableName(Model.DataTableType.BasicInformationOfMembers);

            count = Convert.ToInt32(base.DataBaseManage().ExecuteScalarSql(DBName, string.Format(@"select Count(*) from zmd_btypeinfo bt 
                    left join {0} bm on bt.id=bm.id 
                    left join (select mm.*, nn.fullname as cjname, oo.fullname1
                    from (select bfe.*, case when ROW_NUMBER() over(partition by bfe.id order by bfe.createdate desc) = 1 then 1 else 0 end as IsMip
                    from zmd_beautybyfollowedby bfe) mm
                    left join tb_a_employee nn on mm.fistoperid = nn.ID
                    left join tb_a_employee oo on mm.Operid = oo.id
                    where mm.IsMip = 1) as bf on bt.id = bf.id where 1=1 {1}", tablename, where)));

            var sql = new StringBuilder();
            sql.Append(string.Format(@"select * from (select row_number() over(order by paixu asc,accdate desc) as rows,* 
from
(select row_number() over(order by bt.id desc) as rownumber,
bt.id,bt.[providerid],bt.providername,0 as IsVIPCard,bt.show_url,
bm.typeid,bm.typename,bm.address,bt.LastVisitTime,bt.regdate,
bm.accdate1 as accdate,bm.salemandid,bm.ClassID,bm.telno,
bm.Mobileno,bf.cjname,bf.cjdate,bf.fullname1 as fullname,bf.JJR as AfterOwner_Name,bf.JJRDate as AfterOwner_Date,j.JobName,
1 as paixu from zmd_btypeinfo bt 
left join  {0} bm on bt.id = bm.id 
left join  tb_a_job as j on bt.JobID = j.ID 
left join (select  mm.*,
nn.fullname as cjname, oo.fullname1
From 
(select bfe.*,case when
ROW_NUMBER() over(partition by bfe.id order by bfe.createdate desc) = 1 then 1 else 0 end
as IsMip,ROW_NUMBER() over(partition by bfe.id order by bfe.createdate desc) as RankNum
from zmd_beautybyfollowedby bfe)mm
left join   tb_a_employee nn on mm.fistoperid = nn.ID 
left join  tb_a_employee oo on mm.Operid = oo.id
 where mm.IsMip = 1)as bf on bt.id = bf.id
left join (select  top 1 * from  zmd_afte_emplist order by CreateDate desc)ck
 on bt.ID = ck.Fk_BasicInformationId  where 1=1 {1} 
) listTemp) listTemp where rows > ({3}-1)*{2} and rows <= {3}*{2}", tablename, where, pagesize, page));

            return DbHelperSQL.Query(base.DataBaseManage().CreateSqlConn(DBName), sql.ToString()).Tables[0];
        }

        
        /// <summary>
        /// 保存经纬度
        /// </summary>
        /// <param name="Lat">　纬度 </param>
        /// <param name="Long">  经度</param>
        /// <param name="typeid">客户的typeid</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns></returns>
        public override int SaveLatLong(string Lat, string Long, string typeid, string DBName)
        {
            var sql = string.Format(@" UPDATE Zmd_BTypeInfo SET ExactMapLong = '{0}',ExactMapLat = '{1}',LastModified = '{2}' WHERE TypeID = '{3}'", EscapeSql(Long), EscapeSql(Lat), DateTime.Now.ToString("yyyy-MM-dd HH:mm"), EscapeSql(typeid));
            var count = base.DataBaseManage().ExecuteNonQuerySql(DBName, sql);

            if (count == -1)
            {

                sql = string.Format(@"INSERT INTO Zmd_BTypeInfo(TypeID,ExactMapLong,ExactMapLat,LastModified) VALUES('{0}','{1}','{2}','{3}') ", EscapeSql(typeid), EscapeSql(Long), EscapeSql(Lat), DateTime.Now.ToString("yyyy-MM-dd HH:mm"));
                count = base.DataBaseManage().ExecuteNonQuerySql(DBName, sql);
            }

            return count;
        }

        /// <summary>
        /// 获取客户树形列表
        /// </summary>
        /// <param name="DBName"></param>
        /// <param name="TypeID"></param>
        /// <returns></returns>
        public override DataTable GetWLTCustomersTreeList(string DBName, string TypeID)
        {
            string tablename = Common.GetDataTableName(Model.DataTableType.BasicInformationOfMembers);
            var sql = new StringBuilder();
            if (string.IsNullOrEmpty(TypeID) == false)
            { sql.Append(string.Format(@" select b.TypeID , b.BTypeName , b.ExactMapLat AS Lat , b.ExactMapLong AS Long 
                                            from {0} b where b.base_status = 1 and b.typeid = '{1}' ", tablename, EscapeSql(TypeID))); }
            else
            {
                sql.Append(string.Format(@" select b.TypeID , b.BTypeName , b.ExactMapLat AS Lat , b.ExactMapLong AS Long from {0} b 
                                            where b.base_status = 1 ", tablename));
            }
            return base.DataBaseManage().GetDataTable(DBName, sql.ToString());

        }

        /// <summary>
        /// 保存指定客户的经纬度位置
        /// </summary>
        /// <param name="btypeid">客户的typeid</param>
        /// <param name="Longitude">经度</param>
        /// <param name="Latitude">纬度</param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int GetAddressResolution(string btypeid, string Longitude, string Latitude, string DBName)
        {
            var sql = new StringBuilder();
            sql.Append(" INSERT INTO Zmd_BTypeInfo(TypeID,LocalMapLong,LocalMapLat,LastModified) ");
            sql.Append(string.Format(@" VALUES('{0}','{1}','{2}','{3}') ",
                                                EscapeSql(btypeid), EscapeSql(Longitude), EscapeSql(Latitude),
                                                DateTime.Now.ToString("yyyy-MM-dd HH:mm")));
            return base.DataBaseManage().ExecuteNonQuerySql(DBName, sql.ToString());
        }

#if false // repeat of IxreDex_12_0.UploadImagesByDate.cs (EscapeSql): the copy there is built
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}
