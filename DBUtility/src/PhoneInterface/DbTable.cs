/*
 * Creates a SQLite database file and lays down a reader configuration schema in it. The raw path
 * goes to CreateSQLiteDb, and the path is then turned into a "Data Source=" connection string. One
 * batch of CREATE TABLE statements and a single seed row is then sent through
 * SQLDBManger.UpdateRecored. The method returns false if file creation fails or the batch reports
 * a negative result.
 */
using System.Linq;
using System.Text;
using System.Data.SQLite;
using System.Data.OleDb;
using System.Security.Cryptography;
using System.Configuration;
using log4net;


using DBUtility.DBManager;

using Ionic.Zip;



namespace DBUtility.PhoneInterface
{
    public static partial class DbTable
    {
        /// <summary>
        /// 创建商品库存信息阅读器配置数据库
        /// </summary>
        /// <param name="SqliteFileData"></param>
        /// <returns></returns>
        public static bool CreateSQLiteGoodsStocksDb(string SqliteFileData)
        {
            bool ResultTag = true;
            int flag = 0;

            // The unmodified path must reach CreateSQLiteDb before the next line rewrites the
            // variable into a connection string; swapping these two steps would hand it "Data
            // Source=..." instead of a file path.
            ResultTag = CreateSQLiteDb(SqliteFileData);
            SqliteFileData = string.Concat("Data Source=", SqliteFileData);
            if (ResultTag == false)
            {
                return false;
            }
            else
            {
                StringBuilder xmlStr = new StringBuilder();
                xmlStr.Append("CREATE TABLE \"UsingTimes\" (    \"ID\" INTEGER NOT NULL,     \"UsingTime\" VARCHAR,     PRIMARY KEY (\"ID\") );");
                // Seeds UsingTimes with one row holding "0"; ID is omitted so SQLite assigns it
                // from the INTEGER PRIMARY KEY. This insert depends on the CREATE before it
                // appearing earlier in the same batch.
                xmlStr.Append("INSERT INTO \"main\".\"UsingTimes\" (\"UsingTime\") VALUES (\"0\");");
                xmlStr.Append("CREATE TABLE \"RFIDByGoodsSort\" (    \"ID\" INTEGER NOT NULL,     \"GoodsCode\" VARCHAR,     \"GoodsName\" VARCHAR,     \"GoodsByReader\" VARCHAR,     PRIMARY KEY (\"ID\") );");
                xmlStr.Append("CREATE TABLE \"Speak\" (    \"ID\" INTEGER NOT NULL,     \"Speak\" VARCHAR,     \"Count\" VARCHAR,     PRIMARY KEY (\"ID\") );");
                xmlStr.Append("CREATE TABLE \"ScanReader\" (    \"ID\" INTEGER NOT NULL,     \"ScanId\" VARCHAR,     \"ScanPower\" INTEGER,     \"ScanQ\" INTEGER,     \"ScanScantime\" INTEGER,     PRIMARY KEY (\"ID\") );");
                xmlStr.Append("CREATE TABLE \"ScanQuery\" (    \"ID\" INTEGER NOT NULL,     \"ScanId\" VARCHAR,     \"ScanSlot\" INTEGER,     \"ScanSpersion\" INTEGER,     \"ScanSceesion\" INTEGER,     PRIMARY KEY (\"ID\") );");
                xmlStr.Append("CREATE TABLE \"LabelConfiguration\" (    \"ID\" INTEGER NOT NULL,     \"LabelRuleID\" INTEGER,     \"ByCode\" VARCHAR,     \"ByName\" VARCHAR,     PRIMARY KEY (\"ID\") );");
                xmlStr.Append("CREATE TABLE \"Setting\" (    \"ID\" INTEGER NOT NULL,     \"Speak\" VARCHAR,     \"Valume\" VARCHAR,     \"Twinkle\" VARCHAR,     \"TwinkleOne\" VARCHAR,     \"Switch\" VARCHAR,     \"SwitchOne\" VARCHAR,     \"Power\" INTEGER,     \"QuickSearch\"    INTEGER,     \"ScanTime\" VARCHAR,     PRIMARY KEY (\"ID\") );");

                // All statements travel as one concatenated string in a single call, and only a
                // negative return counts as failure.
                flag = SQLDBManger.UpdateRecored(xmlStr.ToString(), SqliteFileData);

                if (flag < 0)
                {
                    return false;
                }
                else return ResultTag;
            }
        }
    }
}
