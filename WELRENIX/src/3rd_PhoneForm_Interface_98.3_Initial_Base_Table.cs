/*
 * Assembles one SQL script for setting up base tables and their data by appending, in a fixed
 * order, the SQL text held in the properties of an Initial_SQLTableInstallData object, followed by
 * the caller's own SQL. The combined text, with InstallDataScript placed in front of it, is passed
 * to a WDScript constructor. The boolean result only reports whether any text was collected, not
 * how the script ran.
 */
using System;
using System.Data.SQLite;
using System.Data.SqlClient;
using DBUtility.PhoneInterface;


namespace WELRENIX
{
    internal partial class ElvaRex_3 : DBUtility.PhoneInterface.ElvaRex_3
    {
        /// <summary>
        /// SqlStr is appended after every built-in section, so caller SQL always comes last in the
        /// script text. A null SqlStr adds nothing, because C# string concatenation treats null as
        /// empty.
        /// </summary>
        public bool Initial_SQLTableInstallData(string SqlStr, Initial_SQLTableInstallData InstallData)
        {
            string strsql;
            // A null argument is replaced by a new instance, so the property reads below need no
            // null checks. In that case the default values of those properties decide what goes
            // into the script.
            if (InstallData == null)
            {
                InstallData = new Initial_SQLTableInstallData();
            }
            // The data-sort section starts the script, and every following += appends to it. The
            // order of these statements is therefore the order of sections in the final text. A
            // null property contributes nothing instead of throwing.
            strsql = InstallData.InstallDataSql_DataSort_Base_Table_String;



            strsql += InstallData.InstallDataSql_Errors_Base_Tables_String;  //单据提醒中英文对应的提示错误内容表


            // HelperDataSetQuery support tables come before the supplier table itself; keep this order if
            // their statements reference one another.
            strsql += InstallData.InstallDataSql_Addr_Base_Tables_String;  // 供应商地址表地区表

            strsql += InstallData.InstallDataSql_Age_Base_Tables_String;    // 供应商账龄表
            strsql += InstallData.InstallDataSql_Bank_Base_Tables_String;    // 供应商银行表
            strsql += InstallData.InstallDataSql_Corporator_Base_Tables_String; // 供应商厂商负责人表
            strsql += InstallData.InstallDataSql_CustAuditor_Base_Tables_String;  // 供应商批准人表
            // The supplier table section comes after its address, age, bank, corporator and
            // auditor sections.
            strsql += InstallData.InstallDataSql_Cust_Base_Tables_String;      //供应商表


            strsql += InstallData.InstallDataSql_CustBank_Base_Tables_String;  //客户银行表
            strsql += InstallData.InstallDataSql_Templates_Base_Tables_String;  //业务模版表

            strsql += InstallData.InstallDataSql_DiscussStatu_Base_Tables_String;  //状态表

            strsql += InstallData.InstallDataSql_Dept_Base_Tables_String;// 部门列表: 销售部、采购部、工程部、计划部、仓库、财务部、服务部


            strsql += InstallData.InstallDataSql_EmpFormal_Base_Tables_String; //    620_51  正式员工表

            strsql += InstallData.InstallDataSql_GoodsAttachTable_Base_Tables_String; //  产品附加项维护表


            strsql += InstallData.InstallDataSql_GoodsAux_Base_Tables_String;//  622_62  辅助属性主列表


            strsql += InstallData.InstallDataSql_GoodsPriceType_Base_Tables_String; // 622_60    产品价格类型

            strsql += InstallData.InstallDataSql_GoodSal_Base_Tables_String;  // 产品销售属性主表


            strsql += InstallData.InstallDataSql_GoodsTransRelationGroup_Base_Tables_String; // 产品换算单位 
            strsql += InstallData.InstallDataSql_GoodsTransRelationRule_Base_Tables_String; // 产品换算单位  

            strsql += InstallData.InstallDataSql_GoodsTransUTypeMain_Base_Tables_String;//计量单位主表  
            strsql += InstallData.InstallDataSql_GoodsTransUType_Base_Tables_String;//计量单位子表

            strsql += InstallData.InstallDataSql_GoodsUnit_Base_Tables_String;//  619_2  产品化学式

            strsql += InstallData.InstallDataSql_GoodsUser_Base_Tables_String;  //622_49    产品使用属性
            strsql += InstallData.InstallDataSql_GPS7_Goods_Base_Tables_String;  // 产品资料GPS7表格的数据

            strsql += InstallData.InstallDataSql_6222GoodsMain_Base_Tables_String;  // 产品资料主表数据
            strsql += InstallData.InstallDataSql_6222GoodsPack_Base_Tables_String;  // 产品资料包装属性表 数据
            strsql += InstallData.InstallDataSql_6222GoodsPur_Base_Tables_String;  // 产品资料采购使用属性表数据
            strsql += InstallData.InstallDataSql_6222GoodsSup_Base_Tables_String;  // 产品资料商业采销属性表数据


            // The voucher column and account code sections come before the special account type
            // section and the voucher section.
            strsql += InstallData.InstallDataSql_ActFinanceAccountColumn_Base_Tables_String;  //680 财务记账凭证子表
            strsql += InstallData.InstallDataSql_FncAccount_Base_Tables_String;  //680 科目编码主表

            strsql += InstallData.InstallDataSql_AccountType_Base_Tables_String;   // 会计特殊科目类型表  

            strsql += InstallData.InstallDataSql_ActAccounting_Base_Tables_String;  //财务记账凭证



            strsql += InstallData.InstallDataSql_MoneyType_Base_Tables_String; //  银行结算方式
            strsql += InstallData.InstallDataSql_BasicValueTable_Base_Tables_String;  // 261  中英文基础编码信息表


            strsql += InstallData.InstallDataSql_SplitExt26102_Base_Tables_String;  // SplitExt_26102_1 一级编码规则子表


            strsql += InstallData.InstallDataSql_PreSplitCorp26103_Base_Tables_String;  //  PreSplitCorp_26103      自动按单据编码前缀和单号拆分规则定义表  

            strsql += InstallData.InstallDataSql_SplitExtDefault_Base_Tables_String;// 为该公司默认设置编码规则子表


            strsql += InstallData.InstallDataSql_QueryCondition9801_Base_Tables_String;// 查询条件表


            strsql += InstallData.InstallDataSql_Pesonnels63604_Base_Tables_String;  // Pesonnels_63604 人员表


            strsql += InstallData.InstallDataSql_BasicStatus46813_Base_Tables_String;  // BasicStatus_46813 员工状态


            strsql += InstallData.InstallDataSql_UserRolelesPermission_Base_Tables_String;  // UserRolelesPermission 人员权限设置表 
            // This is the last built-in section, so it sits directly before any caller SQL.
            strsql += InstallData.InstallDataSql_Phone_InitialTestData_Base_Tables_String;  //采购订单采购数据

            strsql += SqlStr;

            // InstallDataScript is placed in front of the assembled text but is not part of
            // strsql, so it has no effect on the return value.
            new WDScript(InstallDataScript + strsql);

            // Returns true when the assembled text contains any non-whitespace character. For
            // example, if every section and SqlStr are null or empty, strsql is "" and the result
            // is false, even though WDScript was still constructed.
            return strsql.Trim().Length > 0;
        }
    }
}
