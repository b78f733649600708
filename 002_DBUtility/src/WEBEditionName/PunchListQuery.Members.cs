using Holders;
using Model;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using DBUtility;
using System.Linq;
using System.Data.OleDb;
using static Model.Web_Query;
using System.Collections.Generic;
using System.Data.Common;
using System.Web;
using static Model.Belrator_Select_Model;
using static Model.WltKhtModel;
using Dapper;
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;
using Newtonsoft.Json.Linq;
using System.Web.Configuration;
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.CompilerServices;
using System.IO.Compression;
using System.Security.Cryptography;
using DBUtility.WEBEditionName;
using System.IO;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// Abstract members the first commit held for the sibling editions but not for this one,
    /// written here after the sibling named above each.
    /// </summary>
    public partial class PunchListQuery : BaseWEBEditionName
    {
        // GetBelratorCarLoadBillBodyDetailExcel: as IxreDex_12_0.3.cs
        public override DataTable GetBelratorCarLoadBillBodyDetailExcel(string billid, string DBName)
        {
            int billidValue;
            int.TryParse(billid, out billidValue);
            string sqlString = string.Format(" SELECT	0 id,(SELECT TOP 1 PARTS_ID1 FROM dbo.bomgy WHERE (BOM_ID = T.BOMID) AND (PART_ID = T.PARTSID) AND (GONGXU = T.MKGXBIANMA)) MokuaiBh,'root' parentid,'1' painterLevel,shebeibh, MKGXBIANMA,GongDanHao,DANHAOID,PARTSID,sum(HASSCSL) HASSCSL  FROM   (SELECT HASSCSL, UPPER(JIAJU_SHEBEIBH) + '.' + ltrim(CAST(CONFIG AS varchar(50))) AS SHEBEIBH, PARTSID, GONGDANHAO, MKGXBIANMA, BUMEN_ID, BOMID, DANHAOID FROM dbo.V_MATERIALSOUT_EXCEL in1 WHERE (BILLID = CAST(@billid AS INT)) ) AS T group by MKGXBIANMA,SHEBEIBH,GongDanHao,DANHAOID,PARTSID,BOMID ORDER BY SHEBEIBH, PARTSID, GONGDANHAO ", billidValue);
            return SqlHelper.GetDataTable(new DbHelperSQL(DBUtility.WEBEditionName.IxreDex_12_0.DbHelperSQLStringHead + DBName), CommandType.Text, sqlString, new System.Data.SqlClient.SqlParameter("@billid", billidValue));
        }

        // GetDlySaleAndBakDlyOrderN: as ElvaRex_3.4.cs
        /// <summary>
        /// 获取销售和补货信息
        /// </summary>
        /// <param name="where"></param>
        /// <param name="DBName"></param>
        /// <param name="dispatchBillType">发货单类型</param>
        /// <returns></returns>
        public override DataTable GetDlySaleAndBakDlyOrderN(string where, string DBName, string dispatchBillType)
        {
            string sql = string.Empty;
            string BrandType = string.Empty;
            if (dispatchBillType == Variable.PUR_DlyOrder)//采购发货单
            {
                BrandType = DESEncrypt.DESDecrypt("9830469C3EBD4AEC3DFF7A46AFCED5986C");
            }
            else
            {
                BrandType = DESEncrypt.DESDecrypt("ECB2597C7297AB54C59ADC69020A83A4");
            }

            //发货单实体
            string ords = "";
            string[] dlyInfo = GetDlyAccInfo(DBName);
            if (CommonFun.StringIsNullOrEmpty(dlyInfo[1]))
            {
                ords += dlyInfo[1];
            }
            else
            {
                ords += string.Format(DESEncrypt.DESDecrypt("99C49966CC490252A838DB532FF53565"), dlyInfo[4], dlyInfo[5]);
            }

            if (CommonFun.StringIsNullOrEmpty(dlyInfo[2]))
            {
                ords += dlyInfo[2];
            }
            else
            {
                ords += string.Format(DESEncrypt.DESDecrypt("C9951F22CB3F7DB2D7652BA95F653284"), dlyInfo[4], dlyInfo[5]);
            }
            string[] tmpArr = new string[9];
            tmpArr[0] = DESEncrypt.DESDecrypt("7D300FFB1766F4181D192A5D6AE9F41D");
            tmpArr[1] = dispatchBillType == Variable.PUR_DlyOrder ? DESEncrypt.DESDecrypt("4081AC552B6F471FB6AF7A2886967691") : DESEncrypt.DESDecrypt("A3B58A8A0E78D52A7B7248535C9B59E7");
            tmpArr[2] = DESEncrypt.DESDecrypt("74BE8F8D94476CA72290AE5FFCC69243");
            tmpArr[3] = ords;
            tmpArr[4] = DESEncrypt.DESDecrypt("87415A75BA1011385A037E7A207CD855");
            tmpArr[5] = BrandType;
            tmpArr[6] = DESEncrypt.DESDecrypt("17B2F1A6A4B715CE859A8CA07C8C051F");
            tmpArr[7] = dispatchBillType == Variable.PUR_DlyOrder ? "" : DESEncrypt.DESDecrypt("F61EDFB22F813FA104A759767817EF47");
            tmpArr[8] = DESEncrypt.DESDecrypt("2E38A83F879BAECF4B044F88538166BE");
            sql = string.Format(CommonFun.StringJoin(tmpArr), where);
            return SqlHelper.ExecuteDataTable(ERPSqlGet.ReplaceDBName(ERPSqlGet.GetUsingDBSql(DBName), DBName) + sql);
        }

        // GetCarLoadSourceBillLoading: as IxreDex_12_0.5.cs
        /// <summary>
        /// 装车来源单据
        /// </summary>
        public override DataTable GetCarLoadSourceBillLoading(Model.Web_Query.Query_CarLoadSourceBillLoading csbl,
                                                              int page, int pageSize, ref int count,string DBName,string dispatchBillType)
        {
            DataTable SourceBill = InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), StringResources.GetString(2798753))), IntConstants.Get(183348));
            string strWhere = "";
            string strWhere2 = "";
            if (Sentinel0052.IsNullOrEmpty(MagnetToken.Read(csbl)) ? IntConstants.Get(183356) != 0 : (Sentinel0052.IsNullOrEmpty(Ridge.Read(csbl)) ? 1 : 0) == IntConstants.Get(183352))
            {
                string[] RandBarcode = StringArrayFactory.CreateArray(IntConstants.Get(183360));
                RandBarcode[IntConstants.Get(183364)] = strWhere;
                RandBarcode[IntConstants.Get(183368)] = StringResources.GetString(1563094);
                RandBarcode[IntConstants.Get(183372)] = EscapeSql(MagnetToken.Read(csbl));
                RandBarcode[IntConstants.Get(183376)] = StringResources.GetString(160466);
                RandBarcode[IntConstants.Get(183380)] = EscapeSql(Ridge.Read(csbl));
                RandBarcode[IntConstants.Get(183384)] = StringResources.GetString(18361);
                strWhere = SelfHolder034.Build(RandBarcode);
            }
            if ((Sentinel0052.IsNullOrEmpty(BillFieldReader.Read(csbl)) ? 1 : 0) == IntConstants.Get(183388))
            {
                strWhere = SingletonHolder0655.Replace(strWhere, StringResources.GetString(1563151), EscapeSql(Holder048.TrimText(BillFieldReader.Read(csbl))), StringResources.GetString(160663));
            }
            strWhere = SingletonHolder0746.Join(strWhere, Sentinel086.BuildWhere(this, IntConstants.Get(183392) != 0, StringResources.GetString(221115), StaticHolder09.Read(csbl)));
            strWhere = SingletonHolder0746.Join(strWhere, Sentinel086.BuildWhere(this, IntConstants.Get(183396) != 0, StringResources.GetString(1563208), SelfInstanceHolder142.Read(csbl)));
            strWhere = SingletonHolder0746.Join(strWhere, Sentinel086.BuildWhere(this, IntConstants.Get(183400) != 0, StringResources.GetString(221189), Sentinel129.Read(csbl)));
            strWhere = SingletonHolder0746.Join(strWhere, Sentinel086.BuildWhere(this, IntConstants.Get(183404) != 0, StringResources.GetString(221222), SingletonHolder1154.Read(csbl)));
            strWhere2 = SingletonHolder0746.Join(strWhere2, Sentinel086.BuildWhere(this, IntConstants.Get(183408) != 0, StringResources.GetString(221255), SelfInstanceHolder084.Read(csbl)));
            strWhere = SingletonHolder0746.Join(strWhere, Sentinel086.BuildWhere(this, IntConstants.Get(183412) != 0, StringResources.GetString(221278), SelfInstanceHolder084.Read(csbl)));
            string strColumn = StringResources.GetString(24345);
            string strAlias = StringResources.GetString(39458);
            string strTable = StringResources.GetString(1534682);
            string strKind = StringResources.GetString(24340);
            int flag = IntConstants.Get(183416);
            if (StringEqualityChecker.Matches(dispatchBillType, StringResources.GetString(221297)))
            {
                strColumn = StringResources.GetString(24413);
                strAlias = StringResources.GetString(39422);
                strTable = StringResources.GetString(1530230);
                if (QuiverToken.CountRows(SingletonHolder130.Count2(SourceBill)) > IntConstants.Get(183420))
                {
                    strWhere = SingletonHolder0746.Join(strWhere, StringResources.GetString(2798858));
                }
                strWhere = SingletonHolder0746.Join(strWhere, StringResources.GetString(2798911));
                strKind = StringResources.GetString(24410);
            }
            else if (StringEqualityChecker.Matches(dispatchBillType, StringResources.GetString(209635)))
            {
                strAlias = StringResources.GetString(39458);
                strWhere = SingletonHolder0746.Join(strWhere, StringResources.GetString(2798968));
                strWhere = SingletonHolder0746.Join(strWhere, StringResources.GetString(221422));
            }
            else if (StringEqualityChecker.Matches(dispatchBillType, StringResources.GetString(209579)))
            {
                flag = IntConstants.Get(183424);
                strAlias = StringResources.GetString(1530182);
                strWhere = SingletonHolder0746.Join(strWhere, StringResources.GetString(2798968));
                strWhere = SingletonHolder0746.Join(strWhere, StringResources.GetString(1563294));
            }
            if ((Sentinel0052.IsNullOrEmpty(JarToken.Read(csbl)) ? 1 : 0) == IntConstants.Get(183428))
            {
                if (StringEqualityChecker.Matches(JarToken.Read(csbl), StringResources.GetString(28622)))
                {
                    strWhere = SingletonHolder0655.Replace(strWhere, StringResources.GetString(1563599), strColumn, StringResources.GetString(2799027));
                }
                else if (StringEqualityChecker.Matches(JarToken.Read(csbl), StringResources.GetString(22588)))
                {
                    strWhere = SingletonHolder0655.Replace(strWhere, StringResources.GetString(2799036), strColumn, StringResources.GetString(222094));
                }
                else if (StringEqualityChecker.Matches(JarToken.Read(csbl), StringResources.GetString(22585)))
                {
                    strWhere = SingletonHolder0655.Replace(strWhere, StringResources.GetString(2799262), strColumn, StringResources.GetString(222094));
                }
            }
            string strData3 = "";
            string[] RData3 = Sentinel1144.Load(this, DBName);
            if (Sentinel0052.IsNullOrEmpty(RData3[IntConstants.Get(183432)]))
            {
                strData3 = SingletonHolder0746.Join(strData3, RData3[IntConstants.Get(183436)]);
            }
            else
            {
                if (!Sentinel120.Contains(RData3[IntConstants.Get(183440)], StringResources.GetString(2787414)) ? IntConstants.Get(183452) != 0 : InstanceHolder0187.IndexOf(RData3[IntConstants.Get(183444)], StringResources.GetString(2799488)) < IntConstants.Get(183448))
                {
                    strData3 = SingletonHolder0746.Join(strData3, RData3[IntConstants.Get(183456)]);
                }
                else
                {
                    strData3 = SingletonHolder0746.Join(strData3, Cornet.Build(SingletonHolder0835.Format(StringResources.GetString(2786752), StringEqualityChecker.Matches(RData3[IntConstants.Get(183460)], StringResources.GetString(2787414)) ? StringResources.GetString(2787454) : StringResources.GetString(2787435), StringResources.GetString(2799501)), RData3[IntConstants.Get(183464)], strAlias, RData3[IntConstants.Get(183468)]));
                }
            }
            if (Sentinel0052.IsNullOrEmpty(RData3[IntConstants.Get(183472)]))
            {
                strData3 = SingletonHolder0746.Join(strData3, RData3[IntConstants.Get(183476)]);
            }
            else
            {
                strData3 = SingletonHolder0746.Join(strData3, Cornet.Build(SingletonHolder0835.Format(StringResources.GetString(2787843), StringEqualityChecker.Matches(RData3[IntConstants.Get(183480)], StringResources.GetString(2787414)) ? StringResources.GetString(2787454) : StringResources.GetString(2787435), StringResources.GetString(2799823)), RData3[IntConstants.Get(183484)], strAlias, RData3[IntConstants.Get(183488)]));
            }
            string strCountFormat = StringResources.GetString(2800145);
            object[] strInData = ObjectArrayFactory.CreateArray(IntConstants.Get(183492));
            strInData[IntConstants.Get(183496)] = strWhere;
            strInData[IntConstants.Get(183500)] = strTable;
            strInData[IntConstants.Get(183504)] = strAlias;
            strInData[IntConstants.Get(183508)] = strColumn;
            strInData[IntConstants.Get(183512)] = flag;
            strInData[IntConstants.Get(183516)] = strData3;
            strInData[IntConstants.Get(183520)] = strWhere2;
            strInData[IntConstants.Get(183524)] = strKind;
            string strCountSql = SelfHolder020.Format(strCountFormat, strInData);
            count = (int)SingletonHolder0104.GetSingle(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), strCountSql);
            string strListFormat = StringResources.GetString(2803227);
            object[] strInData2 = ObjectArrayFactory.CreateArray(IntConstants.Get(183528));
            strInData2[IntConstants.Get(183532)] = strWhere;
            strInData2[IntConstants.Get(183536)] = strTable;
            strInData2[IntConstants.Get(183540)] = strAlias;
            strInData2[IntConstants.Get(183544)] = strColumn;
            strInData2[IntConstants.Get(183548)] = flag;
            strInData2[IntConstants.Get(183552)] = strData3;
            strInData2[IntConstants.Get(183556)] = strWhere2;
            strInData2[IntConstants.Get(183560)] = strKind;
            string strSql = SelfHolder020.Format(strListFormat, strInData2);
            DataTable tempDT = InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), strSql)), IntConstants.Get(183564));
            tempDT = GetPageTables(tempDT, page, pageSize);
            return tempDT;
        }

        // GetSimpleCallPlanBtype: as IxreDex_12_0.25.cs
        /// <summary>
        /// Counts call-plan rows under the parent category that match the optional search, stores
        /// that count in total, then returns one page of rows built from the same filter.
        /// </summary>
        public override DataTable GetSimpleCallPlanBtype(string selectType, string search, string parid, int pageSize, int page, ref int total, string DBName)
        {
            string where = "";
            // An empty parid takes a fixed condition; otherwise the escaped parid is wrapped into
            // the filter.
            if (Sentinel0052.IsNullOrEmpty(parid))
            {
                where = SingletonHolder0746.Join(where, StringResources.GetString(1923254));
            }
            else
            {
                where = SingletonHolder0655.Replace(where, StringResources.GetString(596627), EscapeSqlLiteral(parid), StringResources.GetString(28787));
            }
            string countSql, pageSql;
            DataTable table;
            if ((Sentinel0052.IsNullOrEmpty(search) ? 1 : 0) == IntConstants.Get(199288))
            {
                // Escaped once here and reused by whichever selectType branch matches.
                string safeSearch = EscapeSqlLiteral(search);
                string type = selectType;
                // Only the first matching selectType adds a condition. An unmatched type adds
                // none, but the join below still runs.
                if (StringEqualityChecker.Matches(type, StringResources.GetString(22588)))
                {
                    where = SingletonHolder0655.Replace(where, StringResources.GetString(3238611), safeSearch, StringResources.GetString(396578));
                }
                else if (StringEqualityChecker.Matches(type, StringResources.GetString(114708)))
                {
                    where = SingletonHolder0655.Replace(where, StringResources.GetString(3238660), safeSearch, StringResources.GetString(396578));
                }
                else if (StringEqualityChecker.Matches(type, StringResources.GetString(114722)))
                {
                    where = SingletonHolder0655.Replace(where, StringResources.GetString(596750), safeSearch, StringResources.GetString(396578));
                }
                else if (StringEqualityChecker.Matches(type, StringResources.GetString(24680)))
                {
                    where = SingletonHolder0655.Replace(where, StringResources.GetString(596799), safeSearch, StringResources.GetString(396578));
                }
                else if (StringEqualityChecker.Matches(type, StringResources.GetString(114747)))
                {
                    where = SingletonHolder0655.Replace(where, StringResources.GetString(3238709), safeSearch, StringResources.GetString(396578));
                }
                where = SingletonHolder0746.Join(where, StringResources.GetString(3238748));
            }
            // The count uses the same where text as the page query, so total agrees with the rows
            // that can be paged.
            countSql = SingletonHolder80.Format(StringResources.GetString(3238787), where);
            // The (int) cast unboxes, so the scalar must come back as an Int32. DBNull or another
            // numeric type would throw InvalidCastException.
            total = (int)SingletonHolder0104.ExecuteScalar(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), countSql);
            // The row offset comes from page and pageSize, so pageSize sets both the page length
            // and the step between pages.
            pageSql = Cornet.Build(StringResources.GetString(3240347), where, pageSize, (page - IntConstants.Get(199292)) * pageSize);
            table = InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), pageSql)), IntConstants.Get(199296));
            return table;
        }

        // ifExistLodeName: as IxreDex_12_0.26.cs
		public override int ifExistLodeName(string lodeName, string lodecode, string DBName)
		{
			string sql = "";
			if (!string.IsNullOrEmpty(lodeName))
			{
				sql = string.Concat(StringResources.GetString(636648), lodeName, StringResources.GetString(18361));
			}
			else
			{
				if (!string.IsNullOrEmpty(lodecode))
				{
					sql = string.Concat(StringResources.GetString(636769), lodecode, StringResources.GetString(18361));
				}
			}
			System.Data.DataTable dataTable = Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), sql).Tables[0];
			return dataTable.Rows.Count;
		}

        // ImportWaysOfGivingData: as WebEditionQueryProvider.39.cs
        public override bool ImportWaysOfGivingData(string LoginId, string staDate, string endDate1, string DBName)
        {
            return true;
        }

        // GetCustomerVisitData: as IxreDex_12_0.51.cs
        /// <summary>
        /// 客户拜访数据
        /// </summary>
        /// <returns></returns>
        public override DataTable GetCustomerVisitData(string searchData, string cusData, string areaData, string levelData, string visitPersonData, string stateData,
            int page, int pageSize, ref int count, string DBName, ref DataTable dataTable, string loginid, string SysType)
        {
            //条件
            string where = "";
            DataTable[] dataTables = new DataTable[2];
            DataTable resultTable = new DataTable();

            //客户查询
            if (!string.IsNullOrEmpty(cusData))
            {
                where = where + GetLikeCondition(IntConstants.Get(212556) != 0, StringResources.GetString(962956), cusData);
            }

            //区域查询
            if (!string.IsNullOrEmpty(areaData))
            {
                where = where + string.Format(@" and AreaID = '{0}'", EscapeSqlLiteral(areaData));
            }

            //等级查询
            if (!string.IsNullOrEmpty(levelData))
            {
                where = where + string.Format(@" and LevelID = '{0}'", EscapeSqlLiteral(levelData));
            }

            //拜访人查询
            if (!string.IsNullOrEmpty(visitPersonData))
            {
                where = where + string.Format(@" AND UserName = '{0}'", EscapeSqlLiteral(visitPersonData));
            }
            else
            {
                string SqlUsernameWhere = "";

                if (SysType.Equals("S"))
                {
                    SqlUsernameWhere = string.Format(StringResources.GetString(963050));
                }
                else
                {
                    SqlUsernameWhere = string.Format(StringResources.GetString(963468), EscapeSqlLiteral(loginid));
                }

                DataTable userTable = DBHelper.ExecuteQueryDS(new SqlHelper().GetConOpen(DBName), SqlUsernameWhere).Tables[0];
                where = where + StringResources.GetString(965174);
                for (int t = 0; t < userTable.Rows.Count; t++)
                {
                    object userName = userTable.Rows[t][StringResources.GetString(965213)];
                    if (t == userTable.Rows.Count - 1)
                    {
                        where = where + StringResources.GetString(33373) + EscapeSqlLiteral(userName?.ToString()) + StringResources.GetString(222094);
                    }
                    else
                    {
                        where = where + StringResources.GetString(33373) + EscapeSqlLiteral(userName?.ToString()) + StringResources.GetString(28792);
                    }
                }
            }
            //状态查询
            if (!string.IsNullOrEmpty(stateData))
            {
                if (stateData != StringResources.GetString(540984))
                {
                    where = where + string.Format(StringResources.GetString(3500140), EscapeSqlLiteral(searchData));
                    if (stateData.Equals(( "销售员添加的下拜访客户")))
                    {
                        where = where + string.Format(@" and FenleiState in (0,{0})", 1);
                    }
                    else if (stateData.Equals(( "密钥客户")))
                    {
                        where = where + string.Format(@" and FenleiState='{0}'", 2);
                    }
                }
            }

            //创建上下文
            var con = DbContextFactory.Instance.CreateContext(DBName);
            try
            {
                string getCustomerVisitData = StringResources.GetString(3509148);

                dataTables = DBHelper.ExecuteDataTables(con, string.Format(getCustomerVisitData, EscapeSqlLiteral(searchData), where, (page - 1) * pageSize + 1, page * pageSize), null, null, null, CommandType.Text);

                if (dataTables.Count() > 1)
                {
                    resultTable = dataTables[1];
                    //设置总记录数
                    count = int.Parse(dataTables[0].Rows[0][0].ToString());
                }
            }
            finally
            {
                con?.Dispose();
            }

            return resultTable;
        }

        // GetDifBillUserField: as IxreDex_12_0.56.cs
        public override string GetDifBillUserField(string DBName)
        {
            string strSQL = "SELECT * FROM BillForPrint" + " WHERE " + "BillForPrint";
            DataTable dt = OperaDB.GetDataTableBySql(DBManager.DBHelperByDBName(DBName), strSQL, CommandType.Text);
            string Result = "";
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    string sx = "";
                    if ((dr["BillForPrint"] + "") == "ZUX")
                    {
                        Result = Result + string.Format(@"UserField1;" + (dr["BillForPrint"] == null ? null : dr["BillForPrint"].ToString()) + @"\r\n");
                    }
                    else
                    {
                        if ((dr["BillForPrint"] + "") == "HOR")
                        {
                            sx = PubConstant.CLINK_COLOR_WORDS;
                        }
                        // Format index 4 wraps the timestamp in sx on both sides, so only "HOR"
                        // rows get the color words around it.
                        Result = Result + string.Format(@"UserField1;{0}\r\nUserField2;{1}\r\nUserField3;{2}\r\nUserField4;{4}{3}{4}\r\n", dr["BillForPrint"], dr["BillForPrint"], dr["BillForPrint"], DateTime.Now, sx);
                    }
                }
            }
            // The built text only decides the return value; with no rows the color words come
            // back, otherwise a column-SQL length over 13 decides it.
            if (Result != "")
            {
                if (DBManager.DBHelperByDBName(DBName).GetDbEnumMsgColumnSql().Length > 13)
                {
                    return PubConstant.CLINK_COLOR_WORDS;
                }
                else
                {
                    return "";
                }
            }
            else
            {
                return PubConstant.CLINK_COLOR_WORDS;
            }
        }

        // GetBelratorCarLoadBillBodyPrint: as IxreDex_12_0.55.cs
        /// <summary>
        /// 拆解单查询车辆信息
        /// </summary>
        public override DataTable GetBelratorCarLoadBillBodyPrint(string type, string carLoadBillID, int page, int pageSize, ref int total, string DBName)
        {
            // total is counted only for the first page. For later pages the caller's value is left
            // unchanged.
            if (page == 0)
            {
                string sqlCount = string.Format(@"select COUNT(FCarLoadBillID) from dbo.BelratorCarLoadBillBo where FCarLoadBillID ='{0}'", EscapeSqlLiteral(carLoadBillID));
                // The cast expects the scalar to be an int.
                total = (int)DBHelperFactory.CreateDBHelper().GetValue(DBName, sqlCount);
            }
            // Pages are zero-based. With page 2 and pageSize 20, rows 41 to 60 are returned.
            string sql = string.Format(@"exec dbo.P_GetPaperSlipYH '{0}' 
select * from (SELECT  ROW_NUMBER() OVER( ORDER BY cll.FCheCi) AS FCountRow,
       cll.FVehicleNumber,
FOwnerAlias=ai.FName,CASE WHEN sf.FStateType = 0 THEN 
       sf.FName
  ELSE
	   lc.FName END FStateFirst,cll.FFromStationName,cll.FToStationName,tv.FName as FTrainName,cll.FCheCi,
       FCarryingTon=CASE WHEN cll.FCarryingTon =0 THEN '(空)' ELSE
cast(cll.FCarryingTon as nvarchar(20)) END,

       FaddOrDelete =CASE WHEN cll.FaddOrDelete =0 THEN '(删)' 
	       WHEN cll.FaddOrDelete =1 THEN '(一)' 
              WHEN cll.FaddOrDelete =2 THEN '(递)' ELSE  '(无)'
	       END ,
       cll.FRemark
FROM CarLoadBtypeFlow cll(NOLOCK) 
  LEFT JOIN dbo.AccountInfo ai  ON ai.FNumber = cll.FOwner
LEFT JOIN dbo.StatonInfo sf  ON sf.FNumber = cll.FState and sf.FSType not in (3,4) and sf.FCommon not in(6,7)
LEFT JOIN dbo.LocationCode lc  ON lc.FNumberSy = cll.FState
LEFT JOIN dbo.BureauInfo bf ON bf.FNumber = cll.FBureau
LEFT JOIN dbo.TransInfo tv ON tv.fnumber = cll.FTransNumber  
WHERE  cll.FBillID ='{0}') aa where FCountRow >{2} and FCountRow<={2}+{1} order by FCountRow", EscapeSqlLiteral(carLoadBillID),
                                                                                             pageSize,
                                                                                             page * pageSize);

            return DBHelperFactory.CreateDBHelper().GetDataSet(DBName, sql).Tables[0];
        }

        // GetBelratorCarLoadBillBodyDetailPrint: as IxreDex_12_0.55.cs
        /// <summary>
        /// 拆解单详情
        /// </summary>
        /// <returns></returns>
        public override DataTable GetBelratorCarLoadBillBodyDetailPrint(string type, string carLoadBillID, int page, int pageSize, ref int total, string DBName)
        {
            // Here total comes from F_ResultPaperAll rather than from a row count.
            if (page == 0)
            {
                string sqlCount = string.Format(@"select Niub=dbo.F_ResultPaperAll('{0}','','')", EscapeSqlLiteral(carLoadBillID));
                total = (int)DBHelperFactory.CreateDBHelper().GetValue(DBName, sqlCount);
            }
            // Paging here uses the same zero-based rule, with rows ordered by FCarLoadBillID.
            string sql = string.Format(@"select * from ( select ROW_NUMBER() over(order by FCarLoadBillID) as FCountRow,* FROM dbo.BelratorCarLoadBillBo where FCarLoadBillID ='{0}' ) as aa where FCountRow > {2} and FCountRow <= {2} + {1} order by FCountRow",
                                                                                                                     EscapeSqlLiteral(carLoadBillID),
                                                                                                                     pageSize,
                                                                                                                     page * pageSize);

            // This query is appended to the same batch and becomes Tables[1]. Only {0} is used, so
            // every flow row of the bill is returned regardless of page.
            sql += string.Format(@"  select FCarLoadBillID=cll.FBillID,cll.* from dbo.CarLoadBtypeFlow cll where cll.FBillID ='{0}'",
                                                                                                                     EscapeSqlLiteral(carLoadBillID),
                                                                                                                     pageSize,
                                                                                                                     page * pageSize);
            DataSet ds = DBHelperFactory.CreateDBHelper().GetDataSet(DBName, sql);
            DataTable dt = ds.Tables[0];
            DataTable dr = ds.Tables[1];

            // Niub holds each bill's matching flow rows as a nested table.
            if (!dt.Columns.Contains("Niub"))
            {
                dt.Columns.Add("Niub", typeof(DataTable));
            }
            foreach (var ds4 in dt.Rows)
            {
                var s = (ds4 as DataRow);
                // Every row gets a DataTable in Niub, never DBNull, so readers can treat the cell
                // as a table without a null check.
                s["Niub"] = new DataTable();
                // Field<string> requires FCarLoadBillID in the flow table to be a string column,
                // which the FBillID alias above provides.
                var details = dr.AsEnumerable().Where(a => a.Field<string>("FCarLoadBillID") == s["FCarLoadBillID"].ToString());
                if (details.Any())
                {
                    // CopyToDataTable throws on an empty sequence, so rows without details keep
                    // the empty table set just above.
                    s["Niub"] = details.CopyToDataTable();
                }
            }

            return dt;
        }

        // GetSaleTypeReport: as IxreDex_12_0.57.cs
        /// <summary>
        /// 获取销售类别统计数据
        /// </summary>
        /// <param name="lastLevel">是否最末级数据</param>
        /// <param name="graspField">聚焦字段</param>
        /// <param name="beginDate">开始日期</param>
        /// <param name="endDate">结束日期</param>
        /// <param name="ptypeName">产品名称</param>
        /// <param name="saleTypeID">销售类别ID</param>
        /// <param name="parID">父ID</param>
        /// <param name="pageIndex">第几页</param>
        /// <param name="pageSize">每页显示行数</param>
        /// <param name="dbName">指定数据库 ""/"BBB200809"</param>
        /// <param name="isPage">是否需要分页 true/false</param>
        public override Dictionary<string, object> GetSaleTypeReport(bool lastLevel, string graspField, string beginDate, string endDate, string ptypeName, string saleTypeID, string parID, int pageIndex, int pageSize, string dbName, bool isPage)
        {
            DbHelperSQL dbHelperSQL = VesperMarker.Serialize(InstanceHolder1066.Create(), dbName);

            #region 加限制条件
            string limitcondition = string.Empty;
            string orderfield = string.Empty;

            if (InstanceHolder8.IsEmpty(Holder048.TrimText(ptypeName)))
            {
                int SaleTypeMark = StringEqualityChecker.Matches(parID, StringResources.GetString(151408)) ? IntConstants.Get(214364) : IntConstants.Get(214360);
                if (lastLevel)
                {
                    if (!StringEqualityChecker.Matches(parID, StringResources.GetString(151408)))
                    {
                        string[] parts = StringArrayFactory.CreateArray(IntConstants.Get(214368));
                        parts[IntConstants.Get(214372)] = StringResources.GetString(3634317);
                        parts[IntConstants.Get(214376)] = EscapeSqlText(parID);
                        parts[IntConstants.Get(214380)] = StringResources.GetString(1107843);
                        parts[IntConstants.Get(214384)] = EscapeSqlText(parID);
                        parts[IntConstants.Get(214388)] = StringResources.GetString(18361);
                        limitcondition = SelfHolder034.Build(parts);
                    }
                    else
                    {
                        limitcondition = StringResources.GetString(3634408);
                    }
                    orderfield = StringResources.GetString(31146);
                }
                else
                {
                    string[] conditionParts = StringArrayFactory.CreateArray(IntConstants.Get(214392));
                    conditionParts[IntConstants.Get(214396)] = StringResources.GetString(1107881);
                    conditionParts[IntConstants.Get(214400)] = EscapeSqlText(parID);
                    conditionParts[IntConstants.Get(214404)] = StringResources.GetString(3634437);
                    conditionParts[IntConstants.Get(214408)] = EscapeSqlText(parID);
                    conditionParts[IntConstants.Get(214412)] = StringResources.GetString(3634468);
                    limitcondition = SelfHolder034.Build(conditionParts);

                    string[] fieldParts = StringArrayFactory.CreateArray(IntConstants.Get(214416));
                    fieldParts[IntConstants.Get(214420)] = StringResources.GetString(1107972);
                    fieldParts[IntConstants.Get(214424)] = EscapeSqlText(parID);
                    fieldParts[IntConstants.Get(214428)] = StringResources.GetString(1108023);
                    fieldParts[IntConstants.Get(214432)] = PineMarker.BoxValue(ref SaleTypeMark);
                    fieldParts[IntConstants.Get(214436)] = StringResources.GetString(23163);
                    orderfield = SelfHolder034.Build(fieldParts);
                }
            }
            else
            {
                limitcondition = SingletonHolder0835.Format(StringResources.GetString(3634505), EscapeSqlText(ptypeName), StringResources.GetString(3634552));
                orderfield = StringResources.GetString(31146);
            }
            string sql = SingletonHolder0746.Join(StringResources.GetString(3634585), limitcondition);
            #endregion

            DataTable dt = DataTableLoader.Load(dbHelperSQL, sql, pageIndex, pageSize, isPage);

            string[] IDs = SingletonHolder54.AsEnumerable(dt).Select(d => d.Field<string>(StringResources.GetString(9284289))).ToArray();
            string s = Dial.Join(StringResources.GetString(18350), IDs);

            //组合字符串
            string[] attrParts = StringArrayFactory.CreateArray(IntConstants.Get(214440));
            attrParts[IntConstants.Get(214444)] = StringResources.GetString(3634767);
            attrParts[IntConstants.Get(214448)] = orderfield;
            attrParts[IntConstants.Get(214452)] = StringResources.GetString(3635043);
            attrParts[IntConstants.Get(214456)] = graspField;
            attrParts[IntConstants.Get(214460)] = StringResources.GetString(3638039);
            attrParts[IntConstants.Get(214464)] = graspField;
            attrParts[IntConstants.Get(214468)] = StringResources.GetString(3638795);
            attrParts[IntConstants.Get(214472)] = EscapeSqlText(beginDate);
            attrParts[IntConstants.Get(214476)] = StringResources.GetString(2172926);
            attrParts[IntConstants.Get(214480)] = EscapeSqlText(endDate);
            attrParts[IntConstants.Get(214484)] = StringResources.GetString(2173096);
            attrParts[IntConstants.Get(214488)] = graspField;
            attrParts[IntConstants.Get(214492)] = StringResources.GetString(3640045);
            attrParts[IntConstants.Get(214496)] = Sentinel086.Invoke(this, IntConstants.Get(214500) != 0, graspField, saleTypeID);
            attrParts[IntConstants.Get(214504)] = StringResources.GetString(2173532);
            attrParts[IntConstants.Get(214508)] = graspField;
            attrParts[IntConstants.Get(214512)] = StringResources.GetString(2173676);
            attrParts[IntConstants.Get(214516)] = orderfield;
            attrParts[IntConstants.Get(214520)] = StringResources.GetString(3640347);
            attrParts[IntConstants.Get(214524)] = isPage
                ? Sentinel086.Invoke(this, IntConstants.Get(214528) != 0, StringResources.GetString(31146), s)
                : SingletonHolder0835.Format(StringResources.GetString(1110873), sql, StringResources.GetString(1110942));
            string Attr = SelfHolder034.Build(attrParts);

            string[] mdlParts = StringArrayFactory.CreateArray(IntConstants.Get(214532));
            mdlParts[IntConstants.Get(214536)] = StringResources.GetString(3640569);
            mdlParts[IntConstants.Get(214540)] = orderfield;
            mdlParts[IntConstants.Get(214544)] = StringResources.GetString(3641073);
            mdlParts[IntConstants.Get(214548)] = graspField;
            mdlParts[IntConstants.Get(214552)] = StringResources.GetString(3644005);
            mdlParts[IntConstants.Get(214556)] = graspField;
            mdlParts[IntConstants.Get(214560)] = StringResources.GetString(3644749);
            mdlParts[IntConstants.Get(214564)] = EscapeSqlText(beginDate);
            mdlParts[IntConstants.Get(214568)] = StringResources.GetString(3645947);
            mdlParts[IntConstants.Get(214572)] = EscapeSqlText(endDate);
            mdlParts[IntConstants.Get(214576)] = StringResources.GetString(3646109);
            mdlParts[IntConstants.Get(214580)] = graspField;
            mdlParts[IntConstants.Get(214584)] = StringResources.GetString(3646241);
            mdlParts[IntConstants.Get(214588)] = Sentinel086.Invoke(this, IntConstants.Get(214592) != 0, graspField, saleTypeID);
            mdlParts[IntConstants.Get(214596)] = StringResources.GetString(3646535);
            mdlParts[IntConstants.Get(214600)] = graspField;
            mdlParts[IntConstants.Get(214604)] = StringResources.GetString(2178876);
            mdlParts[IntConstants.Get(214608)] = orderfield;
            mdlParts[IntConstants.Get(214612)] = StringResources.GetString(3646675);
            mdlParts[IntConstants.Get(214616)] = sql;
            mdlParts[IntConstants.Get(214620)] = StringResources.GetString(3646885);
            string Mdl = SelfHolder034.Build(mdlParts);

            Dictionary<string, object> dictionary = SingletonHolder1217.Create();
            InstanceHolder0146.Add(dictionary, StringResources.GetString(1127936), dt);
            InstanceHolder0146.Add(dictionary, StringResources.GetString(1127947), (int)SingletonHolder0104.ExecuteScalar(dbHelperSQL, SingletonHolder0746.Join(StringResources.GetString(1127958), limitcondition)));
            InstanceHolder0146.Add(dictionary, StringResources.GetString(1128047), SharedHolder022.Query(dbHelperSQL, Attr));
            InstanceHolder0146.Add(dictionary, StringResources.GetString(1128056), SharedHolder022.Query(dbHelperSQL, Mdl));

            return dictionary;
        }

        // GetDetailDispatchPtypeList: as WebEditionQueryProvider.54.cs
        public override DataTable GetDetailDispatchPtypeList(string dispatchDate_begin, string dispatchDate_end, string userid, string dispatchState, string dispatchBilltype, ref int total, int page, int pageSize, string DBName)
        {
            DataTable[] dtRelume = DataTableArrayFactory.CreateArray(IntConstants.Get(116932));
            string sql = string.Empty;
            string strwhere = string.Empty;
            DataTable dt = InstanceHolder034.Create();
            if ((Sentinel0052.IsNullOrEmpty(dispatchDate_begin) ? IntConstants.Get(116940) : ((Sentinel0052.IsNullOrEmpty(dispatchDate_end) ? 1 : 0) == IntConstants.Get(116936) ? 1 : 0)) != 0)
            {
                strwhere = SingletonHolder0746.Join(strwhere, SlotHolder079.Hash(StringResources.GetString(2195140), dispatchDate_begin, dispatchDate_end));
            }
            if ((Sentinel0052.IsNullOrEmpty(userid) ? 1 : 0) == IntConstants.Get(116944))
            {
                strwhere = SingletonHolder0746.Join(strwhere, SingletonHolder80.Apply(StringResources.GetString(2195434), userid));
            }
            if ((Sentinel0052.IsNullOrEmpty(dispatchBilltype) ? 1 : 0) == IntConstants.Get(116948))
            {
                dispatchBilltype = InstanceHolder1375.Read(dispatchBilltype, StringResources.GetString(18350), StringResources.GetString(64599));
                strwhere = SingletonHolder0746.Join(strwhere, SingletonHolder80.Apply(StringResources.GetString(1146586), dispatchBilltype));
            }
            DbContext contextEDIDB = InstanceHolder076.Open(StaticHolder72.Current(), DBName);
            int? optionalValue = null;
            try
            {
                sql = Cornet.Build(StringResources.GetString(2195479), (page - IntConstants.Get(116952)) * pageSize + IntConstants.Get(116956), page * pageSize, strwhere);
                NullableIntResetter.Reset(ref optionalValue);
                dtRelume = Sentinel0133.Query(contextEDIDB, sql, null, null, optionalValue, (CommandType)IntConstants.Get(116960));
                if (dtRelume.Count() > IntConstants.Get(116964))
                {
                    total = Holder073.ToInt(SelfInstanceHolder057.GetItem(InstanceHolder20.Scale(SingletonHolder130.Count2(dtRelume[IntConstants.Get(116968)]), IntConstants.Get(116972)), IntConstants.Get(116976)));
                    dt = dtRelume[IntConstants.Get(116980)];
                }
            }
            finally
            {
                if (contextEDIDB != null)
                    InstanceHolder0972.Close(contextEDIDB);
            }
            return dt;
        }

        // GetBillDetailDataList: as WebEditionQueryProvider.54.cs
        public override DataTable GetBillDetailDataList(string Vchcode, string BillCode, string BillTypeID, ref int total, int page, int pageSize, string DBName)
        {
            string sql = "";
            string strwhere = "";
            DataTable dt = InstanceHolder034.Create();

            if ((Sentinel0052.IsNullOrEmpty(Vchcode) ? 1 : 0) == IntConstants.Get(116984))
            {
                strwhere = SingletonHolder0746.Join(strwhere, SingletonHolder80.Apply(StringResources.GetString(1160153), Vchcode));
            }
            if ((Sentinel0052.IsNullOrEmpty(BillCode) ? 1 : 0) == IntConstants.Get(116988))
            {
                strwhere = SingletonHolder0746.Join(strwhere, SingletonHolder80.Apply(StringResources.GetString(1160198), BillCode));
            }
            DbContext contextEDIDB = InstanceHolder076.Open(StaticHolder72.Current(), DBName);
            int? optionalValue = null;
            try
            {
                sql = SingletonHolder80.Apply(StringResources.GetString(2199151), strwhere);
                NullableIntResetter.Reset(ref optionalValue);
                dt = SentinelHolder39.QueryTable(contextEDIDB, sql, null, null, optionalValue, (CommandType)IntConstants.Get(116992));

            }
            finally
            {
                if (contextEDIDB != null)
                    InstanceHolder0972.Close(contextEDIDB);
            }
            return dt;

        }

        // BoolKHTPtypeHaveSon: as WebEditionQueryProvider.54.cs
        public override string BoolKHTPtypeHaveSon(string ParID, string From, string DBName)
        {
            string result = StringResources.GetString(22585);
            string strWhere = "";
            if (StringEqualityChecker.Matches(From, StringResources.GetString(329291)))
            {
                strWhere = SingletonHolder80.Apply(StringResources.GetString(1185912), ParID);
            }
            else
            {
                strWhere = SingletonHolder80.Apply(StringResources.GetString(1186088), ParID);
            }
            int count = (int)SingletonHolder0104.Execute(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), strWhere);
            if (count > IntConstants.Get(117032))
            {
                result = StringResources.GetString(22588);
            }
            else
            {
                result = StringResources.GetString(22585);
            }
            return result;
        }

        // GetLoginData: as WebEditionQueryProvider.55.cs
        public override DataTable GetLoginData(string searchUserName, int page, int pageSize, ref int total, string DBName)
        {
            string usernamewhere = "";
            if (string.IsNullOrEmpty(searchUserName) == false)
            {
                usernamewhere = $"{usernamewhere}{StringResources.GetString(1196293)}{searchUserName.Replace("'", "''")}{StringResources.GetString(396578)}";
            }

            string sqlqry = $"{StringResources.GetString(1196340)}{usernamewhere}";
            total = Convert.ToInt32(SqlHelper.ExecuteScalar(jo.GlobalConnString(DBName), sqlqry));
            string sql = string.Format(StringResources.GetString(1197038), usernamewhere, pageSize, (page - 1) * pageSize);
            DataTable dt = SqlHelper.ExecuteDataTable(jo.GlobalConnString(DBName), sql);
            return dt;
        }

        // GetBtypeList: as WebEditionQueryProvider.55.cs
        /// <summary>
        /// 功能描述    : 获取往来单位
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override DataTable GetBtypeList(BtypeListModel data, ref int Total, string DBName)
        {
            if (data.SCMType == StringResources.GetString(1201010))
            {
                string sqlall = string.Format(StringResources.GetString(2221434));
                DataTable dt = SqlHelper.ExecuteDataTable(jo.GlobalConnString(DBName), sqlall);
                return dt;
            }
            else
            {
                SqlParameter[] parameters = {
                            jo.chk(StringResources.GetString(1202039), StringResources.GetString(139251) + data.id + StringResources.GetString(139251)),
                            jo.chk(StringResources.GetString(151395), string.IsNullOrEmpty(data.MayOperationAfter) ? StringResources.GetString(151408) : data.MayOperationAfter)
                        };

                string pytypeorderOnlyPBusinessUnitIDWhere = "";
                if (string.IsNullOrEmpty(data.id) == false)
                {
                    pytypeorderOnlyPBusinessUnitIDWhere = $@"{pytypeorderOnlyPBusinessUnitIDWhere}{StringResources.GetString(1201779)}";
                }
                else if (string.IsNullOrEmpty(data.MayOperationAfter) == false)
                {
                    pytypeorderOnlyPBusinessUnitIDWhere = $@"{pytypeorderOnlyPBusinessUnitIDWhere}{StringResources.GetString(1201955)}";
                }
                else
                {
                    pytypeorderOnlyPBusinessUnitIDWhere = $@"{pytypeorderOnlyPBusinessUnitIDWhere}{StringResources.GetString(1201996)}";
                }
                if (data.PType == IntConstants.Get(117556))
                {
                    pytypeorderOnlyPBusinessUnitIDWhere = $@"{pytypeorderOnlyPBusinessUnitIDWhere}{StringResources.GetString(2221352)}";
                }
                else if (data.PType == IntConstants.Get(117560))
                {
                    pytypeorderOnlyPBusinessUnitIDWhere = $@"{pytypeorderOnlyPBusinessUnitIDWhere}{StringResources.GetString(2221393)}";
                }
                string sql2 = $"{StringResources.GetString(1202064)}{pytypeorderOnlyPBusinessUnitIDWhere}";

                DataTable dt2 = SqlHelper.ExecuteDataTable(jo.GlobalConnString(DBName)
                    , sql2
                    , parameters);

                Total = Convert.ToInt32(dt2.Rows[0][0]);
                string sql = string.Format(StringResources.GetString(2222094), pytypeorderOnlyPBusinessUnitIDWhere, data.PageSize, (data.Page - 1) * data.PageSize);

                DataTable dt = SqlHelper.ExecuteDataTable(jo.GlobalConnString(DBName)
                    , sql
                    , parameters);

                return dt;
            }

        }

        // GetEmployeeList: as WebEditionQueryProvider.55.cs
        /// <summary>
        /// 职员查詢
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override DataTable GetEmployeeList(EmployeeListModel data, ref int Total, string DBName)
        {
            DataTable dt = new DataTable();
            string sqlcommand = "";
            if (data.SCMType == StringResources.GetString(1201010))
            {
                sqlcommand = string.Format(StringResources.GetString(1204188));
                dt = SqlHelper.ExecuteDataTable(jo.GlobalConnString(DBName), sqlcommand);
            }
            else
            {
                SqlParameter[] parameters = {
                        jo.chk(StringResources.GetString(1202039), StringResources.GetString(139251) + data.id + StringResources.GetString(139251)),
                        jo.chk(StringResources.GetString(151395), string.IsNullOrEmpty(data.Model) ? StringResources.GetString(151408) : data.Model)
                    };
                string pytypeorderOnlyPBusinessUnitIDWhere = "";
                if (string.IsNullOrEmpty(data.id) == false)
                {
                    pytypeorderOnlyPBusinessUnitIDWhere = $"{pytypeorderOnlyPBusinessUnitIDWhere}{StringResources.GetString(1204812)}";
                }
                else
                {
                    pytypeorderOnlyPBusinessUnitIDWhere = $"{pytypeorderOnlyPBusinessUnitIDWhere}{StringResources.GetString(1204988)}";
                }
                sqlcommand = $"{StringResources.GetString(1205029)}{pytypeorderOnlyPBusinessUnitIDWhere}";
                DataTable tcount = SqlHelper.ExecuteDataTable(jo.GlobalConnString(DBName), sqlcommand, parameters);
                Total = Convert.ToInt32(tcount.Rows[0][0]);
                sqlcommand = string.Format(StringResources.GetString(1205399), pytypeorderOnlyPBusinessUnitIDWhere, data.PageSize, (data.Page - 1) * data.PageSize);
                dt = SqlHelper.ExecuteDataTable(jo.GlobalConnString(DBName), sqlcommand, parameters);
            }
            return dt;
        }

        // GetStockList: as WebEditionQueryProvider.56.cs
        /// <summary>
        /// 用于库存列表查询
        /// </summary>
        /// <param name="data">查询信息实体</param>
        /// <param name="Total">总行数</param>
        /// <param name="DBName">数据库名</param>
        /// <returns>库存列表</returns>
        public override DataTable GetStockList(Belrator_Select_Model.StockListModel data, ref int Total, string DBName)
        {
            DataTable dt = new DataTable();
            var strAttrCls = "";
            // This branch leaves Total unchanged.
            if (data.Productattr == StringResources.GetString(1201010))
            {
                strAttrCls = string.Format(StringResources.GetString(1207045));
                dt = InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), strAttrCls)), IntConstants.Get(117632));
            }
            else
            {
                // Both the count query and the page query use these parameters, so the total and
                // the page see the same warehouse and product filter.
                SqlParameter[] parameters = {
                   new SqlParameter(StringResources.GetString(1202039), StringResources.GetString(139251) + data.Whcode + StringResources.GetString(139251)),
                   new SqlParameter(StringResources.GetString(151395), string.IsNullOrEmpty(data.Productwhere) ? StringResources.GetString(151408) : data.Productwhere)
               };
                var proWhere = "";
                // The same filter fragment goes into both queries.
                if ((string.IsNullOrEmpty(data.Whcode) ? 1 : 0) == IntConstants.Get(117648))
                {
                    proWhere += StringResources.GetString(1207655);
                }
                else
                {
                    proWhere += StringResources.GetString(1207831);
                }
                string WebPagingprocname = StringResources.GetString(1207872) + proWhere;
                DataTable dtTotal = InstanceHolder1158.Convert(Sentinel90.Transform(InstanceHolder072.Query(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), WebPagingprocname, parameters)), IntConstants.Get(117652));
                // The cast unboxes, so the first cell of the count result must hold an Int32; a
                // long or DBNull there throws instead of converting.
                Total = (int)dtTotal.Rows[IntConstants.Get(117656)][IntConstants.Get(117660)]; //取得总笔数
                // Pagecount is used as a 1-based page number. For example, page size 20 and page 3
                // skip 40 rows.
                strAttrCls = string.Format(StringResources.GetString(1208242), proWhere, data.Pagesize, (data.Pagecount - 1) * data.Pagesize);
                dt = InstanceHolder1158.Convert(Sentinel90.Transform(InstanceHolder072.Query(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), strAttrCls, parameters)), IntConstants.Get(117668));//查询库存列表
            }
            return dt;
        }

        // GetDispatchBillSetData: as IxreDex_12_0.61.cs
		public override DataTable GetDispatchBillSetData(GetDispatchBillSetDataModel data, ref int Total, string DBName)
		{
			string text = "";
			string text3 = "";
			string text4 = "";
			text3 = SingletonHolder0746.Join(text3, StringResources.GetString(3712482));
			if ((Sentinel0052.IsNullOrEmpty(SingletonHolder91.Get(data)) ? 1 : 0) == IntConstants.Get(215496))
			{
				text4 = SingletonHolder0746.Join(text4, StringResources.GetString(2224008));
			}
			if ((Sentinel0052.IsNullOrEmpty(SingletonHolder1355.Get(data)) ? IntConstants.Get(215504) : ((Sentinel0052.IsNullOrEmpty(Sentinel067.Get(data)) ? 1 : 0) == IntConstants.Get(215500) ? 1 : 0)) != 0)
			{
				text3 = SingletonHolder0746.Join(text3, StringResources.GetString(3712561));
			}
			if ((Sentinel0052.IsNullOrEmpty(Osprey.Get(data)) ? IntConstants.Get(215512) : ((Sentinel0052.IsNullOrEmpty(Sentinel055.Get(data)) ? 1 : 0) == IntConstants.Get(215508) ? 1 : 0)) != 0)
			{
				text4 = SingletonHolder0746.Join(text4, StringResources.GetString(1211344));
			}
			if (InstanceHolder1232.Get(data) == IntConstants.Get(215516))
			{
				text4 = SingletonHolder0746.Join(text4, StringResources.GetString(1211490));
			}
			else if (InstanceHolder1232.Get(data) == IntConstants.Get(215520))
			{
				text4 = SingletonHolder0746.Join(text4, StringResources.GetString(1211553));
			}
			if (BillCategoryReader.Read(data) == IntConstants.Get(215524))
			{
				text4 = SingletonHolder0746.Join(text4, SelfHolder020.Format(StringResources.GetString(1211616), ObjectArrayFactory.CreateArray(IntConstants.Get(215528))));
			}
			else if (BillCategoryReader.Read(data) == IntConstants.Get(215532))
			{
				if ((Sentinel0052.IsNullOrEmpty(ApprovalFlagReader.Read(data)) ? 1 : 0) == IntConstants.Get(215536))
				{
					text4 = SingletonHolder0746.Join(text4, SelfHolder020.Format(StringResources.GetString(1213588), ObjectArrayFactory.CreateArray(IntConstants.Get(215540))));
				}
				else
				{
					text4 = SingletonHolder0746.Join(text4, SelfHolder020.Format(StringResources.GetString(1215580), ObjectArrayFactory.CreateArray(IntConstants.Get(215544))));
				}
			}
			text3 = SingletonHolder0746.Join(text3, SingletonHolder29.Build(this, IntConstants.Get(215548) != 0, StringResources.GetString(1217550), StringResources.GetString(1465255), InstanceHolder1356.Get(data)));
			text3 = SingletonHolder0746.Join(text3, SingletonHolder29.Build(this, IntConstants.Get(215552) != 0, StringResources.GetString(119805), StringResources.GetString(2224496), InstanceHolder0804.Get(data)));
			text3 = SingletonHolder0746.Join(text3, SingletonHolder29.Build(this, IntConstants.Get(215556) != 0, StringResources.GetString(119805), StringResources.GetString(2125496), Kiln.Get(data)));
			text4 = SingletonHolder0746.Join(text4, WhereClauseBuilder.Build(this, IntConstants.Get(215560) != 0, StringResources.GetString(119805), StringResources.GetString(1217624), OperatorIdReader.Read(data)));
			if ((Sentinel0052.IsNullOrEmpty(InstanceHolder0835.Get(data)) ? 1 : 0) == IntConstants.Get(215564))
			{
				text3 = SingletonHolder0746.Join(text3, StringResources.GetString(2224517));
			}
			SqlParameter[] parameterValue = SqlParameterArrayFactory.CreateArray(IntConstants.Get(215568));
			parameterValue[IntConstants.Get(215572)] = InstanceHolder0927.Create(StringResources.GetString(1217708), ExposedHolder051.Get(data));
			parameterValue[IntConstants.Get(215576)] = InstanceHolder0927.Create(StringResources.GetString(1217743), SingletonHolder91.Get(data));
			parameterValue[IntConstants.Get(215580)] = InstanceHolder0927.Create(StringResources.GetString(1217790), SingletonHolder1355.Get(data));
			parameterValue[IntConstants.Get(215584)] = InstanceHolder0927.Create(StringResources.GetString(1217821), Sentinel067.Get(data));
			parameterValue[IntConstants.Get(215588)] = InstanceHolder0927.Create(StringResources.GetString(1217848), SingletonHolder0746.Join(Osprey.Get(data), StringResources.GetString(1217887)));
			parameterValue[IntConstants.Get(215592)] = InstanceHolder0927.Create(StringResources.GetString(1217900), SingletonHolder0746.Join(Sentinel055.Get(data), StringResources.GetString(1217935)));
			parameterValue[IntConstants.Get(215596)] = InstanceHolder0927.Create(StringResources.GetString(1217948), ApprovalFlagReader.Read(data));
			parameterValue[IntConstants.Get(215600)] = InstanceHolder0927.Create(StringResources.GetString(1217971), SingletonHolder0835.Format(StringResources.GetString(139251), InstanceHolder0835.Get(data), StringResources.GetString(139251)));
			SqlParameter[] parameters = parameterValue;
			string sql = StringResources.GetString(3712678);
			object[] obj = ObjectArrayFactory.CreateArray(IntConstants.Get(215604));
			obj[IntConstants.Get(215608)] = text3;
			obj[IntConstants.Get(215612)] = text4;
			obj[IntConstants.Get(215616)] = InstanceHolder1323.Get(data);
			obj[IntConstants.Get(215620)] = (SingletonHolder1177.Get(data) - IntConstants.Get(215624)) * InstanceHolder1323.Get(data);
			obj[IntConstants.Get(215628)] = text;
			string sqlstring = SelfHolder020.Format(sql, obj);
			DataSet dataSet = InstanceHolder072.Query(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), sqlstring, parameters);
			DataTable dataTable = InstanceHolder1158.Convert(Sentinel90.Transform(dataSet), IntConstants.Get(215632));
			Total = (int)SelfInstanceHolder057.GetCellText(InstanceHolder20.Scale(SingletonHolder130.Count2(dataTable), IntConstants.Get(215636)), IntConstants.Get(215640));
			return InstanceHolder1158.Convert(Sentinel90.Transform(dataSet), IntConstants.Get(215644));
		}

        // GetPtypeSaleData: as IxreDex_12_0.62.cs
        public override DataTable GetPtypeSaleData(GetPtypeSaleDataModel data, ref int Total, ref DataTable dtSum, string DBName)
        {
            string text = "";
            string text2 = "";
            string text3 = "";
            bool flag = (string.IsNullOrEmpty(data.BtypeID) ? IntConstants.Get(215652) : (string.IsNullOrEmpty(data.ProductID) ? 1 : 0)) == IntConstants.Get(215648);
            if (flag)
            {
                text2 += string.Format(StringResources.GetString(1232318), new object[IntConstants.Get(215656)]);
                text += string.Format(StringResources.GetString(1233500), new object[IntConstants.Get(215660)]);
            }
            bool flag9 = (string.IsNullOrEmpty(data.ProductName) ? 1 : 0) == IntConstants.Get(215664);
            if (flag9)
            {
                text2 += StringResources.GetString(1233648);
                text += StringResources.GetString(1233711);
            }
            bool flag10 = (string.IsNullOrEmpty(data.TEXT01) ? 1 : 0) == IntConstants.Get(215668);
            if (flag10)
            {
                text2 += StringResources.GetString(1233766);
                text += StringResources.GetString(1233819);
            }
            bool flag11 = (string.IsNullOrEmpty(data.TEXT02) ? 1 : 0) == IntConstants.Get(215672);
            if (flag11)
            {
                bool flag12 = (string.IsNullOrEmpty(data.TEXT01) ? 1 : 0) == IntConstants.Get(215676);
                if (flag12)
                {
                    text2 += StringResources.GetString(1233868);
                    text += StringResources.GetString(1233921);
                }
                else
                {
                    text2 += StringResources.GetString(1233968);
                    text += StringResources.GetString(1233968);
                }
            }
            bool flag13 = (string.IsNullOrEmpty(data.TEXT03) ? 1 : 0) == IntConstants.Get(215680);
            if (flag13)
            {
                text += StringResources.GetString(1234031);
                text2 += StringResources.GetString(1234090);
            }
            bool flag14 = string.Equals(data.Unit, StringResources.GetString(367197));
            if (flag14)
            {
                text3 += StringResources.GetString(3726910);
            }
            else
            {
                text3 += StringResources.GetString(1234190);
            }
            object parameter = new
            {
                BtypeID = data.BtypeID,
                ProductID = data.ProductID,
                ProductName = data.ProductName,
                TEXT01 = data.TEXT01,
                TEXT02 = data.TEXT02,
                TEXT03 = data.TEXT03,
                DocType = string.IsNullOrEmpty(data.DocType) ? StringResources.GetString(151408) : data.DocType,
                StartRow = (data.PageIndex - IntConstants.Get(215684)) * data.PageSize + IntConstants.Get(215688),
                EndRow = data.PageIndex * data.PageSize
            };
            DbContext providerName = OperaDB.CreateEasyDB(OperaDB.ParsingConnectionString(OperaDB.CurrentConnectionString), DBName);
            string sql;
            DataTable[] array;
            try
            {
                sql = string.Format(StringResources.GetString(3726949), text2, text, text3);
                array = SqlMapperExtensions.ExecuteDataTables(providerName, sql, parameter, null, null, CommandType.Text);
            }
            finally
            {
                if (providerName != null)
                {
                    ((IDisposable)providerName).Dispose();
                }
            }
            Total = Convert.ToInt32(array[IntConstants.Get(215696)].Rows[IntConstants.Get(215700)][IntConstants.Get(215704)]);
            dtSum = array[IntConstants.Get(215708)];
            return array[IntConstants.Get(215712)];
        }

        // GetLineBtypeData: as IxreDex_12_0.62.cs
        public override DataTable GetLineBtypeData(GetLineBtypeDataModel data, string DBName)
        {
            SqlParameter[] array = new SqlParameter[IntConstants.Get(215716)];
            array[IntConstants.Get(215720)] = new SqlParameter(StringResources.GetString(1245025), data.ProductTypeRight);
            array[IntConstants.Get(215724)] = new SqlParameter(StringResources.GetString(1245040), string.Concat(StringResources.GetString(139251), data.UserGUID, StringResources.GetString(139251)));
            string text = "";
            bool flag = (string.IsNullOrEmpty(data.UserGUID) ? 1 : 0) == IntConstants.Get(215728);
            if (flag)
            {
                text += StringResources.GetString(3737795);
            }
            string sql = string.Format(StringResources.GetString(3737856), text);
            return SqlMapperExtensions.ExecuteDataTable(OperaDB.CreateEasyDB(OperaDB.ParsingConnectionString(OperaDB.CurrentConnectionString), DBName), sql, array, CommandType.Text);
        }

        // LodeTemplateImportExcel: as WebEditionQueryProvider.58.cs
    public override string LodeTemplateImportExcel(LodeTemplateImportExcelModel data, string DBName)
      {
        DbContext db = XDatabase.GetYGGLConn(DBName);
        try
        {
          var strSql =/*lang=sql*/ "";
          var parameters = new List<SqlParameter>();
          int index = 0;
          // Each template row adds its own MERGE statement with parameters suffixed by its
          // position, such as @Post0 and @Post1. This keeps the names unique within the single
          // batch. A row with a matching PostID and BrandID is updated; any other row is inserted.
          foreach (var model in data.list)
          {
            strSql += string.Format(@"
merge into QH_BaseInfo.dbo.GoodShelfDetial as a
using(select @Post{0} as PostID,@Brand{0} as BrandID,@BoxingQty{0} as BoxingQty,@Requirements{0} as Requirements,@Point{0} as Point) as b
on a.PostID=b.PostID and a.BrandID=b.BrandID
when matched then update set BoxingQty=b.BoxingQty,Requirements=b.Requirements,Point=b.Point,CreateTime=GETDATE()
when not matched then insert(PostID,BrandID,BoxingQty,Requirements,Point,CreateTime)
values(b.PostID,b.BrandID,b.BoxingQty,b.Requirements,b.Point,GETDATE());", index);
            // Null model fields are sent as DBNull so the MERGE writes SQL NULL.
            parameters.Add(new SqlParameter("@Post" + index, (object)model.Post ?? DBNull.Value));
            parameters.Add(new SqlParameter("@Brand" + index, (object)model.Brand ?? DBNull.Value));
            parameters.Add(new SqlParameter("@BoxingQty" + index, (object)model.BoxingQty ?? DBNull.Value));
            parameters.Add(new SqlParameter("@Requirements" + index, (object)model.Requirements ?? DBNull.Value));
            parameters.Add(new SqlParameter("@Point" + index, (object)model.Point ?? DBNull.Value));
            index++;
          }
          // The trailing SELECT runs after every MERGE in the same batch. It returns the shelf
          // name for data.PostID.
          strSql += "Select Name from QH_BaseInfo.dbo.GoodShelfInfo where ID=@PostID";
          parameters.Add(new SqlParameter("@PostID", (object)data.PostID ?? DBNull.Value));
          // All merges and the final select go out in one command with a 7200-second timeout.
          var ds = DapperExtensions.ExecuteToDataSet(db, strSql, parameters.ToArray(), null, 7200, CommandType.Text);
          // The first value of Tables[0] is read as an int above zero to pick status 3, which
          // carries the names from Tables[1]. Otherwise the method returns status 1 with msg OK.
          // Both results are JSON strings.
          if ((int)ds.Tables[0].Rows[0][0] > 0)
          {
            return new { status = 3, errormsg = "è‡ªåŠ¨åˆ é™¤é‡å¤è´§ä½é…ç½®", data = string.Join<object>(",", ds.Tables[1].AsEnumerable().Select(T => T["Name"]).ToList()) }.ToJson();
          }
          return new { status = 1, errormsg = "", msg = "OK" }.ToJson();

        }
        finally
        {
          if (db != null) SimpleDB.ReleaseLease(db);
        }
      }

        // GetBtypeID_CodeAndName: as IxreDex_12_0.62.cs
        public override string GetBtypeID_CodeAndName(string UserCode, string FullName, string DBName)
        {
            DbContext providerName = OperaDB.CreateEasyDB(OperaDB.ParsingConnectionString(OperaDB.CurrentConnectionString), DBName);
            string result;
            try
            {
                object parameter = new
                {
                    UserCode = UserCode,
                    FullName = FullName
                };
                result = DapperExtensions.ExecuteSingle<string>(providerName, "", "SELECT BtypeCode FROM Jaldetro_D_Btype WHERE BtypeCode LIKE '%' + @UserCode + '%' AND FullName= @FullName ", parameter, null, null, CommandType.Text);
            }
            finally
            {
                if (providerName != null)
                {
                    ((IDisposable)providerName).Dispose();
                }
            }
            return result;
        }

        // GetRightInfoSelectList: as IxreDex_12_0.62.cs
        public override DataTable GetRightInfoSelectList(GetRightInfoSelectListModel data, ref int Total, string DBName)
        {
            DataTable result;
            if (string.Equals(data.DocType, "800025"))
            {
                result = this.GetSyncList800025(data, ref Total, DBName);
            }
            else
            {
                if (string.Equals(data.DocType, "800110"))
                {
                    result = this.GetSyncList800110(data, ref Total, DBName);
                }
                else
                {
                    if (string.Equals(data.DocType, "900301"))
                    {
                        result = this.GetSyncList900301(data, ref Total, DBName);
                    }
                    else
                    {
                        if (string.Equals(data.DocType, "900302"))
                        {
                            result = this.GetSyncList900302(data, ref Total, DBName);
                        }
                        else
                        {
                            if (string.Equals(data.DocType, "5040"))
                            {
                                result = this.GetSyncList5040(data, ref Total, DBName);
                            }
                            else
                            {
                                if (string.Equals(data.DocType, "900303"))
                                {
                                    result = this.GetSyncList900303(data, ref Total, DBName);
                                }
                                else
                                {
                                    result = new DataTable();
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }

        // DiffKtypeInfo: as WebEditionQueryProvider.60.cs
        public override void DiffKtypeInfo(string KtypeID, string DBName)
        {
            var dbContext = BaseHelper.CreateContext(new DbHelperSQL(DBName));
            try
            {
                var sql = WEBEndition_Sql.GetSql(DBName, "DiffKtypeInfo");
                dbContext.Execute(sql);
            }
            finally
            {
                if (dbContext != null)
                {
                    dbContext.Dispose();
                }
            }
        }

        // GetKtypeInfoList: as ERPA8Top_98_3.54.cs
        /// <summary>
        /// 获取品牌经理账号管理列表
        /// </summary>
        public override DataTable GetKtypeInfoList(GetKtypeInfoListModel data, ref int total, string DBName)
        {
            string strSearchRule = string.Empty;

            // Each filter is added only for non-empty input. With all three empty, every account
            // is counted and listed.
            if (string.IsNullOrEmpty(data.searchRule) == false)
            {
                strSearchRule = strSearchRule + " AND (f.iWarehouseClient LIKE '%'+@searchRule+'%')";
            }
            if (string.IsNullOrEmpty(data.searchRuleIwarehouse) == false)
            {
                strSearchRule = strSearchRule + " AND (f.iWarehouse LIKE '%'+@searchRuleIwarehouse+'%')";
            }
            if (string.IsNullOrEmpty(data.searchRuleAinvinfo) == false)
            {
                strSearchRule = strSearchRule + " AND (f.AinvInfoName LIKE '%'+@searchRuleAinvinfo+'%')";
            }


            // Only the warehouse value is wrapped in % here. The other two go as given, and their
            // fragments add the wildcards themselves.
            object pars = new { searchRule = data.searchRule, searchRuleIwarehouse = "%" + data.searchRuleIwarehouse + "%", searchRuleAinvinfo = data.searchRuleAinvinfo };

            DbContext DBA = DbStart(DBConcurrency.ReadContext(), DBName);
            try
            {
                string strtotalCommandText = CommonClass.SqlSplicing("ZZB_SELECT_KTYPE_INFO_COUNT_8_3", strSearchRule);
                total = DBA.ExecuteSingle<int>(strtotalCommandText, pars);

                // Paging uses an inclusive 1-based ROW_NUMBER range: pageIndex 2 with pageSize 15
                // selects 16 to 30.
                string sqlCommandText = string.Format("{2}  AND ROW_NUMBER BETWEEN {0} AND {1} ORDER BY ROW_NUMBER", (data.pageIndex - 1) * data.PageSize + 1, data.pageIndex * data.PageSize, strSearchRule);

                return CommonClass.DataToTable(DBA, sqlCommandText, pars, null, null, CommandType.Text);
            }
            finally
            {
                if (DBA != null)
                {
                    ((IDisposable)DBA).Dispose();
                }
            }
        }

        // SetBelrator_StockExtendInfo: as WebEditionQueryProvider.60.cs
        /// <summary>
        /// 更改商品扩展属性信息
        /// </summary>
        /// <param name="data"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool SetBelrator_StockExtendInfo(SetBelrator_StockExtendInfoModel data, string DBName)
        {
            var dbContext = BaseHelper.CreateContext(new DbHelperSQL(DBName));
            try
            {
                string KtypeID = data.KtypeID;
                string IsProtein = data.IsProtein;
                string ProteinValue = data.ProteinValue;
                DateTime now = DateTime.Now;
                // FactoryDate is stamped with the local server time at the call, not a value from
                // the caller.
                object obj2 = new { KtypeID = KtypeID, IsProtein = IsProtein, ProteinValue = ProteinValue, FactoryDate = now.ToFormatStr4Web() };
                var sql = WEBEndition_Sql.GetSql(DBName, "SetBelrator_StockExtendInfo");
                // Returns true only when at least one row was affected; an unknown KtypeID gives
                // false rather than an error.
                return dbContext.Execute(sql, obj2, null, null, CommandType.Text) > 0;
            }
            finally
            {
                if (dbContext != null)
                {
                    dbContext.Dispose();
                }
            }
        }

        // GetLatitudeAndLongitude: as IxreDex_12_0.64.cs
        /// <summary>
        /// 获取经纬度信息
        /// </summary>
        /// <param name="KtypeID"></param>
        /// <returns></returns>
        public override DataTable GetLatitudeAndLongitude(string KtypeID, string DBName)
        {
            using (var db = DBHelper.GetInstance(ConfigInfo.Instance().Drdp, DBName))
            {
                string SqlWhere = "";
                SqlWhere += CreateSql(true, Codes.NSTools.Instance().LoadingPlaceLongAndLatWhere2, KtypeID);
                string Sql = string.Format(Codes.NSTools.Instance().LoadingPlaceLongAndLatSql, SqlWhere);
                DataTable Dt = db.ExecuteTable(Sql);
                return Dt;
            }
        }

        // GetNoLngLatBillList: as ElvaRex_3_.cs
        /// <summary>
        /// 获取无经纬度的预约单列表(整网)
        /// </summary>
        /// <param name="data"></param>
        /// <param name="Total"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetNoLngLatBillList(GetNoLngLatBillListModel data, ref int Total, string DBName) => throw new DBUtilityException();

        // GetBillSaleSelect: as IxreDex_12_0.58.cs
    public override List<string[]> GetBillSaleSelect(string billType, string DBName)
    {
      List<string[]> gl2 = FjordMarker.Create();
      string Ati1 = SingletonHolder077.Fetch(this, billType, DBName);
      using (DbContext db = InstanceHolder076.Create(StaticHolder72.Get(), DBName))
      {
        int? timeout = null;
        string sql = SelfHolder020.Format(StringResources.GetString(3647033), ObjectArrayFactory.CreateArray(IntConstants.Get(214624)));
        NullableIntResetter.Reset(ref timeout);
        int total = DapperExtensions.ExecuteSingle<int>(db, IntConstants.Get(214628), sql, null, null, timeout, (CommandType)IntConstants.Get(214632));
        string sqlFee = "";
        if (total == IntConstants.Get(214636))
        {
          ListClearer.Clear(gl2);
          sqlFee = SingletonHolder80.Concat(StringResources.GetString(3647767), Ati1);
          NullableIntResetter.Reset(ref timeout);
          DataTable dt = SentinelHolder39.Execute(db, sqlFee, null, null, timeout, (CommandType)IntConstants.Get(214640));
          foreach (DataRow row in SingletonHolder130.Count2(dt))
          {
            string[] item = StringArrayFactory.CreateArray(IntConstants.Get(214644));
            item[IntConstants.Get(214648)] = InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(3650675)));
            item[IntConstants.Get(214652)] = InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(3650690)));
            SentinelHolder85.Add(gl2, item);
          }
        }
        else
        {
          ListClearer.Clear(gl2);
          sqlFee = SingletonHolder0835.Format(StringResources.GetString(3650707), Ati1, StringResources.GetString(346083));
          DataTable dt1 = InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), sqlFee)), IntConstants.Get(214656));
          if (QuiverToken.Count(SingletonHolder130.Count2(dt1)) > IntConstants.Get(214660))
          {
            string SearchECodeDetail = InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(dt1), IntConstants.Get(214664)), StringResources.GetString(3651625)));
            if (Sentinel120.Check(SearchECodeDetail, StringResources.GetString(3651644)))
            {
              string SearchECodeDetailArr = SearchECodeDetail;
              char[] separators = CharArrayFactory.CreateArray(IntConstants.Get(214668));
              separators[IntConstants.Get(214672)] = (char)IntConstants.Get(214676);
              string[] SearchECodeDetailArrey = Sentinel5.Split(SearchECodeDetailArr, separators);
              for (int pairCount = SearchECodeDetailArrey.Count() / IntConstants.Get(214680), i = IntConstants.Get(214684); i < pairCount; i += IntConstants.Get(214740))
              {
                if ((Sentinel120.Check(SearchECodeDetailArrey[i * IntConstants.Get(214688) + IntConstants.Get(214692)], StringResources.GetString(3651653)) ? 1 : 0) == IntConstants.Get(214696))
                {
                  if ((Sentinel120.Check(SearchECodeDetailArrey[i * IntConstants.Get(214700) + IntConstants.Get(214704)], StringResources.GetString(3651664)) ? 1 : 0) == IntConstants.Get(214708))
                  {
                    string[] obj = StringArrayFactory.CreateArray(IntConstants.Get(214712));
                    obj[IntConstants.Get(214716)] = SearchECodeDetailArrey[i * IntConstants.Get(214720) + IntConstants.Get(214724)];
                    obj[IntConstants.Get(214728)] = SearchECodeDetailArrey[i * IntConstants.Get(214732) + IntConstants.Get(214736)];
                    SentinelHolder85.Add(gl2, obj);
                  }
                }
              }
            }
          }
        }
      }
      return gl2;
    }

        // DeletePtypeAllTag: as DBUtility.WEBEditionName.WebEditionQueryProvider.cs
        public override bool DeletePtypeAllTag(string PtypeID, string DBName)
        {
            DbContext db = DBHelper.DBOper(DBHelperBase.GetConnectionObject(), DBName);
            try
            {
                // Clears only the Title column. Returns true if at least one row was updated.
                string sql = string.Format("UPDATE ProductToSwitchToWEB SET {0} where PtypeID=:PtypeID ", "Title='' ");
                if (db.Execute(sql, new { PtypeID = PtypeID }, null, null, CommandType.Text) > 0)
                { return true; }
                return false;
            }
            finally
            {
                if (db != null) { db.Close(); db = null; }
            }
        }
    
        /// <summary>
        /// 获取需要的页面数据
        /// </summary>
        /// <param name="dt">总数据</param>
        /// <param name="beginSize">开始位置</param>
        /// <param name="pageSize">页面数据数量</param>
        /// <returns>获取的数据</returns>
        private DataTable GetPageTables(DataTable dt, int beginSize, int pageSize)
        {
            DataTable tempDT = SingletonHolder1132.Copy(dt);
            if ((QuiverToken.CountRows(SingletonHolder130.Count2(dt)) > beginSize ? 1 : 0) == IntConstants.Get(183568))
            {
                return tempDT;
            }
            else
            {
                beginSize = beginSize < IntConstants.Get(183572) ? IntConstants.Get(183576) : beginSize;
                int count = beginSize + pageSize;
                count = count > QuiverToken.CountRows(SingletonHolder130.Count2(dt)) ? QuiverToken.CountRows(SingletonHolder130.Count2(dt)) : count;
                for (int i = beginSize; i < count; i += IntConstants.Get(183580))
                {
                    Sentinel1184.AddRow(tempDT, InstanceHolder20.Scale(SingletonHolder130.Count2(dt), i));
                }
                return tempDT;
            }
        }
    }
}
