/*
 * Builds the base-info tables of a SQLite file for the V40 price-type setup and fills them from
 * other tables read under the same DbName. One batch of CREATE TABLE statements runs first. A
 * series of INSERT…SELECT batches then copies pay types, banks, check rows, colour rows and the
 * bsmain settings, and last a default BasicInfo row and a task entry are written. Every batch goes
 * through ExecuteSql, and a negative result ends the method at once with false; nothing here
 * undoes rows that earlier batches wrote. The tables must exist before the inserts run, so the
 * batch order matters.
 */
using System;
using System.Data.SqlClient;
using DBUtility;
using log4net;
using System.Data.OleDb;
using System.Data.SQLite;
using System.Collections;

namespace DBUtility.PhoneInterface
{
    public partial class DraleRa0 : BasePhoneInterface
    {
        /// <summary>
        /// V40协议   初始化价格类型资料数据
        /// </summary>
        /// <param name="DbName">数据名称</param>
        /// <param name="connectstr">数据库连接参数</param>
        /// <returns>成功或失败</returns>
        public override bool Belrator_PriceType_BasicInfoData_FillSqlite(string DbName, string connectstr, string typeid, string EditionName, string xiwamaxnumber, ArrayList TN)
        {
            // Holds each ExecuteSql result; any value below zero is treated as failure.
            int rs = 0;
            // Never set to true, so every early return gives false.
            bool t = false;
            System.Text.StringBuilder sqlstr = new System.Text.StringBuilder();
            // BasicInfo has no primary key, so the rows copied from bsmain and the default row
            // with id 1 added later can sit side by side even if their ids match.
            sqlstr.Append("CREATE TABLE [BasicInfo] ([id] number,[payway] number,[bank] number,[yucenway] number,[zhisuan] number,[timezk] number,[onetime] number,[nzid] number,[r1] number,[r2] number,[vipr] number,[zutaiway] number,[pnumber] number,[center] number,[salesman] number,[namenum] number,[sj_chuan] number,[custype] number,[isa] number,[vip] number,[cid] number ,[cardcode] VARCHAR(200), [isprintorder] number,[jgtype] number ,[isradix] number, [r3] VARCHAR(200) , [r4] VARCHAR(200) , [birthjj] number,[pricenzd] VARCHAR(200) ,[Jqhz_fjz] VARCHAR(200) ,[Z4] VARCHAR(200) , [Z5] VARCHAR(200) ,[Z6] VARCHAR(200) ,[Z7] VARCHAR(200) ,[Z8] VARCHAR(200) ,[Z9] VARCHAR(200) ,[Z10] VARCHAR(200) ,[Z11] VARCHAR(200) ,[Z12] VARCHAR(200) );");

            sqlstr.Append("CREATE TABLE [pay] ([id] number primary key, [name] VARCHAR(50), [bz] number,[typecode] VARCHAR(50));");
            sqlstr.Append("CREATE TABLE [bank] ([id] number primary key, [name] VARCHAR(50), [code] VARCHAR(50));");
            sqlstr.Append("CREATE TABLE [yucebank] ([id] number primary key, [name] VARCHAR(50), [code] VARCHAR(50));");
            sqlstr.Append("CREATE TABLE [yuce] ([id] number primary key, [name] VARCHAR(500));");
            sqlstr.Append("CREATE TABLE [nz] ([id] number primary key, [name] VARCHAR(50), [bz] number, [bl] number, [name2] VARCHAR(50));");
            // fzr, yuangong and yin get AUTOINCREMENT ids and are only created here, not filled.
            sqlstr.Append("CREATE TABLE [fzr] ([id] INTEGER primary key AUTOINCREMENT, [code] VARCHAR(50),[name] VARCHAR(50));");
            sqlstr.Append("CREATE TABLE [yuangong] ([id] INTEGER primary key AUTOINCREMENT, [code] VARCHAR(50),[name] VARCHAR(50), [dept] VARCHAR(50), [pinpano] VARCHAR(50));");
            sqlstr.Append("CREATE TABLE [yin] ([id] INTEGER primary key AUTOINCREMENT, [code] VARCHAR(50),[name] VARCHAR(50));");
            sqlstr.Append("CREATE TABLE [zt] ([id] number primary key, [rs] number, [name] VARCHAR(50), [zzy] VARCHAR(50));");
            sqlstr.Append("CREATE TABLE [vip] ([id] number primary key, [code] VARCHAR(50), [name] VARCHAR(50), [jifen] number, [jifenkou] number, [youhui] number);");
            sqlstr.Append("CREATE TABLE [vipcard] ([id] number primary key, [code] VARCHAR(50), [name] VARCHAR(50));");
            sqlstr.Append("CREATE TABLE [sizeaddcolor] ([cid] number not null, [sizeid] number not null, [colorid] number not null)");

            // All CREATE statements go in one call; if it fails, none of the inserts is tried.
            rs = ExecuteSql(DbName, sqlstr.ToString());
            if (rs < 0)
            {
                return t;
            }
            else
            {
                string tpddd = "";
                System.Text.StringBuilder sqlstr2;
                // Three passes run, with i = 0, 30 and 60. Each pass inserts into pay and bank,
                // the first pass also into yucebank and nz, and any failed insert ends the method with false.
                for (int i = 0; i < 90; i += 30)
                {

                    sqlstr2 = new System.Text.StringBuilder();
                    sqlstr2.AppendLine("insert into [pay] select * from (");
                    if (i < 60)
                    {
                        // The list and the pass offset i go to GetSubString, and its result is
                        // placed as-is inside the IN (...) clause.
                        tpddd = GetSubString("'W','F','J','','Y','YA','YB','YE','YF'", ",", i);
                    }
                    else
                    {
                        // Only the pass with i = 60 takes this second list.
                        tpddd = GetSubString("'YA','YB','YE','YF','YJ','YL','YM','YN'", ",", i);
                    }
                    // The paytype code becomes the pay id, and bz is fixed at 0 for these rows.
                    sqlstr2.AppendFormat("select code as id,name as name,0 as bz,typecode from paytype where typecode in ({0})", tpddd);
                    // On the first pass, two fixed rows are added next to the paytype rows that match: bank transfer
                    // with bz 8888 and card-to-card with bz 8889.
                    if (i == 0)
                    {
                        sqlstr2.AppendLine("union all select '8888' as id,'银行转账' as name,8888 as bz,null as typecode");
                        sqlstr2.AppendLine("union all select '8888_' as id,'卡转卡' as name,8889 as bz,null as typecode");
                    }
                    // This parenthesis closes the union, which the insert reads as one subquery.
                    sqlstr2.Append(");");

                    rs = ExecuteSql(DbName, sqlstr2.ToString());
                    if (rs < 0)
                    {
                        return t;
                    }
                    // j takes i, i+10 and i+20, for example 30, 40 and 50 on the second pass, so
                    // nine bank batches run in all, each passing its j with the bank-code list.
                    for (int j = i; j < i + 30; j += 10)
                    {
                        sqlstr2 = new System.Text.StringBuilder();
                        string tp = GetSubString("'000','002','003','004','006','007','009','010','012','013'", ",", j);
                        sqlstr2.AppendLine("insert into bank SELECT id,bankname as name,bankcode as code FROM yinhang");
                        sqlstr2.AppendFormat("where bankcode in ({0});", tp);

                        rs = ExecuteSql(DbName, sqlstr2.ToString());
                        if (rs < 0)
                        {
                            return t;
                        }
                    }
                    if (i == 0)
                    {
                        sqlstr2 = new System.Text.StringBuilder();
                        // yucebank gets one fixed check row with id and code 1388, plus the
                        // yinhang rows whose bankcode is '000'.
                        sqlstr2.AppendLine("insert into yucebank select '1388' as id,'支票' as name,'1388' as code union all");
                        sqlstr2.AppendLine("select id,bankname as name,bankcode as code from yinhang where bankcode='000';");

                        rs = ExecuteSql(DbName, sqlstr2.ToString());
                        if (rs < 0)
                        {
                            return t;
                        }
                        sqlstr2 = new System.Text.StringBuilder();
                        // nz takes the nzd rows whose goodsname is one of the six listed; bz and
                        // bl are 0 and the name is copied into name2 as well.
                        sqlstr2.AppendLine("insert into nz select id,goodsname as name,0 as bz,0 as bl,goodsname as name2 from nzd");
                        sqlstr2.AppendFormat("where goodsname in ('PINK','ivory','Purple','Coffee','GOLD','SILVER');");
                        rs = ExecuteSql(DbName, sqlstr2.ToString());

                        if (rs < 0)
                        {
                            return t;
                        }
                    }

                }
                sqlstr2 = new System.Text.StringBuilder();
                sqlstr2.AppendLine("insert into BasicInfo (");
                sqlstr2.AppendLine("id,payway,bank,yucenway,zhisuan,timezk,onetime,nzid,");
                sqlstr2.AppendLine("r1,r2,vipr,zutaiway,pnumber,center,salesman,namenum,");
                sqlstr2.AppendLine(" sj_chuan,custype,isa,vip,cid ,cardcode ,isprintorder,jgtype ,");
                sqlstr2.AppendLine("isradix , r3 , r4 , birthjj , pricenzd ,Jqhz_fjz ,Z4 , Z5 ,");
                sqlstr2.AppendLine("Z6 , Z7 ,Z8 , Z9 ,Z10 , Z11 , Z12");
                sqlstr2.AppendLine(") select");
                // Columns match by position: yucebank feeds yucenway, timezk feeds zhisuan, and
                // onediscount feeds both timezk and onetime. Several flags (r1, r2, vipr, namenum,
                // sj_chuan, vip, isradix) all take nullper.
                sqlstr2.AppendLine("id,payway,bank,yucebank as yucenway,timezk as zhisuan,");
                sqlstr2.AppendLine("onediscount as timezk,onediscount as onetime,cursale as nzid,nullper as r1 ,");
                sqlstr2.AppendLine(" nullper as r2, nullper as vipr, ztsj as zutaiway,seqnoid as pnumber, ");
                sqlstr2.AppendLine("bankrate as center,salesman as salesman,nullper as namenum, nullper as sj_chuan,");
                // cid and cardcode get empty strings, not source columns.
                sqlstr2.AppendLine("custype as custype,userpassword as isa, nullper as vip, '' as cid,'' as cardcode,isprintorder as isprintorder,");
                sqlstr2.AppendLine("salesitem as jgtype,nullper as isradix, cusclass as r3, goodclass as r4, birthjj as birthjj,");
                // Z4 to Z12 carry bsmain settings such as bankcash, branchcode and autoprint.
                sqlstr2.AppendLine("pricenzd as pricenzd, Jqhz_fjz as Jqhz_fjz, bankcash as Z4 ,branchcode as Z5, salesbank as  Z6 ,");
                sqlstr2.AppendLine("wj_usertype as Z7, wj_ruleoff as Z8, mobilemax as Z9 , outbchvip as Z10 , inposprtn as Z11, ");
                sqlstr2.AppendLine("autoprint as Z12 from bsmain;");

                rs = ExecuteSql(DbName, sqlstr2.ToString());
                if (rs < 0)
                {
                    return t;
                }
                //赋默认值 
                sqlstr2 = new System.Text.StringBuilder();
                // Runs after the bsmain copy, so BasicInfo holds the copied rows and then this
                // default row with payway 393345 and bank -1.
                sqlstr2.AppendLine("insert into BasicInfo (id,payway,bank,yucenway,zhisuan,timezk,onetime,nzid) values(1 ,393345,-1,0,0,1,1,0);");
                // TN must hold at least ten items, or TN[9] throws before any SQL runs; quotes in
                // that value are doubled so it stays inside the SQL string literal.
                sqlstr2.AppendFormat("insert into id_taskbill(sheetid,tasktype,taskid)values(10,9,'{0}')", Convert.ToString(TN[9]).Replace("'", "''"));

                // Both statements go in one call, so a failure of either returns false.
                rs = ExecuteSql(DbName, sqlstr2.ToString());
                if (rs < 0)
                {
                    return t;
                }

            }
            // Reached only when every batch returned zero or more.
            return true; 
        }

    }
}
