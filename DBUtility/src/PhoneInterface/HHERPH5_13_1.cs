/*
 * Front-warehouse edition of the phone interface. It derives from MITEDEX_13_0 and overrides the
 * SQLite fill, the type price lists, order call bodies, VIP card inserts, goods price lookup and
 * serial checks. Most overrides first handle their own tables or cases, then hand back to the base
 * class. InsertVipCard fills the inherited insertVipCard field before it calls the base.
 * PhoneInterFactory makes a new instance for every request, so this per-request field is not
 * shared between requests.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using DBUtility;
using Model;
using Model.JsonClass;
using Dapper;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 前置仓接口
    /// </summary>
    internal class HHERPH5_13_1:MITEDEX_13_0 
    {
        /// <summary>
        /// Parameterless, so PhoneInterFactory.Editions lists this class and
        /// Activator.CreateInstance can build it.
        /// </summary>
        public HHERPH5_13_1()
        {
        }
        /// <summary>
        /// 往手持数据库插入【价可号及基本信息】，使用SQLite插入
        /// </summary>
        public override bool Belrator_PriceType_BasicInfoData_FillSqlite(string DbName, string connectstr, string typeid, string EditionName, string xiwamaxnumber, ArrayList TN)
        {
            // A null list means the caller named no tables, so CommonFun's full PDA table list is
            // used.
            if(TN==null)
            {
                TN = CommonFun.GetPDATableNameList();
            }
            //用Sqlite装载Ctypecy表
            bool blresult = false;
            // Runs only when the list names python3_Ctypecy. A failed fill returns false at once,
            // so the base fill never runs.
            if(TN.Contains("python3_Ctypecy"))
            {
                blresult= DapperTableNameHelper.Ctypecy_FillSqlite(DbName, typeid);
                if (blresult == false)
                {
                    return false;
                }
            }
            //用Sqlite装载Ptypecy表
            if(ConvertHelper.ToInt(typeid) == 23 && TN.Contains("python3_Ptypecy"))
            {
                // Runs only when typeid converts to 23 and the list names python3_Ptypecy. Two
                // tables are written in turn into the same SQLite table python3_Ptypecy, and
                // either failure returns false.
                DataTable dataTable = new DataTable();
                if (TN.Contains("python3_Ptypecy"))
                {
                    dataTable = DapperTableNameHelper.Ptypecy_GetListDataTable(DbName,typeid);
                    blresult = CommonBLL.WriteMyData(dataTable, "python3_Ptypecy", connectstr);
                    if (blresult==false)
                    {
                        return false;
                    }
                }
                if (TN.Contains("python3_Ptypecy"))
                {
                    dataTable = DapperTableNameHelper.TypeCy_GetListDataTable(DbName,typeid);
                    blresult = CommonBLL.WriteMyData(dataTable, "python3_Ptypecy", connectstr);
                    if (blresult == false)
                    {
                        return false;
                    }
                }
            }

            // Runs with the same TN once the edition's own tables are loaded, so the base class
            // fills the remaining tables.
            return base.Belrator_PriceType_BasicInfoData_FillSqlite(DbName, connectstr, typeid, EditionName, xiwamaxnumber, TN);
            
        }
        public override DataTable GetATypeCYList(string DbName, string strWhere)
        {
            // Every result is limited to tuse=0. The caller's filter is wrapped in parentheses so
            // that an OR inside it cannot bypass that limit: "a=1 or b=2" becomes "(a=1 or b=2)
            // And tuse=0".
            if(string.IsNullOrEmpty(strWhere))
            {
                strWhere = "tuse=0";
            }
            else
            {
                strWhere = "(" + strWhere+") And tuse=0";
            }
            return DapperTableNameHelper.python3_TypeCy_GetListDataTable(DbName, strWhere);
        }
        public override DataTable GetPTypeCYList(string DbName, string strWhere)
        {
            // Same wrapping as in GetATypeCYList: an empty filter becomes just "tuse=0".
            if(string.IsNullOrEmpty(strWhere))
            {
                strWhere = "tuse=0";
            }
            else
            {
                strWhere = "(" + strWhere + ") And tuse=0";
            }
            // {0} is the config database, {1} the store number and {2} the filter. The union takes
            // a store's own prices from python3_Ctypecy2, plus the python3_Ctypecy rows (tuse=0)
            // whose tno has no store row, so store prices win. flag marks which source a row came
            // from. The LEFT JOIN keeps items that have no price row.
            string sql = "select convert(varchar(20),type) as type,p.typenumber,p.typename,cc.tsell ,cc.tmin ,ISNULL(cc.trlc,0) as trlc ,cc.taxremark "
                        + " from {0}.dbo.python3_PType as p LEFT JOIN "
                        + " ( "
                        + " select tno,tsell ,tmin ,ISNULL(trlc,0) as trlc ,taxremark,0 as flag from dbo.python3_Ctypecy2 where tstoreno='{1}' "
                        + " union "
                        + " SELECT tno,"
                        + " CASE  WHEN ISNULL(tsell,0)=0 THEN TSELL else tsell end  AS tsell  , "
                        + " CASE WHEN ISNULL(tmin,0)=0 THEN TMIN else tmin end AS tmin ,trlc,taxremark ,1 as flag"
                        + " FROM dbo.python3_Ctypecy where tuse=0 AND  tno not in (select tno from dbo.python3_Ctypecy2 where tstoreno = '{1}')"
                        +" ) as cc on cc.tno = p.typenumber"
                        + " WHERE {2}";
            // DbName serves as the store number here. Single quotes are doubled before it goes
            // into the '{1}' literal, so O'K becomes O''K.
            string storeNo = (DbName ?? string.Empty).Replace("'", "''");
            string query = string.Format(sql, CommonFun.GetConfigDB(), storeNo, strWhere);
            return DapperExtension.ExecuteQueryDataTable(query);
            
        }
        public override DataTable GetOrderCallBodyList(GetOrderCallBodyList json)
        {
            string Isorpda = "";
            DataTable dataTable = new DataTable();
            // Joins order type and database name, e.g. "17060" and "S01" give "17060S01".
            string type = json.orderType + json.DbName;
            // Order type 16000 keeps the base behaviour.
            if (json.orderType == "16000")
            {
                return base.GetOrderCallBodyList(json);
            }
            else
            {
                string value = "";
                // The lookup value is fetched only for order type 17060. Every other type sends an
                // empty tirsfitdcode.
                if (json.orderType == "17060")
                {
                    value = DapperTableNameHelper.GetOrderCallBodyList(this, json.orderType, json.DbName);
                }
                // Doubled braces emit literal braces. {1} fills both tnewqty and tamountofpicking,
                // so with order number N1 the text reads
                // {tpdaurl:'N1',tirsfitdcode:'',tnewqty:17060S01,tamountofpicking:17060S01}.
                Isorpda = string.Format("{{tpdaurl:'{0}',tirsfitdcode:'{2}',tnewqty:{1},tamountofpicking:{1}}}", json.orderNumber, type, value);
                return DapperExtension.ExecuteQueryDataTable(DapperExtension.InitContext(json.DbName), Isorpda, dataTable);
            }

        }
        /// <summary>
        /// 添加会员卡信息，管理端通知手持也需要调用
        /// </summary>
        public override string InsertVipCard(string DbName,InsertVip back)
        {
            // Rebuilt on each call, so keys from an earlier call on the same instance do not cause
            // Add to throw.
            insertVipCard = new Dictionary<string, object>();
            insertVipCard.Add("tstoreno", "0");
            insertVipCard.Add("tno", back.tcardno);
            insertVipCard.Add("tflag2", CommonFun.Change_tflag2(back.tflag2));

            insertVipCard.Add("tuse", "0");
            int tsex = 0;
            // Only the text "男" gives 1. Any other value, including null, gives 0.
            if (back.tsex == "男")
            {
                tsex = 1;
            }
            else
            {
                tsex = 0;
            }
            insertVipCard.Add("tsex", tsex);
            // The base insert runs after the dictionary is filled.
            return base.InsertVipCard(DbName, back);


        }
        /// <summary>
        /// 查询货号的销售价，会员价
        /// </summary>
        public override DataTable GetGoodsNumber(GetGoodsNumberRootObject back)
        {
            DataTable dataTable = new DataTable();
            string wheretype = "";
            string sqlseacchWhere = "";
            // Each filter is added only when its value is not blank, so an empty body gives an
            // empty where text.
            if (!string.IsNullOrWhiteSpace(back.body.phoneNumber))
            {
                wheretype = CommonBLL.AddWhere(wheretype, "python3_Ctypecy", back.body.phoneNumber, "tmobile");
            }
            if (!string.IsNullOrWhiteSpace(back.body.storeNumber))
            {
                wheretype = CommonBLL.AddWhere(wheretype, "python3_Ctypecy", back.body.storeNumber, "tstoreno");
            }
            string tflag2 = "0";

            DbContext context = DapperExtension.InitContext(back.DbName);
            // The finally block disposes the context even when the query throws. The exception
            // still propagates.
            try
            {
                tflag2 = context.session.ExecuteSingle<string>("python3_User", $" {context.DbName}tstoreno = 'C0101' and tno=@tno ", new { tno = back.body.storeNumber }, null, 30, System.Data.CommandType.TableDirect);

            }
            finally
            {
                if (context != null) { context.Dispose(); }
            }
            // barRule picks the column mapping: 0 uses the fixed type '026' with tstyleno, 1 uses
            // the tprice columns with tstyleno, and anything else uses the tprice columns with
            // tno.
            if (CommonFun.IsAtoD(back.body.barRule) == 0)
            {
                sqlseacchWhere = $"{{tflag2:'{tflag2}',tstoreno:'C0101',type:'026',tno:'python3_Ctypecy.tstyleno',ttmin:'python3_Ctypecy.tmin',ttlsell:'python3_Ctypecy.tsell',tprice_min: 'python3_Ctypecy.tmin',tprice4:'python3_Ctypecy.tsell',tprice: 'python3_Ctypecy.tsell',trlc: 'python3_Ctypecy.trlc',tnotaxprice:'python3_Ctypecy.taxremark',mobile: 'python3_Ctypecy.tmobile' }}";
            }
            else if (CommonFun.IsAtoD(back.body.barRule) == 1)
            {
                sqlseacchWhere = $"{{tflag2:'{tflag2}',tstoreno:'C0101',type:'tprice.ctype',ttype:'tprice.number',tno:'python3_Ctypecy.tstyleno',ttmin:'python3_Ctypecy.tmin',ttlsell:'python3_Ctypecy.tsell',tprice_min: 'python3_Ctypecy.tmin',tprice4:'python3_Ctypecy.tsell',tprice: 'python3_Ctypecy.tsell',trlc: 'python3_Ctypecy.trlc',tnotaxprice:'python3_Ctypecy.taxremark',mobile: 'python3_Ctypecy.tmobile' }}";
            }
            else
            {
                sqlseacchWhere = $"{{tflag2:'{tflag2}',tstoreno:'C0101',type:'tprice.ctype',ttype:'tprice.number',tno:'python3_Ctypecy.tno',ttmin:'python3_Ctypecy.tmin',ttlsell:'python3_Ctypecy.tsell',tprice_min: 'python3_Ctypecy.tmin',tprice4:'python3_Ctypecy.tsell',tprice: 'python3_Ctypecy.tsell',trlc: 'python3_Ctypecy.trlc',tnotaxprice:'python3_Ctypecy.taxremark',mobile: 'python3_Ctypecy.tmobile' }}";
            }
            // The chosen mapping and the phone/store filter go to python3_GetList under the alias
            // "p".
            return CommonBLL.python3_GetList(wheretype, "p", back.DbName,sqlseacchWhere, "python3_Ctypecy");
            

        }
        
        /// <summary>
        /// 在线退货，校验串码与所输入的货号是否一致
        /// </summary>
        public override DataTable BillBodyPTypeCheckSerial(BillBodyPTypeCheckSerialObject back)
        {
            string json = string.Empty;
            string serial = string.Empty;
            StringBuilder stbSerialError = new StringBuilder();
            StringBuilder stbSerialSuccess = new StringBuilder();
            // Each serial is appended in double quotes followed by a comma, and the trailing comma
            // is then trimmed. Serials A1 and B2 give "A1","B2".
            foreach (var item in back.body.productSerial)
            {
                serial = ConvertHelper.ConvertString(serial)+@""""+item + @""",";
            }
            serial = serial.TrimEnd(',');
            json = string.Empty;
            if (back.body.cashBox == "0")
            {
                json = @"""cashBox"":2,";
            }
            if (!CommonFun.IsNull(back.body.number))
            {
                stbSerialSuccess.Append("\"number\":\"\",");
            }
            if (!CommonFun.IsNull(back.body.type))
            {
                stbSerialSuccess.Append("\"type\":\"\",");
            }
            if (!CommonFun.IsNull(back.body.size))
            {
                stbSerialSuccess.Append("\"size\":\"\",");
            }
            if (!CommonFun.IsNull(back.body.colorNumber))
            {
                stbSerialSuccess.Append("\"colorNumber\":\"\",");
            }
            if (!CommonFun.IsNull(back.body.customType))
            {
                stbSerialError.Append("\"customType\":\"" + back.body.customType + "\"" + ",");
            }
            // Order type 17350 queries python3_Sproduct with the raw serial list. The return
            // inside try still disposes the context through finally.
            if (back.body.orderType == "17350")
            {
                DbContext context = DapperExtension.InitContext(back.DbName,3);
                try
                {
                    return context
                        .session.ExecuteQueryPagelist("python3_Sproduct", " tuse=0 order by tserial2 ",back.body.productSerial, "tserial");
                }
                finally
                {
                    if (context != null) { context.Dispose(); }
                }
            }
            else if (back.body.orderType == "22543")
            {
                // Order type 22543 passes the raw list, not the quoted text.
                return DapperTableNameHelper.BillBodyPTypeCheckSerial(this, back.DbName, back.body.productSerial);
            }
            else 
            {
                // For the other types, the quoted list is first passed through
                // python3_serialString when cashBox equals Change_tflag2("0").
                if (back.body.cashBox == CommonFun.Change_tflag2("0"))
                {
                    serial = CommonBLL.python3_serialString(back.DbName,serial, back.body.orderType);
                }
                
                return DapperTableNameHelper.BillBodyPTypeCheckSerial(this, back.DbName, serial);
            }


        }


    }
}
