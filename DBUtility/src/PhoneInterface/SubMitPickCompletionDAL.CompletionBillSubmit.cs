/*
 * Saves a pick completion bill as one header and two sets of detail rows. It builds three SQL
 * strings: a stored procedure call for the header, a batch of inserts for the detail lines and a
 * batch of inserts for the size lines. It runs them through one ExecuteSqlTran call on the
 * connection chosen by the request's factory code, then returns that call's result as an int.
 * Every value is passed through SqlValues first, so any single quote inside a string is doubled
 * before it is placed between the quotes in the SQL text.
 */
using System;
using System.Collections.Generic;
using DBUtility;
using Model.JsonClass;

namespace DBUtility.PhoneInterface
{
    public partial class SubMitPickCompletionDAL
    {
        //提交拣货完成单
        public int SubmitCompletionBillData(Model.JsonClass.SubmitCompletionBillData Model)
        {
            // These lines overwrite null or empty values with "" on the caller's own model, so the
            // change is still visible after the method returns. MainBillVersion and
            // PickReportFileName are not normalised this way.
            Model.CompletionBillIndex.MainBillNo = string.IsNullOrEmpty(Model.CompletionBillIndex.MainBillNo) ? "" : Model.CompletionBillIndex.MainBillNo;
            Model.CompletionBillIndex.MainBillType = string.IsNullOrEmpty(Model.CompletionBillIndex.MainBillType) ? "" : Model.CompletionBillIndex.MainBillType;

            // The order of this array must match the sixteen {0} to {15} placeholders below, and
            // so the parameter order of PDA_SaveCompletionBill. Adding or moving an item shifts
            // every later argument.
            object[] objValue = { Model.CompletionBillIndex.BillNo
                                   ,Model.CompletionBillIndex.FactoryCode
                                   ,Model.CompletionBillIndex.DLocationCode
                                   ,Model.EmpCode
                                   ,Model.Creator
                                   ,Model.CompletionBillIndex.DocumentDate
                                   ,Model.CompletionBillIndex.DrrDate
                                   ,Model.CompletionBillIndex.CreateDate
                                   ,Model.CompletionBillIndex.confirm
                                   ,Model.CompletionBillIndex.confirmDate
                                   ,Model.CompletionBillIndex.closeFlag
                                   ,Model.CompletionBillIndex.closedDate
                                   ,Model.CompletionBillIndex.MainBillNo
                                   ,Model.CompletionBillIndex.MainBillType
                                   ,Model.CompletionBillIndex.MainBillVersion
                                   ,Model.CompletionBillIndex.PickReportFileName
                                  };
            // Every value is wrapped in quotes, including dates and flags. Non-string values are
            // formatted by string.Format with the current culture, so a DateTime reaches the
            // procedure as culture-formatted text.
            var SQL = string.Format("Exec PDA_SaveCompletionBill '{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}','{9}','{10}','{11}','{12}','{13}','{14}','{15}'", SqlValues(objValue));

            string strSQL = "";
            // Each detail line becomes one INSERT, and all of them are joined into a single string
            // separated by a trailing space. An empty list leaves strSQL as "".
            for (int i = 0; i < Model.CompletionBillData.Count; i++)
            {
                Model.CompletionBillData[i].LayCode = string.IsNullOrEmpty(Model.CompletionBillData[i].LayCode) ? "" : Model.CompletionBillData[i].LayCode;
                Model.CompletionBillData[i].Number = string.IsNullOrEmpty(Model.CompletionBillData[i].Number) ? "" : Model.CompletionBillData[i].Number;
                Model.CompletionBillData[i].ProductionModelTime = string.IsNullOrEmpty(Model.CompletionBillData[i].ProductionModelTime) ? "" : Model.CompletionBillData[i].ProductionModelTime;
                Model.CompletionBillData[i].OrderSpecNo = string.IsNullOrEmpty(Model.CompletionBillData[i].OrderSpecNo) ? "" : Model.CompletionBillData[i].OrderSpecNo;
                Model.CompletionBillData[i].QcSpecNo = string.IsNullOrEmpty(Model.CompletionBillData[i].QcSpecNo) ? "" : Model.CompletionBillData[i].QcSpecNo;
                Model.CompletionBillData[i].ProductClassName = string.IsNullOrEmpty(Model.CompletionBillData[i].ProductClassName) ? "" : Model.CompletionBillData[i].ProductClassName;
                Model.CompletionBillData[i].GXCode = string.IsNullOrEmpty(Model.CompletionBillData[i].GXCode) ? "" : Model.CompletionBillData[i].GXCode;
                Model.CompletionBillData[i].OrderNo = string.IsNullOrEmpty(Model.CompletionBillData[i].OrderNo) ? "" : Model.CompletionBillData[i].OrderNo;
                // Every row uses the header's BillNo instead of a BillNo taken from the line
                // itself, which ties the rows to the bill the procedure saved.
                strSQL += string.Format(@"INSERT INTO CompletionBillDetail(BillNo,StyleNo,Item,Upper,Lining,PCO,InnerSole,Outersole
                            ,MaterialCode,LayCode,Number,ProductionModelTime,OrderSpecNo,QcSpecNo,ProductClassName,GXCode
                            ,OrderNo,Qty) VALUES
                            ('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}','{9}','{10}','{11}','{12}','{13}','{14}','{15}','{16}','{17}') ",
                            SqlValues(Model.CompletionBillIndex.BillNo, Model.CompletionBillData[i].StyleNo, Model.CompletionBillData[i].Item, Model.CompletionBillData[i].Upper,
                            Model.CompletionBillData[i].Lining, Model.CompletionBillData[i].PCO, Model.CompletionBillData[i].InnerSole, Model.CompletionBillData[i].Outersole,
                            Model.CompletionBillData[i].MaterialCode, Model.CompletionBillData[i].LayCode, Model.CompletionBillData[i].Number,
                            Model.CompletionBillData[i].ProductionModelTime, Model.CompletionBillData[i].OrderSpecNo, Model.CompletionBillData[i].QcSpecNo,
                            Model.CompletionBillData[i].ProductClassName, Model.CompletionBillData[i].GXCode, Model.CompletionBillData[i].OrderNo,
                            Model.CompletionBillData[i].Qty));
            }

            string strSizeSQL = "";
            for (int j = 0; j < Model.CompletionBillSizeData.Count; j++)
            {
                // The Status column is filled from PickStatus. Unlike the detail loop, no field
                // here is normalised first, so a null string is simply formatted as empty text.
                strSizeSQL += string.Format(@"INSERT INTO CompletionBillSizeDetail(BillNo,OrderNo,StyleNo,Item,MaterialCode,LayCode,Number,OrderSpecNo
                            ,QcSpecNo,ProductClassName,GXCode,Size,letter,Qty,Status,PalletNo,BoxNo,Barcode,Upper,Lining,PCO,InnerSole,Outersole) VALUES
                            ('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}','{9}','{10}','{11}','{12}','{13}','{14}','{15}','{16}','{17}','{18}','{19}','{20}','{21}','{22}') ",
                            SqlValues(Model.CompletionBillIndex.BillNo, Model.CompletionBillSizeData[j].OrderNo, Model.CompletionBillSizeData[j].StyleNo,
                            Model.CompletionBillSizeData[j].Item, Model.CompletionBillSizeData[j].MaterialCode, Model.CompletionBillSizeData[j].LayCode,
                            Model.CompletionBillSizeData[j].Number, Model.CompletionBillSizeData[j].OrderSpecNo, Model.CompletionBillSizeData[j].QcSpecNo,
                            Model.CompletionBillSizeData[j].ProductClassName, Model.CompletionBillSizeData[j].GXCode, Model.CompletionBillSizeData[j].Size,
                            Model.CompletionBillSizeData[j].letter, Model.CompletionBillSizeData[j].Qty, Model.CompletionBillSizeData[j].PickStatus,
                            Model.CompletionBillSizeData[j].PalletNo, Model.CompletionBillSizeData[j].BoxNo, Model.CompletionBillSizeData[j].Barcode,
                            Model.CompletionBillSizeData[j].Upper, Model.CompletionBillSizeData[j].Lining, Model.CompletionBillSizeData[j].PCO,
                            Model.CompletionBillSizeData[j].InnerSole, Model.CompletionBillSizeData[j].Outersole));
            }

            // The header call comes first, then the detail batch, then the size batch, so the
            // statements run in that order inside the transaction.
            List<string> SQLStringList = new List<string>();
            SQLStringList.Add(SQL);
            SQLStringList.Add(strSQL);
            SQLStringList.Add(strSizeSQL);

            // The connection string comes from Model.FactoryCode, while the header row stores
            // CompletionBillIndex.FactoryCode. These are two separate properties.
            object result = Belritix_SELMERENDbHelperSQL.ExecuteSqlTran(new DbConnectionConfig().GetConnectionString(Model.FactoryCode), SQLStringList);
            // A null result is reported as 0. Any other result is converted with Convert.ToInt32,
            // which throws if the value cannot be converted.
            if (result == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(result);
            }
        }

        /// <summary>
        /// Returns a new array of the same length and leaves the input array unchanged. For
        /// example, SqlValues("O'Neil", 5) returns {"O''Neil", 5}.
        /// </summary>
        private static object[] SqlValues(params object[] values)
        {
            object[] result = new object[values.Length];
            for (int k = 0; k < values.Length; k++)
            {
                // Only strings are escaped. Numbers, dates and nulls are copied through as they
                // are, and string.Format formats them later.
                string text = values[k] as string;
                result[k] = text == null ? values[k] : text.Replace("'", "''");
            }
            return result;
        }
    }
}
