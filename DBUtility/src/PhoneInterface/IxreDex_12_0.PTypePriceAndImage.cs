/*
 * Writes product prices and images and reads the day's sales. MedifyPtypePrice joins one UPDATE
 * per priced entry into a single batch and runs it once. GetTodaySaleInfo sends the request's
 * store, employees, dates and operation type to a stored procedure, with fixed paging and blank
 * filters. SaveImage walks the picture list, hashing each image and sending a command with the
 * hash bytes. After the last picture it runs one of two image procedures. Each database call opens
 * its own connection through DbHelperSQLP.
 */
namespace DBUtility.PhoneInterface
{
    using Model;
    using Model.JsonClass;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Runtime.CompilerServices;

    public partial class IxreDex_12_0 : BasePhoneInterface
    {
        /// <summary>
        /// The batch string stays empty when every Price is empty, and then no database call is
        /// made. Price and PriceActiveId are escaped. PtypeId and UnitID are placed into the
        /// statement as given.
        /// </summary>
        protected void MedifyPtypePrice(string DBName, string PtypeId, string UnitID, List<PriceData> PriceData, string UnitRate)
        {
            string str = string.Empty;
            string str2 = ".";
            // Entries with an empty Price are skipped, so a list of three where only the second
            // has a price yields a single UPDATE.
            for (int i = 0; i < PriceData.Count; i++)
            {
                if (!string.IsNullOrEmpty(PriceData[i].Price))
                {
                    str2 = EscapeSqlLiteral(Convert.ToString(PriceData[i].Price));
                    string str3 = str;
                    // The same escaped value fills both Price and PriceRemark. Because isnull maps
                    // a null PriceActiveId to 1, rows with no active ID match when {2} is 1.
                    string format = " update PType_UnitPrice set Price='{3}' , PriceRemark='{3}' ,PriceClassName='' where PType_UnitPrice.PTypeID ={0} and PType_UnitPrice.UnitID = {1} and isnull(PriceActiveId,1)='{2}' ";
                    object[] args = new object[] { PtypeId, UnitID, EscapeSqlLiteral(PriceData[i].PriceActiveId), str2, "'", "'" };
                    str = string.Concat(str3, string.Format(format, args));
                }
            }
            if (!string.IsNullOrEmpty(str))
            {
                int num2 = DbHelperSQLP.ExecteSql(new DbHelperSQLP().OpenConnection(DBName), str);
            }
        }

        /// <summary>
        /// Calls the stored procedure StorTodaySaleInfo for one store and employee between
        /// BeginDate and EndDate. It also passes OperateType and SaleEmpId and returns the table
        /// that GetDataList fills.
        /// </summary>
        public override DataTable GetTodaySaleInfo(GetSaleTopDataListRootObject model)
        {
            DataTable dataList = new DataTable();
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            Util.AddParameters(parameters, "StoreId", model.StoreId);
            Util.AddParameters(parameters, "EmpId", model.EmpId);
            // Paging is fixed at page 1 with 50 rows, both passed as strings; every other search
            // filter is blank.
            Util.AddParameters(parameters, "CurrentPage", "1");
            Util.AddParameters(parameters, "PageSize", "50");
            Util.AddParameters(parameters, "searchEmpId", "");
            Util.AddParameters(parameters, "typeId", "");
            Util.AddParameters(parameters, "ptypeId", "");
            Util.AddParameters(parameters, "moveTableId", "");
            Util.AddParameters(parameters, "beginDate", model.BeginDate);
            Util.AddParameters(parameters, "endDate", model.EndDate);
            Util.AddParameters(parameters, "moveTableType", "");
            Util.AddParameters(parameters, "scanType", "");
            Util.AddParameters(parameters, "brandId", "");
            Util.AddParameters(parameters, "currentTypeId", "");
            Util.AddParameters(parameters, "searchType", "");
            Util.AddParameters(parameters, "moveTableId1", "");
            Util.AddParameters(parameters, "operateType", model.OperateType);
            Util.AddParameters(parameters, "SaleEmpId", model.SaleEmpId);
            string storTodaySaleInfo = "StorTodaySaleInfo";
            dataList = (DataTable)DbHelperSQLP.GetDataList(new DbHelperSQLP().OpenConnection(model.DBName), storTodaySaleInfo, dataList, parameters);
            return dataList;
        }

        /// <summary>
        /// Pictures whose Base64 text is blank are skipped. A failure inside one picture is
        /// swallowed so the later pictures still run. The outer catch swallows any other error, so
        /// the method never reports failure to its caller.
        /// </summary>
        public void SaveImage(PTypeRootObject UPback, string ptypeId)
        {
            string msg = "";
            PublicClassInfo cls = new PublicClassInfo();
            DataTable table = new DataTable();
            try
            {
                for (int j = 0; j < UPback.PictureList.Count; j++)
                {
                    if (!string.IsNullOrEmpty(Convert.ToBase64String(UPback.PictureList[j]).Trim()))
                    {
                        PublicClassInfo dr = cls;
                        string id = Convert.ToBase64String(UPback.PictureList[j]).Trim();
                        // PictureType is read through dynamic, so it binds at run time. The hash
                        // key is PictureType plus the picture's 1-based position; for example, the
                        // first picture of type X gets X1.
                        string base64Str = ((dynamic)UPback).PictureType;
                        int start = j + 1;
                        // Element 3 of the returned list is cast to byte[] and passed to the
                        // commands below.
                        List<object> list2 = dr.getImageHash(id, string.Concat(base64Str, start.ToString()), UPback.DBName);
                        try
                        {
                            string[] textArray2 = new string[] { "28|", ptypeId, "|", Convert.ToBase64String(UPback.PictureList[j]), "|0" };
                            msg = string.Concat(textArray2);
                            table = DbHelperSQLP.Query(new DbHelperSQLP().OpenConnection(UPback.DBName), msg).Tables[0];
                            // When the lookup returns rows, the command is rebuilt in the same
                            // form. Otherwise it carries the current time in place of the trailing
                            // |0, with no separator between the ID and the image text.
                            if (table.Rows.Count > 0)
                            {
                                string[] textArray3 = new string[] { "28|", ptypeId, "|", Convert.ToBase64String(UPback.PictureList[j]), "|0" };
                                msg = string.Concat(textArray3);
                            }
                            else
                            {
                                DateTime now = DateTime.Now;
                                msg = string.Concat("28|", ptypeId, Convert.ToBase64String(UPback.PictureList[j]), now.ToString());
                            }
                            int num2 = DbHelperSQLP.ExecuteNewPlatformSql(new DbHelperSQLP().OpenConnection(UPback.DBName), msg, (byte[])list2[3]);
                        }
                        catch
                        {
                        }
                        // Runs only once, on the last picture, and uses that picture's hash bytes.
                        if (j == (UPback.PictureList.Count - 1))
                        {
                            // The product ID is escaped once and reused in both statements chosen
                            // below.
                            string safeId = ptypeId.Replace("'", "''");
                            msg = string.Format("select count(*) from PTypeImage where PtypeId = '{0}' and FgWeb = {1}", safeId, "1");
                            if (DbHelperSQLP.Query(new DbHelperSQLP().OpenConnection(UPback.DBName), msg).Tables[0].Rows.Count > 10)
                            {
                                msg = string.Format("exec SelPtypeImage '{0}',{1}", safeId, "0");
                            }
                            else
                            {
                                msg = string.Format("exec GetPTypeImage '{0}'", safeId);
                            }
                            int num3 = DbHelperSQLP.ExecuteNewPlatformSql(new DbHelperSQLP().OpenConnection(UPback.DBName), msg, (byte[])list2[3]);
                        }
                    }
                }
            }
            catch
            {
            }
        }
    }
}
