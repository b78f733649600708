using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Data.Common;
namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 类名称:PunchListQuery
    /// </summary>
    public partial class PunchListQuery:BaseWEBEditionName
    {
        #region ax_mch_ptypepack 保存组合商品明细表
        /// <summary>
        /// 保存组合商品明细表
        /// </summary>
        /// <param name="BillNumberID">单据编号</param>
        /// <param name="DBName">数据库名</param>
        /// <returns></returns>
        public int InsertPtype(string BillNumberID, string DBName)
        {
            string p_no = string.Empty;  //商品编号
            string p_uuid = string.Empty; //商品明细 uuid
            string p_oid = string.Empty; //原uuid
            string inXMLStrInfo = DbHelperSQL.CreateSQlString("SELECT xml_content FROM ax_mch_remote_down_queue WHERE billNumber='{0}' AND is_executed={1}", EscapeSqlLiteral(BillNumberID), clsPublicInfo.ExecStatus_WCZ);
            DataTable dt = DbHelperSQL.ExecuteDataSet(DBHelperOleDb.GetConnectionString(DBName), CommandType.Text, inXMLStrInfo).Tables[0];
            
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    p_no = Convert.ToString(dt.Rows[i]["p_no"]);
                    string inputStrInfo = DbHelperSQL.CreateSQlString("SELECT xml_content FROM ax_mch_remote_down_queue WHERE p_no={0} AND eid={1}", p_no, clsPublicInfo.EIDOK);
                    DataTable dtinput = DbHelperSQL.ExecuteDataSet(DBHelperOleDb.GetConnectionString(DBName), CommandType.Text, inputStrInfo).Tables[0];
                    if (dtinput.Rows.Count > 0)
                    {
                        p_oid = Convert.ToString(dtinput.Rows[0]["pn_id"]);
                        p_uuid = Convert.ToString(dtinput.Rows[0]["uuid"]);
                    }
                    inXMLStrInfo += DbHelperSQL.CreateSQlString(@"UPDATE ax_mch_remote_down_queue SET billNumber='{0}', eid={1}, p_oid={2}, p_no={3} WHERE uuid={4} ;"
                                                                , EscapeSqlLiteral(BillNumberID), "", p_oid, p_uuid, "", p_no, Convert.ToString(dt.Rows[i]["uuid"]), DateTime.Now.ToString());
                }
                return DbHelperSQL.ExecuteNonQuery(DBHelperOleDb.GetConnectionString(DBName), inXMLStrInfo);
            }
            else
            {
                inXMLStrInfo = DbHelperSQL.CreateSQlString(@"UPDATE ax_mch_remote_down_queue SET num={1} WHERE billNumber='{0}' ;"
                                                                        , EscapeSqlLiteral(BillNumberID), clsPublicInfo.ExecStatus_Cl);
                inXMLStrInfo = inXMLStrInfo + " UPDATE ax_mch_remote_down_queue SET is_executed=1 WHERE billNumber='" + EscapeSqlLiteral(BillNumberID) + "' ;";
                DbHelperSQL.ExecuteNonQuery(DBHelperOleDb.GetConnectionString(DBName), inXMLStrInfo);
                return 1;
            }
        }
        #endregion


        #region CreatePromoPtype 保存促销规则
        /// <summary>
        /// 保存组合商品促销规则
        /// </summary>
        /// <param name="DBName">数据库名称</param>
        /// <returns></returns>
        public bool CreatePromoPtype_List(string DBName)
        {
            StringBuilder sqlStrInfo = DbHelperSQL.CPSB();
            string checkSqlInfo = "SELECT COUNT(*) FROM sysobjects WHERE id = object_id(N'[dbo].[ax_mch_promo_ptype_list]')";
            string retun = DbHelperSQL.ExecuteScalar(DBHelperOleDb.GetConnectionString(DBName), checkSqlInfo).ToString();
            if (Convert.ToInt32(retun)!=0)//存在对应版本的表
            {
                return true;
            }
            else//不存在对应版本的表
            {
                sqlStrInfo = DbHelperSQL.CPSB();
                sqlStrInfo.Append("CREATE TABLE [dbo].[ax_mch_promo_ptype_list] ( ");//购物【组合商品和组合商品加】
                sqlStrInfo.Append("[id] int IDENTITY(1,1) NOT NULL ,"); //标识列，从1开始递增1
                sqlStrInfo.Append("[uuid] varchar(60) NOT NULL ,");//促销规则id【作为关联键】
                sqlStrInfo.Append("[ptype_id] varchar(60) NULL ,");//组合商品ID
                sqlStrInfo.Append("[promoname] varchar(60) NULL ,");//促销活动名称
                sqlStrInfo.Append("[beginling] varchar(40) NULL ,");//开始领取时间
                sqlStrInfo.Append("[endling] varchar(40) NULL ,");//结束领取时间
                sqlStrInfo.Append("[endingPeriod] varchar(40) NULL ,");//有效期天数
                sqlStrInfo.Append("[beginTime] varchar(40) NULL ,");//有效开始期间
                sqlStrInfo.Append("[endTime] varchar(40) NULL ,");//有效结束期间
                sqlStrInfo.Append("[isValid] varchar(60) NULL ,");//是否使用
                sqlStrInfo.Append("[memo] varchar(60) NULL ,");//备注
                sqlStrInfo.Append("[barcode] varchar(60) NULL ,");//促销券号列号规则
                sqlStrInfo.Append("[promotype] varchar(60) NULL ,");//促销券类型
                sqlStrInfo.Append("[amount] varchar(40) NULL ,");//发券数量 每活动对应发券数
                sqlStrInfo.Append("[subgrade] varchar(60) NULL ,");//组合商品条件 1加价换购2折价换购
                sqlStrInfo.Append("[files] varchar(60) NULL ,");//状态
                sqlStrInfo.Append("[Bestore] varchar(60) NULL ,");//生效门店范围
                sqlStrInfo.Append("[privilege] varchar(60) NULL ,");//是否可叠加使用
                sqlStrInfo.Append("[privisely] varchar(60) NULL ,");//是否仅限会员领取
                sqlStrInfo.Append("[instruction] varchar(200) NULL ,");//规则说明
                sqlStrInfo.Append("[member_grade] varchar(200) NULL ,");//会员条件
                sqlStrInfo.Append("[regdate] varchar(60) NULL, ");//创建日期
                sqlStrInfo.Append("[moduser] varchar(60) NULL,"); //最后修改用户
                sqlStrInfo.Append("[type] varchar(60) NULL, ");//加：类型
                sqlStrInfo.Append("[Bemployee] varchar(60) NULL, ");//加：客户选择柜员
                sqlStrInfo.Append("[Bcustomer] varchar(60) NULL ");//加：客户选择客户
                sqlStrInfo.Append("CONSTRAINT [PK_ax_mch_promo_ptype_list] PRIMARY KEY( ");
                sqlStrInfo.Append("[id] ASC ");
                sqlStrInfo.Append(") WITH ("); //索引的建立及填充空间
                sqlStrInfo.Append("PAD_INDEX = OFF,");   //PAD_INDEX：索引中间级（非叶级）上的每个索引页的空闲程度
                sqlStrInfo.Append("STATISTICS_NORECOMPUTE = OFF,");     //STATISTICS_NORECOMPUTE：指定用于满足查询需求的索引中的数据统计信息是否为最新的
                sqlStrInfo.Append("IGNORE_DUP_KEY = OFF,");   //IGNORE_DUP_KEY：为不唯一的聚集索引中的重复键值指定 ON 或 OFF
                sqlStrInfo.Append("ALLOW_ROW_LOCKS = ON,");   //ALLOW_ROW_LOCKS：取决于索引的访问方式
                sqlStrInfo.Append("ALLOW_PAGE_LOCKS = ON");    //ALLOW_PAGE_LOCKS=ON指定在访问索引时允许使用页锁。
                sqlStrInfo.Append(") ON [PRIMARY] "); //指定索引服从的文件存储组
                sqlStrInfo.Append(") ON [PRIMARY]"); //文件存储组
                int retunstr = DbHelperSQL.ExecuteNonQuery(DBHelperOleDb.GetConnectionString(DBName), sqlStrInfo.ToString());
                return retunstr != 0;
            }
        }
        #endregion

        #region 促券发放表ax_mch_promo_give
        /// <summary>
        /// 保存促券发放表资料
        /// </summary>
        /// <param name="count">输出参数</param>
        /// <param name="btypeid">网站ID</param>
        /// <param name="billNid">单号(未执行数据新增时的记录).</param>
        /// <param name="pagesize">每页数量</param>
        /// <param name="page">所在页数</param>
        /// <param name="DBName">数据库名</param>
        /// <param name="BillType">单据类型</param>
        /// <param name="TypeUseruuID">用户UUID</param>
        /// <returns></returns>
        public override DataTable SavePromoGive(ref int count, string btypeid, string billNid, int pagesize, int page, string DBName, string BillType, string TypeUseruuID)
        {
            //用途确认是否添加过了. 添加过了的数据. 编号会被变动. 
            if (base.CheckBillNid(this, DBName))
            {
                if (btypeid.Trim().Length == 0)
                {
                    bool res = base.Bb_SetBBillNIDFg(this, btypeid, billNid, DBName, BillType, TypeUseruuID);
                }
            }

            //如果是网站没要判断
            string strsql = @"SELECT 
                C.*, D.promoname, D.files,KK.PromoValue,KK.PAGE_FILE_NAME
                FROM 
                ax_mch_maquette
                AS C , ax_mch_promo_save AS D,ax_WEB_MAIN_PAGE AS KK
                WHERE 1=1 {0}
                 AND    KK.uuid=C.ID
                 AND   D.TypeFrom=0 AND  D.uuid=C.billnNid 
                 AND  C.upId IN (SELECT uuid FROM   ax_PRM_SalePromotionRule  WHERE ptype=3 AND S_ID={1} AND P_ID={2}) 
                   AND  C.runstate=2  AND D.is_enabled=1    AND uuid 
               IN (SELECT billid FROM ax_MCH_ReceivePromo where billnID='{3}' AND BillType='{4}' AND  TypeUseruuID='{5}' AND is_enabled=1  ) ";
            strsql = string.Format(@" SELECT * FROM  (" + strsql + ") AS TEMP_TabelQuery  WHERE  TEMP_TabelQuery.Rownum BETWEEN {6} AND {6}+{7}"
                                     , btypeid.Trim().Length > 0 ? "" : " AND C.pz='3117001' AND C.S_ID=FIND_IN_SET ( '" + clsPublicInfo.S_ID + "', C.S_ID ) AND C.P_ID=FIND_IN_SET ( '" + clsPublicInfo.P_ID + "', C.P_ID ) AND C.client='XXDY' AND C.as_id=" + clsPublicInfo.S_ID + " AND C.ap_id=" + clsPublicInfo.P_ID + " " 
                                     , clsPublicInfo.S_ID, clsPublicInfo.P_ID, EscapeSqlLiteral(billNid), EscapeSqlLiteral(BillType), EscapeSqlLiteral(TypeUseruuID),
                                       page + 1, pagesize);

            string sqlStrCount = string.Format(@"SELECT COUNT(*) AS TID FROM({0}) AS TEMP_TabelQuery", strsql);
            count = Convert.ToInt32(DbHelperSQL.ExecuteScalar(DBHelperOleDb.GetConnectionString(DBName), sqlStrCount));
            return DbHelperSQL.ExecuteDataSet(DBHelperOleDb.GetConnectionString(DBName), CommandType.Text, strsql).Tables[0];
        }
        #endregion

        #region 赠券查询
        /// <summary>
        /// 赠券查询
        /// </summary>
        /// <param name="ptypeId">促券id</param>
        /// <param name="strDateLD">领取时间起始时间</param>
        /// <param name="endDateLD">领取时间结束时间</param>
        /// <param name="strDateCX">促销时间起始时间</param>
        /// <param name="endDateCX">促销时间结束时间</param>
        /// <param name="saleitemid">促销商品编号</param>
        /// <param name="promoName">返券规则名称</param>
        /// <param name="pageSize">每页数量</param>
        /// <param name="page">所在页数</param>
        /// <param name="counts">放回符合查询结果的记录总数</param>
        /// <param name="DBName">库名</param>
        /// <returns></returns>
        public override DataTable GetPromoGive(string ptypeId, string strDateLD, string endDateLD, string strDateCX, string endDateCX, string saleitemid, string promoName, int pageSize, int page, ref int counts, string DBName)
        {
            string sqlWhere = string.Empty;
            if (ptypeId.Trim().Length != 0)
            {
                sqlWhere += DbHelperSQL.CreateSQlString(@" AND ptype_id LIKE '%{0}%'", EscapeSqlLiteral(ptypeId));
            }
            if (strDateLD.Trim().Length != 0)
            {
                sqlWhere += DbHelperSQL.CreateSQlString(@" AND beginling>='{0}' ", EscapeSqlLiteral(strDateLD));
            }
            if (endDateLD.Trim().Length != 0)
            {
                sqlWhere += DbHelperSQL.CreateSQlString(@" AND beginling<='{0}' ", EscapeSqlLiteral(endDateLD));
            }
            if (strDateCX.Trim().Length != 0)
            {
                sqlWhere += DbHelperSQL.CreateSQlString(@" AND beginTime>='{0}' ", EscapeSqlLiteral(strDateCX));
            }
            if (endDateCX.Trim().Length != 0)
            {
                sqlWhere += DbHelperSQL.CreateSQlString(@" AND beginTime<='{0}' ", EscapeSqlLiteral(endDateCX));
            }
            if (saleitemid.Trim().Length != 0)
            {
                sqlWhere += DbHelperSQL.CreateSQlString(@" AND barcode LIKE '%{0}%' ", EscapeSqlLiteral(saleitemid));
            }
            if (promoName.Trim().Length != 0)
            {
                sqlWhere += DbHelperSQL.CreateSQlString(@" AND promoname LIKE '%{0}%' ", EscapeSqlLiteral(promoName));
            }
            string sqlPageListInfo = DbHelperSQL.CreateSQlString(@"SELECT * FROM (SELECT ROW_NUMBER() OVER(ORDER BY regdate) AS RowNumber,* FROM ax_mch_promo_given WHERE 1=1 {0}) WHERE RowNumber BETWEEN {1}*{2}+1 AND ({1}+1)*{2} "
                , sqlWhere, page, pageSize);
            string sqlCountInfo = DbHelperSQL.CreateSQlString(@" SELECT COUNT(*) FROM ax_mch_promo_given WHERE 1=1 {0} ", sqlWhere);
            counts = Convert.ToInt32(DbHelperSQL.ExecuteScalar(DBHelperOleDb.GetConnectionString(DBName), sqlCountInfo));
            return DbHelperSQL.ExecuteDataSet(DBHelperOleDb.GetConnectionString(DBName), CommandType.Text, sqlPageListInfo).Tables[0];
        }
        #endregion

        #region 设置数量
        /// <summary>
        /// 设置数量
        /// </summary>
        /// <param name="pqty">数量</param>
        /// <param name="billNumberID">单号</param>
        /// <param name="DBName">库名</param>
        /// <returns></returns>
        public override bool SetPtypeqty(string pqty, string billNumberID, string DBName)
        {
            string strSql = DbHelperSQL.CreateSQlString(@"update ax_mch_remote_down_queue set billBarCode='{0}' where billNumber='{1}' ", EscapeSqlLiteral(pqty), EscapeSqlLiteral(billNumberID));
            return DbHelperSQL.ExecuteNonQuery(DBHelperOleDb.GetConnectionString(DBName), strSql) > 0;
        }
        #endregion

#if false // repeat of PunchListQuery.UnfinishedAndCarLoadBills.cs (EscapeSqlLiteral): the copy there is built
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}
