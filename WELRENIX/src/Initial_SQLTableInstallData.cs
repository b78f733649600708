/*
 * Holds the kind of an install data set and hands out its SQL parts by name. Every part ends in
 * Part, whether it is asked for directly, through the named properties below, or through the
 * App.Instances and Helper readers. Part throws KeyNotFoundException giving both the kind and the
 * part name. Kind is set once by a constructor and only read afterwards. Different kinds share the
 * same part names, so a reader such as ZoneCrest.Read asks for the same name whatever the kind,
 * and only the message shows which data set was asked.
 */
using System.Collections.Generic;

namespace WELRENIX
{
    /// <summary>
    /// The install SQL of an edition's base tables, in named parts (a data set per kind: the default,
    /// GmBpBillV3, CT_GM ...). The parts' text is not in this repository: reading one fails, naming it.
    /// </summary>
    public class Initial_SQLTableInstallData
    {
        /// <summary>
        /// Chains to the other constructor with the kind "Default", so new
        /// Initial_SQLTableInstallData() and new Initial_SQLTableInstallData("Default") hold the
        /// same state.
        /// </summary>
        public Initial_SQLTableInstallData() : this("Default")
        {
        }

        /// <summary>
        /// Any string is accepted as the kind, null or empty included; within this class it is used
        /// only in Part's message.
        /// </summary>
        public Initial_SQLTableInstallData(string kind)
        {
            // Stored as given, with no trimming or check.
            Kind = kind;
        }

        /// <summary>
        /// The private setter means only the constructors assign Kind, so it cannot change after
        /// creation.
        /// </summary>
        public string Kind { get; private set; }

        /// <summary>The text of one part of the install SQL.</summary>
        public string Part(string name)
        {
            // Throws on every call whatever the name, so callers never get text back: a default
            // set asked for "ZoneCrest" fails with a message holding "(Default) ZoneCrest".
            throw new KeyNotFoundException("Initial_SQLTableInstallData (" + Kind + ") " + name + ": the install SQL is not in this repository.");
        }

        /// <summary>
        /// Each property is a read-only shortcut that passes a literal equal to its own name to
        /// Part, with no caching or checks. The literal is typed apart from the property name, so
        /// keep the two identical when adding or renaming, since the message reports the literal.
        /// </summary>
        public string InstallDataSql_DataSort_Base_Table_String { get { return Part("InstallDataSql_DataSort_Base_Table_String"); } }
        /// <summary>
        /// Names differ subtly, Table_String on the line above and Tables_String from here on, so
        /// copy the exact literal when calling Part directly.
        /// </summary>
        public string InstallDataSql_Errors_Base_Tables_String { get { return Part("InstallDataSql_Errors_Base_Tables_String"); } }
        public string InstallDataSql_Addr_Base_Tables_String { get { return Part("InstallDataSql_Addr_Base_Tables_String"); } }
        public string InstallDataSql_Age_Base_Tables_String { get { return Part("InstallDataSql_Age_Base_Tables_String"); } }
        public string InstallDataSql_Bank_Base_Tables_String { get { return Part("InstallDataSql_Bank_Base_Tables_String"); } }
        public string InstallDataSql_Corporator_Base_Tables_String { get { return Part("InstallDataSql_Corporator_Base_Tables_String"); } }
        public string InstallDataSql_CustAuditor_Base_Tables_String { get { return Part("InstallDataSql_CustAuditor_Base_Tables_String"); } }
        public string InstallDataSql_Cust_Base_Tables_String { get { return Part("InstallDataSql_Cust_Base_Tables_String"); } }
        public string InstallDataSql_CustBank_Base_Tables_String { get { return Part("InstallDataSql_CustBank_Base_Tables_String"); } }
        public string InstallDataSql_Templates_Base_Tables_String { get { return Part("InstallDataSql_Templates_Base_Tables_String"); } }
        public string InstallDataSql_DiscussStatu_Base_Tables_String { get { return Part("InstallDataSql_DiscussStatu_Base_Tables_String"); } }
        public string InstallDataSql_Dept_Base_Tables_String { get { return Part("InstallDataSql_Dept_Base_Tables_String"); } }
        public string InstallDataSql_EmpFormal_Base_Tables_String { get { return Part("InstallDataSql_EmpFormal_Base_Tables_String"); } }
        public string InstallDataSql_GoodsAttachTable_Base_Tables_String { get { return Part("InstallDataSql_GoodsAttachTable_Base_Tables_String"); } }
        public string InstallDataSql_GoodsAux_Base_Tables_String { get { return Part("InstallDataSql_GoodsAux_Base_Tables_String"); } }
        public string InstallDataSql_GoodsPriceType_Base_Tables_String { get { return Part("InstallDataSql_GoodsPriceType_Base_Tables_String"); } }
        public string InstallDataSql_GoodSal_Base_Tables_String { get { return Part("InstallDataSql_GoodSal_Base_Tables_String"); } }
        public string InstallDataSql_GoodsTransRelationGroup_Base_Tables_String { get { return Part("InstallDataSql_GoodsTransRelationGroup_Base_Tables_String"); } }
        public string InstallDataSql_GoodsTransRelationRule_Base_Tables_String { get { return Part("InstallDataSql_GoodsTransRelationRule_Base_Tables_String"); } }
        public string InstallDataSql_GoodsTransUTypeMain_Base_Tables_String { get { return Part("InstallDataSql_GoodsTransUTypeMain_Base_Tables_String"); } }
        public string InstallDataSql_GoodsTransUType_Base_Tables_String { get { return Part("InstallDataSql_GoodsTransUType_Base_Tables_String"); } }
        public string InstallDataSql_GoodsUnit_Base_Tables_String { get { return Part("InstallDataSql_GoodsUnit_Base_Tables_String"); } }
        public string InstallDataSql_GoodsUser_Base_Tables_String { get { return Part("InstallDataSql_GoodsUser_Base_Tables_String"); } }
        public string InstallDataSql_GPS7_Goods_Base_Tables_String { get { return Part("InstallDataSql_GPS7_Goods_Base_Tables_String"); } }
        /// <summary>
        /// The name goes to Part unchanged, digits included, like every other literal here.
        /// </summary>
        public string InstallDataSql_6222GoodsMain_Base_Tables_String { get { return Part("InstallDataSql_6222GoodsMain_Base_Tables_String"); } }
        public string InstallDataSql_6222GoodsPack_Base_Tables_String { get { return Part("InstallDataSql_6222GoodsPack_Base_Tables_String"); } }
        public string InstallDataSql_6222GoodsPur_Base_Tables_String { get { return Part("InstallDataSql_6222GoodsPur_Base_Tables_String"); } }
        public string InstallDataSql_6222GoodsSup_Base_Tables_String { get { return Part("InstallDataSql_6222GoodsSup_Base_Tables_String"); } }
        public string InstallDataSql_ActFinanceAccountColumn_Base_Tables_String { get { return Part("InstallDataSql_ActFinanceAccountColumn_Base_Tables_String"); } }
        public string InstallDataSql_FncAccount_Base_Tables_String { get { return Part("InstallDataSql_FncAccount_Base_Tables_String"); } }
        public string InstallDataSql_AccountType_Base_Tables_String { get { return Part("InstallDataSql_AccountType_Base_Tables_String"); } }
        public string InstallDataSql_ActAccounting_Base_Tables_String { get { return Part("InstallDataSql_ActAccounting_Base_Tables_String"); } }
        public string InstallDataSql_MoneyType_Base_Tables_String { get { return Part("InstallDataSql_MoneyType_Base_Tables_String"); } }
        public string InstallDataSql_BasicValueTable_Base_Tables_String { get { return Part("InstallDataSql_BasicValueTable_Base_Tables_String"); } }
        public string InstallDataSql_SplitExt26102_Base_Tables_String { get { return Part("InstallDataSql_SplitExt26102_Base_Tables_String"); } }
        public string InstallDataSql_PreSplitCorp26103_Base_Tables_String { get { return Part("InstallDataSql_PreSplitCorp26103_Base_Tables_String"); } }
        public string InstallDataSql_SplitExtDefault_Base_Tables_String { get { return Part("InstallDataSql_SplitExtDefault_Base_Tables_String"); } }
        public string InstallDataSql_QueryCondition9801_Base_Tables_String { get { return Part("InstallDataSql_QueryCondition9801_Base_Tables_String"); } }
        public string InstallDataSql_Pesonnels63604_Base_Tables_String { get { return Part("InstallDataSql_Pesonnels63604_Base_Tables_String"); } }
        public string InstallDataSql_BasicStatus46813_Base_Tables_String { get { return Part("InstallDataSql_BasicStatus46813_Base_Tables_String"); } }
        public string InstallDataSql_UserRolelesPermission_Base_Tables_String { get { return Part("InstallDataSql_UserRolelesPermission_Base_Tables_String"); } }
        /// <summary>
        /// The last entry follows the same pattern; a new part needs only another property that
        /// passes its own name to Part.
        /// </summary>
        public string InstallDataSql_Phone_InitialTestData_Base_Tables_String { get { return Part("InstallDataSql_Phone_InitialTestData_Base_Tables_String"); } }
    }
}
