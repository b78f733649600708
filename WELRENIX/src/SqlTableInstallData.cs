/*
 * Seeds the database's reference tables with their base rows. After a preliminary initialisation
 * step, it gathers one INSERT script per table into a fixed array, joins them into a single
 * script, and has InstallDataScript run that script as one transaction.
 */
namespace WELRENIX
{
    internal partial class SqlTableInstallData : SqlTableDataInstaller
    {
        public override bool Initial_SQLTableInstallData()
        {
            // Runs first, before any script string below is built.
            PROC_InstallDataScript_Ini_TABLE();

            //  1.   插入基本数据
            string[] sql   = new string[19];
            // The array length of 19 equals the number of assignments below, and index ends at 19.
            // Adding another table needs a larger array, or the extra index++ write throws
            // IndexOutOfRangeException.
            int      index = 0;
           
            // The assignment order sets the order of the statements in the combined script,
            // starting here with index 0.
            sql[index++] = SQLString_Ini_TABLE_INSERT_SURE_TYPE();

            sql[index++] = SQLString_Ini_TABLE_INSERT_REFUNDMARK();
                                                       
            sql[index++] = SQLString_Ini_TABLE_INSERT_BANK_INFO();
                                                       
            sql[index++] = SQLString_Ini_TABLE_INSERT_INCOME_TYPE();
                                                       
            sql[index++] = SQLString_Ini_TABLE_INSERT_EXPENSE_TYPE();
                                                       
            sql[index++] = SQLString_Ini_TABLE_INSERT_BILL_VICETYPE();
                                                                 
            sql[index++] = SQLString_Ini_TABLE_INSERT_PAY_TYPE();
                                                                 
            sql[index++] = SQLString_Ini_TABLE_INSERT_BIZ_MODE();
                                                                   
            sql[index++] = SQLString_Ini_TABLE_INSERT_PAY_TYPEKIND();
                                                                     
            sql[index++] = SQLString_Ini_TABLE_INSERT_BILL_VICETYPE_EXT();
                                                                          
            sql[index++] = SQLString_Ini_TABLE_INSERT_BILLSTATE();
                                                                          
            sql[index++] = SQLString_Ini_TABLE_INSERT_RESDIENTBANK();
                                                                  
            sql[index++] = SQLString_Ini_TABLE_INSERT_PAY_REFUNDMARK();
                                                                        
            sql[index++] = SQLString_Ini_TABLE_INSERT_BILL_CREDFROM();
                                                                  
            sql[index++] = SQLString_Ini_TABLE_INSERT_BTCode_BIZ_TYPE();
                                                                        
            sql[index++] = SQLString_Ini_TABLE_INSERT_BTCode_BIZ_VICE_TYPE();
            
            sql[index++] = SQLString_Ini_TABLE_INSERT_Formula_Tbl();

            sql[index++] = SQLString_Ini_TABLE_INSERT_Station_Tbl();

            sql[index++] = SQLString_Ini_TABLE_INSERT_MarketValConfirmType();

            //  3.   执行sql          
            string stInstallSqlScript = stringBuilder.anlCombStrArrayToScript(sql);

            // The joined script is wrapped in a job by getNSPJ_GY_DBToSQLiteExecSQLJob and
            // executed as one transaction, so all inserts run together rather than table by table.
            InstallDataScript.ExecSQLTransaction(InstallDataScript.getNSPJ_GY_DBToSQLiteExecSQLJob(stInstallSqlScript));
            // True is returned once the transaction call returns; no result from it is checked
            // here.
            return true;
        }
   }
}
