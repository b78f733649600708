/*
 * Builds and runs the SQL behind the phone interface's report, login, shopping-cart and
 * order-detail queries, each driven by its own request model. The methods share no state. Each one
 * assembles SQL text from fixed fragments, resource strings and request fields, hands it to a
 * database helper and returns the resulting DataTable. The login and cart methods set ResCode and
 * ResMessage, and they catch every exception, log it and report a system error. The report and
 * order methods have no catch, so their exceptions reach the caller.
 */
using DBUtility;
using Model;
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Holders;
using JsonClass = Model.JsonClass;

namespace DBUtility.PhoneInterface
{
    public partial class IxreDex_12_0 : BasePhoneInterface
    {
        public override DataTable GetBTypeDaySaleDetailReport(JsonClass.GetBTypeDaySaleModel Model)
        {
            string prepareID = PrepareID(Model.eaz);
            string spName = @"PR_FX_SaleReport";                                                                                   
            string StoreCondition = " and Abi.abi001 = @store ";                                                                           
                                                                                                                                   
            // Prefixing "0" lets an empty or null store parse as 0 instead of throwing: "1"
            // becomes "01" and counts as 1, while "" becomes "0". Any non-numeric text still
            // throws.
            if (int.Parse("0" + Model.store) == 1)                                                                                
            {                                                                                                                      
                StoreCondition = StoreCondition.Replace("@store",Model.store);                                                                 
            }                                                                                                                                          
                                                                                                                                     
            // When main is 1, the store filter is moved from the Abi.abi001 column to Indate, and
            // the store value is written into the text in place of @store.
            if (int.Parse("0" + Model.main) == 1)                                                                                                  
            {                                                                                                                                          
                spName = @" SW_SaleReport";                                                                                                    
                StoreCondition = StoreCondition.Replace("Abi.abi001", "Indate");                                                                          
                StoreCondition = StoreCondition.Replace("@store", Model.store);                                                                           
            }                                                                                                                                          
                                                                                                                                   
            string DRIDCondition = "";                                                                                                             
                                                                                                                                   
            DRIDCondition = BandTypeDRIDWhere(Model);
            // The lookup for the state code is keyed on the request id, which passes through
            // SqlValue before it goes into the query.
            string sql = string.Format(@"select Spp.spp005 from Spp9550, Graph
 Where Spp9550 = spp001 And Gid = '{0}'", SqlValue(Model.id), Model.spp001);
            string Id = CommonHelper.ds(sql);
            // The final query starts with the prefix from PrepareID, filters units by the
            // looked-up state or an empty state, then adds the DRID condition and the caller's
            // appendwhere text. The ORDER BY sorts on the part of bunit before its first hyphen.
            // The appended '-' makes sure Charindex always finds one: "A12-3" gives "A12", and
            // "B7" becomes "B7-0" and gives "B7".
            Model.sql = string.Format(@" {0} Select bunitid,bunit
from unit
where (state = '{1}' or state = '') and status = '1' {3} Order By Left(bunit, Charindex('-', bunit+'-'+'0', 0) - 1) {4}", prepareID, Id, Model.id, DRIDCondition, Model.appendwhere);

            // QueryUnitList reads the query from Model.sql, so Model.sql must be set before this
            // call.
            return QueryUnitList(Model);
        }

        /// <summary>
        /// 登录
        /// </summary>
        /// <param name="Model"></param>
        /// <param name="ResCode"></param>
        /// <param name="ResMessage"></param>
        /// <returns></returns>
        public override DataTable ZENMEFENLoginGetInfo(Model.UserMgtClassModel.ZENMEFENLoginGetInfoReqData Model, ref string ResCode, ref string ResMessage)
        {
            StringBuilder SQLStringBuilder = new StringBuilder();
            DataTable resDataTable = new DataTable();
            try
            {
                string registerWhere = string.Empty;

                // Visitors see only bill types whose code contains ZP. Everyone else sees only
                // types without it.
                if (Model.IsVisiter)
                { 
                    registerWhere = @" and hi.bcode like '%ZP%'  ";//游客默认取患者身份为“自费患者”的票据类型
                    
                }
                else
                {
                    registerWhere = "  and hi.bcode not like '%ZP%' "; //非游客可以挂号或者结帐
                    // For registration cashiers with IsShowAll 0, the list is narrowed to rows
                    // with isuse = 0. A non-numeric CashierType or IsShowAll throws and ends in
                    // the catch below.
                    if (int.Parse(Model.CashierType) == Pubilc.CashierType.Registration)
                    {
                        if (int.Parse(Model.IsShowAll) == 0)
                        { 
                            registerWhere += " and hi.isuse = 0 ";
                        }
                    }
                }
                
                
                // t0 keeps active bill types with scope 2 or 3. A row with bid 2 and code ZP01 is
                // mapped to scope 1, so it is dropped. show is 1 when an open balance exists from
                // before today, when opening setup is not enabled, or when no opening record
                // exists. It is 0 only when setup is enabled, an opening record is dated on or
                // before the opening date, and today is past that date. Only rows with show = 1
                // are returned.
                SQLStringBuilder.AppendFormat(@"With t0 as ( select b.bcode, h.hhifid ,h.hupcase , b.bname, b.ucollocation,h.hhifcode
from Hospinfo  as h
left join bcode as b on h.hhifcode = b.bcode1 
where  b.bstatus =1 and (case  when b.bid=2  and b.bcode='ZP01' then 1 else b.bscope end )in (2,3) {0}

),

 t1 as 
( Select SysParameter005  from SysParameter  where SysParameter001 =N'是否启用期初建帐' ),
 Result as ( select 
  t0.*,
 case when  /*存在期初*/ exists(Select Ucash0010 from Ucash 
               where Ucash0011 = t0.bcode  
                   and   CAST( CONVERT(varchar(10),Ucash0002,112)  as int ) <  /*小于今天*/
								CAST ( CONVERT(varchar(10),GETDATE() ,112)   as int   ) 
                     and Ucash0005 = 1 and  Ucash0004 - Ucash0009 > 0  and Ucash0003=1  )  
            /*  有期初:   show = 1  */  then 1
/*无期初*/ 
 else 

        /*不启用期初建账*/
      case when (select SysParameter005  from t1 )  <>  1   
              /*  不启用期初:   show = 1  */  then 1  
            else
            /*启用期初*/   
                case when not exists(select * from UsCash where Ucash0011 = t0.bcode and  Ucash0003  =1 )   

                        /*不存在期初:    show = 1 */  then 1 
                    else 
                        case 
                            /* 启用期初建账, 存在期初, 且已建立: show = 0 */
                            when exists(select * from UsCash where Ucash0011 = t0.bcode  and  Ucash0003  =1    /* 29193 */
                                        and   CAST( CONVERT(varchar(10),Ucash0002,112)  as int ) <=           /*小于或等于期初 */
								        CAST ( CONVERT(varchar(10), (select SysParameter006 from SysParameter  where SysParameter001 =N'期初日期' ),112)   as int         )  
                                        )     
                                             /*结算开始日*/
                                            and CONVERT(varchar(10),getdate(),120)  >   (select SysParameter006 from SysParameter  where SysParameter001 =N'期初日期' )
                                       
                                and (select SysParameter005  from t1 )  =  1  
                                      /* 启用期初:   show = 0  */  
                                then
                                      0
                            /* 启用期初, 存在期初, 但未建账: show = 1*/
                            else
                                1
                        end
                end
        end 
end as show
from t0)

select * from Result where show = 1 
",registerWhere);

                SqlParameter[] par = {
                                         new SqlParameter("@comid", Model.CashierComId) ,
                                        new SqlParameter("@username", Model.LoginName) ,
                                        new SqlParameter("@userpass", Model.InPassword) ,
                                        new SqlParameter("@userid", Model.LoginId)
                            };
                resDataTable = new DbHelperSQL().QuerySp(SQLStringBuilder.ToString(), par, 300);


                // One or more visible bill types counts as a successful login. An empty result is
                // reported as a failure.
                if (resDataTable.Rows.Count>=1)
                {
                    //查询成功
                    ResCode =Pubilc.Flag.FlagSuccess ;
                    ResMessage ="";
                }
                else
                {
                    ResCode = Pubilc.Flag.FlagFail ;
                    // The failure message depends on whether the user is a visitor.
                    if (Model.IsVisiter)
                        ResMessage = "游客无自费票据，请使用正常账号登录进行缴费或挂号！" ;
                    else
                        ResMessage ="您当前登录的账号登录权限不足,请联系管理员修改配置后再进行登录";
                }
              
            }
            catch (Exception ex)
            {
                ResCode = Pubilc.Flag.FlagFail;
                ResMessage = Pubilc.Message.Systemerror;
                CommonLogger.Error(ex.ToString());
            }
            // After an exception this is whatever table was last assigned, which is the empty
            // table created above if the query never returned.
            return resDataTable;
        }
       
        public override DataTable ZENMEFENGetShoppingCartPTypeData(Model.ZENMEFENGetShoppingCartPTypeDataReqData Model, ref string ResCode, ref string ResMessage)
        {
            // prepareSql is spliced into the main query further down, and prepareID is passed as
            // the @InvProductPriceWhere parameter.
            string prepareSql = PrepareSql(Model.eaz);
            DataTable resDataTable = new DataTable();
            try
            {
                StringBuilder SQLStringBuilder = new StringBuilder();
                string InvProductWhere = string.Empty;
                string InvProductWhereDetail = string.Empty;
                string prepareID = PrepareID(Model.eaz);
                // When inckind is "0", fixed filter fragments are used and no lookup is needed.
                // Any other value first looks up the self-supply inventory code for Invcode.
                if (Model.inckind == "0")
                {
                    InvProductWhere = string.Format(StringResources.GetString(8825312));
                    InvProductWhereDetail = StringResources.GetString(8825632);
                }
                else
                {
                    string SelfSupplyInvCode;
                    // Single quotes in Invcode are doubled, and a null Invcode becomes empty
                    // before it goes into the lookup text.
                    SQLStringBuilder.AppendFormat(StringResources.GetString(5366515), (Model.Invcode ?? string.Empty).Replace("'", "''"));
                    resDataTable = new DbHelperSQL().UseDatabase(Model.eaz).QueryTable(SQLStringBuilder.ToString());
                    if (resDataTable.Rows.Count > 0)
                    {
                        SelfSupplyInvCode = resDataTable.Rows[0][StringResources.GetString(4472138)].ToString();
                    }
                    else
                    {
                        ResCode = Pubilc.Flag.FlagFail;
                        ResMessage = StringResources.GetString(5366789);
                        // If no self-supply code is found, the method fails early and returns the
                        // empty lookup result.
                        return resDataTable;
                    }
                    InvProductWhere = string.Format(StringResources.GetString(8825759), SelfSupplyInvCode);
                    InvProductWhereDetail = StringResources.GetString(8826591);
                    // The builder is cleared so the lookup SQL is not left in front of the main
                    // query built next.
                    SQLStringBuilder.Clear();
                }

                // The main query is the resource text with prepareSql between its two parts. {0}
                // takes the detail filter and {1} takes the product filter.
                SQLStringBuilder.AppendFormat(StringResources.GetString(8826981) + prepareSql + StringResources.GetString(8827597), InvProductWhereDetail, InvProductWhere);
                string sqlText = SQLStringBuilder.ToString();
                sqlText = sqlText + string.Format(StringResources.GetString(8830727));

                SqlParameter[] parameters ={
                                              new SqlParameter("@ScopeWhere",Model.CashierType),
                                              new SqlParameter("@InvProductWhere",Model.SuperDrugList),
                                              new SqlParameter("@InvProductWhereDetail",Model.KeyWord),
                                              new SqlParameter("@CurrentworkingInvCodes",Model.Invcode),
                                              new SqlParameter("@HospCode",Model.HospCode),
                                              new SqlParameter("@InvProductPriceWhere",prepareID)
                                          };

                // Only the first table of the returned DataSet is kept.
                resDataTable = new DbHelperSQL().UseDatabase(Model.eaz).QueryDataSet(sqlText, parameters).Tables[0];

                ResCode =Pubilc.Flag.FlagSuccess;
                ResMessage = "";
            }
            catch (Exception ex)
            {
                ResCode = Pubilc.Flag.FlagFail;
                ResMessage = Pubilc.Message.Systemerror;
                CommonLogger.Error(ex.ToString());
            }
            return resDataTable;
        }

        public override DataTable ZENMEFENGetOrderOfBillBody(Model.OrderClassModel.ZENMEFENGetOrderOfBillBody Model, ref string ResCode, ref string ResMessage)
        {
            string prepareID = PrepareID(Model.eaz);
            // The base filter keeps items whose quantity is not 0 and that have no refund order.
            string itemConditionSQL = @" and yzd005 <> '0' and yzd009 = '0'";//数量不为0, 且, 没有开立退款医嘱      

            // A non-numeric isUploadFeeCode or IsMedicalType throws, and with no catch here the
            // exception reaches the caller.
            if (int.Parse(Model.isUploadFeeCode) == 1)//只显示有退费代码的医嘱
            {
                itemConditionSQL += @" and YzdBak.yzd002 != ''";
            }

            // Hospitalized cashiers see charged items (yzd010 > 0). Every other type sees
            // uncharged items.
            if (Model.CashierType == Pubilc.CashierType.Hospitalized)
            {//住院, 表示收费状态
                itemConditionSQL += @" and Yzd.yzd010 > 0";
            }
            else
            {
                itemConditionSQL += @" and Yzd.yzd010 = 0";
            }
            // IsMedicalType 1 or 2 replaces the whole filter instead of adding to it, which drops
            // the clauses above. For example, IsMedicalType "2" leaves only the
            // dispensed-but-uncharged condition.
            if (int.Parse(Model.IsMedicalType) == 1)
            {//历史未收费
                itemConditionSQL = @" and Yzd.yzd010 = 0 and Yzd005 > 0";
            }
            if (int.Parse(Model.IsMedicalType) == 2)
            {//发药未收费
                itemConditionSQL = @"and Yzd.yzd010 = 0 and t2.yzd005 <> 0 and mzd012 = '1' ";
            }
   

            string sqlInterfaceInfo = CE.Interface.Config.IIOrTop.Constant.K_ori1Textsqlform;
            // Each placeholder in the template is replaced with plain text: the patient id, the
            // XfCondition filter, the item filter and the database name.
            sqlInterfaceInfo = sqlInterfaceInfo.Replace("@PatientID", Model.PatientID).Replace("@XfCondition", Model.XfCondition).Replace("@itemConditionSQL", itemConditionSQL).Replace("@Eaz", Model.eaz);
            DataTable returDataTable = CommonHelper.dt(sqlInterfaceInfo);
            // The raw result is passed through prepareID_ResultView with the same prefix before it
            // is returned.
            return prepareID_ResultView(returDataTable, prepareID);
        }
    }
}
