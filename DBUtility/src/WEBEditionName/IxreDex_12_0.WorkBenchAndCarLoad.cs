/*
 * Builds SQL text for work-bench, bill-type, car-load and dispatch-order lookups and runs each one
 * against the database named by DbHelperSQLStringHead plus DBName, creating a fresh DbHelperSQL
 * for every call. The work-bench method builds one filter string and uses it twice: once in a
 * count query whose single value is written to the ref count, and once in a paging statement. The
 * dispatch-order method builds its statement from resource strings in a fixed order. Column
 * expressions chosen by dispatchBillType and a material filter from GetMaterialList_number are
 * placed between them.
 */
using Holders;
using Model;
using System;
using System.Data;

namespace DBUtility.WEBEditionName
{
    public partial class IxreDex_12_0 : BaseWEBEditionName
    {
        public override DataTable GetBelratorWorkBenchUnfinishedIndex(Model.Web_Query.WorkBenchUnfinishedIndex wufi, ref int count, int page, int pageSize, string DBName)
        {
            // piechuan starts empty, and each non-blank filter field adds an " and ..." clause to
            // it. With no filters, both queries run with only WHERE 1=1.
            string piechuan = "";
            if (!string.IsNullOrEmpty(wufi.PiChuang))
            {
                // PiChuang is used twice. After "in" it must already be a parenthesized list.
                // Inside quotes it is a single value whose parts are excluded through
                // erp_dataparts. Slot 0 is still empty here because this is the first clause.
                string[] piechuanpc = new string[6];
                piechuanpc[0] = piechuan;
                piechuanpc[1] = " and partsid in ";
                piechuanpc[2] = wufi.PiChuang;
                piechuanpc[3] = " and partsid not in (select partsid from dbo.erp_dataparts where ShengChanPiChuang='";
                piechuanpc[4] = wufi.PiChuang;
                piechuanpc[5] = "')";
                piechuan = string.Concat(piechuanpc);
            }
            if (!string.IsNullOrWhiteSpace(wufi.Worker))
            {
                // Worker follows the same pattern as PiChuang: it is an IN list and also a quoted
                // BUMEN value whose employees are excluded.
                piechuan = string.Concat(piechuan, " and SHREN_ID in ", wufi.Worker, " and SHREN_ID not in (select GRYID from  DATAEMPLOYEE where BUMEN = '", wufi.Worker, "')");
            }
            if (!string.IsNullOrWhiteSpace(wufi.WorkShop))
            {
                // WorkShop is an IN list, and the same text quoted is also excluded as a single
                // BUMEN_ID.
                piechuan = string.Concat(piechuan, " and BUMEN_ID in ", wufi.WorkShop, " and BUMEN_ID<>'", wufi.WorkShop, "'");
            }
            if (!string.IsNullOrWhiteSpace(wufi.Processes))
            {
                piechuan = string.Concat(piechuan, " and MKGXBIANMA in ", wufi.Processes);
            }
            if (!string.IsNullOrWhiteSpace(wufi.PreDepartTime))
            {
                // PreDepartTime sets an upper bound and PostDepartTime a lower bound. Both
                // comparisons are strict, so a BIANZHISJ equal to either value is left out.
                piechuan = string.Concat(piechuan, " and BIANZHISJ<'", wufi.PreDepartTime, "'");
            }
            if (!string.IsNullOrWhiteSpace(wufi.PostDepartTime))
            {
                piechuan = string.Concat(piechuan, " and BIANZHISJ>'", wufi.PostDepartTime, "'");
            }
            // The count query unions both views into T before filtering. The second branch fills
            // missing columns with constants: PARTSID is '', BOMID is '0' and WLYONGLIANG is 1. A
            // partsid filter therefore also applies to those rows. Rows[0] always exists because
            // COUNT(*) returns one row.
            count = Convert.ToInt32(SqlHelper.GetDataTable(new DbHelperSQL(DBUtility.WEBEditionName.IxreDex_12_0.DbHelperSQLStringHead + DBName), string.Concat(@"SELECT  COUNT(*) AS Count
                                                    FROM            (SELECT        GONGDANHAO, GDSL, MKGXBIANMA, PROCESSDAY, 
                                                                                                (SELECT        WLBIANMA
                                                                                                  FROM            dbo.BOMGYWBJ
                                                                                                  WHERE        (DANHAOID = T1.DANHAOID)) AS WLBIANMA, GDKAISHIRQ, SHREN_ID, PARTSID, MOKUAIBH, BANBENHAO, BOMID, 
                                                                                                                         PROCESSCHINESE, DANHAOID, CaiLiao, WLYONGLIANG, YPROCESSDAY, BUMEN_ID, DataLeiXing, SCDL, GDDL, 
                                                                                                                         SuccessTime, SRKBcode, JDDH, BIANZHISJ
                                                                                          FROM            dbo.V_DataRWCaiLiaoWaiXieADD AS T1
                                                                                          UNION ALL
                                                                                          SELECT        GONGDANHAO, SCSL AS GDSL, GYBM AS MKGXBIANMA, 
                                                                                                                        PROCESSDAY, '子线' AS WLBIANMA, DATETIMES AS GDKAISHIRQ, GRYID AS SHREN_ID, '' AS PARTSID, '' AS MOKUAIBH, '' AS BANBENHAO, '0' AS BOMID, 
                                                                                                                         (SELECT gydmmc FROM dbo.dataprocess WHERE (gydm = T1.GYBM)) AS PROCESSCHINESE, DANHAOID, '子线' AS CaiLiao, 
                                                                                                                         1 AS WLYONGLIANG, YPROCESSDAY, BUMEN_ID, '子领料' AS DataLeiXing, SCSL AS SCDL, TIAO_SL AS GDDL, SuccessTime, 
                                                                                                                         SRKBcode, JDDH, BIANZHISJ
                                                                                          FROM            dbo.View_DataRWZX AS T1) AS T WHERE 1=1", piechuan)).Rows[0]["Count"]);
            DbHelperSQL DbHelper = new DbHelperSQL(DBUtility.WEBEditionName.IxreDex_12_0.DbHelperSQLStringHead + DBName);
            // The paging call is the view name followed by named arguments. piechuan is inserted
            // exactly as built right after @fildstr=, so the page data and the count use the same
            // filter text.
            string[] sheetnamewhere = new string[] { "V_WorkBenchUnfinishedIndex", "@pagesize=", pageSize.ToString(), ",@pageindex=", page.ToString(), ",@fildstr=", piechuan, ",@ispageing=1" };
            return SqlHelper.GetDataTable(DbHelper, string.Concat(sheetnamewhere));
        }

        public override DataTable GetBtypeSelect(string DBName)
        {
            // Returns only the bill type with ID 16, ordered by XH, with MC exposed under the
            // alias JULONGWBYZL.
            return SqlHelper.GetDataTable(new DbHelperSQL(DBUtility.WEBEditionName.IxreDex_12_0.DbHelperSQLStringHead + DBName), "SELECT ID,MC JULONGWBYZL,EMAIL FROM ERP_BTYPE WHERE ID IN (16) ORDER BY XH ");
        }

        public override DataTable GetBtypeSelectN(string DBName)
        {
            // Reads no table and returns one row: two at_txt values as value and text, plus the
            // server's current time.
            return SqlHelper.GetDataTable(new DbHelperSQL(DBUtility.WEBEditionName.IxreDex_12_0.DbHelperSQLStringHead + DBName), " select at_txt(28) as value,at_txt(27) as text,getdate() as orderfordate ");
        }

        public override DataTable GetBelratorCarLoadBillBody(string billid, string DBName)
        {
            int billidValue;
            // If billid is not numeric, TryParse leaves billidValue at 0, so the query runs for
            // BILLID 0.
            int.TryParse(billid, out billidValue);
            // string.Format has no placeholders here, so the bill id reaches SQL only through
            // @billid. SHEBEIBH is the upper-cased JIAJU_SHEBEIBH plus '.' plus CONFIG, so "ab"
            // with config 3 becomes "AB.3". Only rows with WLYONGLIANG = 1 are summed. MokuaiBh is
            // taken from a TOP 1 bomgy match that has no ORDER BY.
            string sqlString = string.Format(" SELECT	0 id,(SELECT TOP 1 PARTS_ID1 FROM dbo.bomgy WHERE (BOM_ID = T.BOMID) AND (PART_ID = T.PARTSID) AND (GONGXU = T.MKGXBIANMA)) MokuaiBh,'root' parentid,'1' painterLevel,shebeibh, MKGXBIANMA,GongDanHao,DANHAOID,PARTSID,sum(HASSCSL) HASSCSL  FROM   (SELECT HASSCSL, UPPER(JIAJU_SHEBEIBH) + '.' + ltrim(CAST(CONFIG AS varchar(50))) AS SHEBEIBH, PARTSID, GONGDANHAO, MKGXBIANMA, BUMEN_ID, BOMID, DANHAOID FROM dbo.V_MATERIALSOUT in1 WHERE (BILLID = CAST(@billid AS INT)) AND (WLYONGLIANG = 1)) AS T group by MKGXBIANMA,SHEBEIBH,GongDanHao,DANHAOID,PARTSID,BOMID ORDER BY SHEBEIBH, PARTSID, GONGDANHAO ", billidValue);
            return SqlHelper.GetDataTable(new DbHelperSQL(DBUtility.WEBEditionName.IxreDex_12_0.DbHelperSQLStringHead + DBName), CommandType.Text, sqlString, new System.Data.SqlClient.SqlParameter("@billid", billidValue));
        }

        public override DataTable GetBelratorCarLoadBillBodyDetailExcel(string billid, string DBName)
        {
            int billidValue;
            int.TryParse(billid, out billidValue);
            // Matches the car-load body query except that it reads V_MATERIALSOUT_EXCEL and does
            // not filter on WLYONGLIANG.
            string sqlString = string.Format(" SELECT	0 id,(SELECT TOP 1 PARTS_ID1 FROM dbo.bomgy WHERE (BOM_ID = T.BOMID) AND (PART_ID = T.PARTSID) AND (GONGXU = T.MKGXBIANMA)) MokuaiBh,'root' parentid,'1' painterLevel,shebeibh, MKGXBIANMA,GongDanHao,DANHAOID,PARTSID,sum(HASSCSL) HASSCSL  FROM   (SELECT HASSCSL, UPPER(JIAJU_SHEBEIBH) + '.' + ltrim(CAST(CONFIG AS varchar(50))) AS SHEBEIBH, PARTSID, GONGDANHAO, MKGXBIANMA, BUMEN_ID, BOMID, DANHAOID FROM dbo.V_MATERIALSOUT_EXCEL in1 WHERE (BILLID = CAST(@billid AS INT)) ) AS T group by MKGXBIANMA,SHEBEIBH,GongDanHao,DANHAOID,PARTSID,BOMID ORDER BY SHEBEIBH, PARTSID, GONGDANHAO ", billidValue);
            return SqlHelper.GetDataTable(new DbHelperSQL(DBUtility.WEBEditionName.IxreDex_12_0.DbHelperSQLStringHead + DBName), CommandType.Text, sqlString, new System.Data.SqlClient.SqlParameter("@billid", billidValue));
        }

        public override DataTable GetDlySaleAndBakDlyOrder(string billtype, string vchcode, string DBName, string dispatchBillType)
        {
            string FBillNoString = string.Empty;
            string FFormIdString = string.Empty;
            string ordersType = "''";
            // Mode "1" uses the plain bill number and FNote as the order type. Mode "2" prefixes
            // the bill number with '@' and uses an empty order type. Any other value uses the
            // workshop in place of the form id. In every mode the caller's billtype is
            // overwritten.
            if (dispatchBillType == "1")
            {
                FBillNoString = "pgl.FBillNo";
                FFormIdString = "'PLN_MPS'";
                ordersType = "pgl.FNote";
                billtype = "单据类型";
            }
            else if (dispatchBillType == "2")
            {
                FBillNoString = "'@' + pgl.FBillNo";
                FFormIdString = "'PLN_MPS'";
                ordersType = "''";
                billtype = "单据类型";
            }
            else
            {
                ordersType = "''";
                FBillNoString = "pgl.FBillNo";
                FFormIdString = "pgl.FWorkShop";
                billtype = "汇报班组";
            }
            string list_number = "";
            // The first four elements of HTcontext are read. Element 0 decides whether element 1
            // becomes a P.FNumber IN list, and a blank list becomes '' so the IN clause is never
            // empty. Element 2 adds a prefix LIKE. Element 3 is always appended.
            string[] HTcontext = this.GetMaterialList_number(DBName);
            if (string.IsNullOrWhiteSpace(HTcontext[0]))
            {
                list_number = string.Concat(list_number, HTcontext[1]);
            }
            else
            {
                list_number = string.Concat(list_number, " P.FNumber in (", (string.IsNullOrWhiteSpace(HTcontext[1]) ? "''" : HTcontext[1]), ")");
            }
            if (string.IsNullOrWhiteSpace(HTcontext[2]))
            {
                list_number = string.Concat(list_number, HTcontext[3]);
            }
            else
            {
                list_number = string.Concat(list_number, " P.FNumber like '", HTcontext[2], "%' ", HTcontext[3]);
            }
            string[] sheetnamewhere = new string[17];
            sheetnamewhere[0] = StringResources.GetString(211959);
            sheetnamewhere[1] = ordersType;
            sheetnamewhere[2] = StringResources.GetString(211976);
            sheetnamewhere[3] = billtype;
            sheetnamewhere[4] = StringResources.GetString(2788877);
            sheetnamewhere[5] = list_number;
            sheetnamewhere[6] = StringResources.GetString(2789245);
            sheetnamewhere[7] = StringResources.GetString(212925);
            sheetnamewhere[8] = StringResources.GetString(1533505);
            // Under 单据类型, an empty ordersType, which means mode 2, gives the '@'-prefixed bill
            // number, so slot 9 matches FBillNoString in every mode.
            sheetnamewhere[9] = billtype == "单据类型" ? (ordersType == "''" ? "'@' + pgl.FBillNo" : "pgl.FBillNo") : "pgl.FBillNo";
            sheetnamewhere[10] = StringResources.GetString(2789907);
            sheetnamewhere[11] = billtype == "汇报班组" ? StringResources.GetString(1533720) : StringResources.GetString(31161);
            sheetnamewhere[12] = StringResources.GetString(2790099);
            sheetnamewhere[13] = FFormIdString;
            sheetnamewhere[14] = StringResources.GetString(2790172);
            sheetnamewhere[15] = vchcode;
            sheetnamewhere[16] = StringResources.GetString(2791266);
            // string.Format is called with no arguments, so the joined text must contain no format
            // items. Any "{0}" throws FormatException, and doubled braces collapse to single
            // braces.
            string str = string.Format(string.Concat(sheetnamewhere), new object[0]);
            return SqlHelper.GetDataTable(new DbHelperSQL(DBUtility.WEBEditionName.IxreDex_12_0.DbHelperSQLStringHead + DBName), str);
        }
    }
}
