/*
 * Handles bill submission from the phone terminal and pushes stock quantities into the per-product
 * box table. KHTCheckStockSubmitBill takes the database, statement number and edition from
 * whichever of three request models matches the check type. It then gets an edition-specific
 * BasePhoneInterface for parameter lookups. Only when submission is allowed does it look up the
 * category, update the bill, read a shipping number, run the recording or repair step picked by
 * WSSalesBillTypeFlag, and decide whether stock check results are returned. GetXNStockPub and
 * GetStockPub each query stock through the edition interface and pass every returned row's
 * quantity to ResetTabPTypeBoxVauleByStockType.
 */
using Model;
using System;
using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 基础的终端平台对象
    /// </summary>
    public abstract partial class BasePhoneInterface
    {
        #region 提交单据及引出库存相关

        /// <summary>
        /// 判断是否允许提交单据，是则执行提交单据操作
        /// </summary>
        /// <param name="CheckType">提交来源标识</param>
        /// <param name="Model">OrderCommonClass.KHTSubmitBillReqData()</param>
        /// <param name="ModelShopp">OrderCommonClass.KHTSubmitPTypeJoinShoppingCart()</param>
        /// <param name="ModelShoppEdit">OrderCommonClass.KHTShoppingCartPTypeEdit()</param>
        /// <param name="retdt">库存检查结果列表</param>
        /// <param name="ControlAllowedSubmit">是否进行了库存检查，1：是；0：否</param>
        public void KHTCheckStockSubmitBill(string CheckType, KHTSubmitBillReqData Model, KHTSubmitPTypeJoinShoppingCart ModelShopp, KHTShoppingCartPTypeEdit ModelShoppEdit, ref DataTable retdt, ref string ControlAllowedSubmit)
        {
            string DBname = "";
            string StatementNo = "";
            string EditionName = "";
            // "FormJoin" reads from ModelShopp, "FormEdit" from ModelShoppEdit, and any other
            // value falls back to Model. Only the matching model is dereferenced here and in the
            // later branch, so the other two may be null. A null CheckType throws on Equals.
            if (CheckType.Equals("FormJoin"))
            {
                DBname = ModelShopp.DecryptDBName();
                StatementNo = ModelShopp.StatementNo;
                EditionName = ModelShopp.EditionName;
            }
            else if (CheckType.Equals("FormEdit"))
            {
                DBname = ModelShoppEdit.DecryptDBName();
                StatementNo = ModelShoppEdit.StatementNo;
                EditionName = ModelShoppEdit.EditionName;
            }
            else
            {
                DBname = Model.DecryptDBName();
                // On the default path the statement number comes from BillHead, so Model.BillHead
                // must be set.
                StatementNo = Model.BillHead.StatementNo;
                EditionName = Model.EditionName;
            }
            BasePhoneInterface mbpi = EditionHelper.GetPhoneEditionInterface(EditionName);
            //判断是否允许提交
            string AllowedSubmit = mbpi.GetParameterValue(DBname, "IsAllowedSubmit");
            // This is an exact, case-sensitive match on "true". Any other parameter value skips
            // all database work, sets ControlAllowedSubmit to "0" and leaves retdt as the caller
            // passed it.
            if (AllowedSubmit == "true")
            {
                string strLeiBie = "";
                using (DbContext dbContext = ConOperateDataHelper.OpenDbContext(DBnameHelper.GetBaseDBName(), DBname))
                {
                    // The WSD_GetLeiBie stored procedure returns a category for the statement
                    // number. That value is sent as LeiBie to every bill update below and to the
                    // recording and repair steps.
                    strLeiBie = dbContext.ExecuteSingle<string>("", "WSD_GetLeiBie", new
                    {
                        ZDID = StatementNo
                    }, null, null, CommandType.StoredProcedure);
                }

                // This repeats the CheckType choice made above, so each source updates the bill
                // with its own SQL statement and its own model's fields.
                if (CheckType.Equals("FormJoin"))
                {
                    string strSQL = LanguageHelper.GetSQLString("SQLStatement.BillHandle.BillModify.UpdateBillInfo");
                    using (DbContext dbContext = ConOperateDataHelper.OpenDbContext(DBnameHelper.GetBaseDBName(), ModelShopp.DecryptDBName()))
                    {
                        // Amount is quantity times price after both are converted to decimal. For
                        // example, quantity 3 and price 2.5 give 7.5; a value that cannot be
                        // converted throws before the update runs.
                        dbContext.Execute(strSQL.ToNString(),
                                new
                                {
                                    ZDID = ModelShopp.StatementNo,
                                    LeiBie = strLeiBie,
                                    NewShippingNo = ModelShopp.OrderPrintContent,
                                    Amount = Convert.ToDecimal(ModelShopp.Qty) * Convert.ToDecimal(ModelShopp.Price)
                                });
                    }
                }
                else if (CheckType.Equals("FormEdit"))
                {
                    string EdSQL = LanguageHelper.GetSQLString("SQLStatement.BillHandle.BillModify.UpdateBillInfo2");
                    using (DbContext dbContext = ConOperateDataHelper.OpenDbContext(DBnameHelper.GetBaseDBName(), ModelShoppEdit.DecryptDBName()))
                    {
                        // The edit path also sends OldShippingNo as Demo, next to the new shipping
                        // number taken from OrderPrintContent.
                        dbContext.Execute(EdSQL.ToNString(),
                            new
                            {
                                ZDID = ModelShoppEdit.StatementNo,
                                LeiBie = strLeiBie,
                                NewShippingNo = ModelShoppEdit.OrderPrintContent,
                                Demo = ModelShoppEdit.OldShippingNo,
                                Amount = Convert.ToDecimal(ModelShoppEdit.Qty) * Convert.ToDecimal(ModelShoppEdit.Price)
                            });
                    }
                }
                else
                {
                    // UpdateBillInfo3 runs once per product line, and each run opens its own
                    // context and sends that line's PTypeID. An empty PTypeList updates nothing
                    // but still goes on to the steps below.
                    for (int i = 0; i < Model.PTypeList.Count; i++)
                    {
                        string EdSQL = LanguageHelper.GetSQLString("SQLStatement.BillHandle.BillModify.UpdateBillInfo3");
                        using (DbContext dbContext = ConOperateDataHelper.OpenDbContext(DBnameHelper.GetBaseDBName(), Model.DecryptDBName()))
                        {
                            dbContext.Execute(EdSQL.ToNString(),
                                new
                                {
                                    ZDID = Model.BillHead.StatementNo,
                                    NewShippingNo = Model.OrderPrintContent,
                                    LeiBie = strLeiBie,
                                    PTypeID = Model.PTypeList[i].PTypeID
                                });
                        }
                    }
                }

                //记录下提货单号
                string ShippingNo = "";
                using (DbContext dbContext = ConOperateDataHelper.OpenDbContext(DBnameHelper.GetBaseDBName(), DBname))
                {
                    // ShippingNo holds the single string this text query returns on the same
                    // database and is passed to whichever recording or repair step runs.
                    ShippingNo = dbContext.ExecuteSingle<string>("", "SQLStatement.BillHandle.BillCheck.IsExistsUnitBillTableGetNextSubmitMode"
                        , null, null, null, CommandType.Text);
                }

                DataTable dt = new DataTable();
                string SalesBillTypeFlag = mbpi.GetParameterValue(DBname, "WSSalesBillTypeFlag");
                Belrator_BillSubmitOfInventoryControlDAL WBSOCDal = new Belrator_BillSubmitOfInventoryControlDAL();

                // "notccf" records the bill as not submitted when CheckedCargoandNonCargo is
                // exactly "True" (capital T), and otherwise repairs it. "notcy" always records and
                // "repair" always repairs. Any other flag runs neither, and since the three checks
                // compare against different strings, at most one of them runs.
                if (SalesBillTypeFlag == "notccf")
                {
                    string CheckedCargoandNonCargo = mbpi.GetParameterValue(DBname, "CheckedCargoandNonCargo");
                    if (CheckedCargoandNonCargo == "True")
                    {
                        CYKRcordBillNotSubmit(DBname, EditionName, strLeiBie, ShippingNo);//记录为未提交状态
                    }
                    else
                    {
                        RepairBillByMonitoring(DBname, EditionName, strLeiBie, ShippingNo);
                    }
                }

                if (SalesBillTypeFlag == "notcy")
                {
                    CYKRcordBillNotSubmit(DBname, EditionName, strLeiBie, ShippingNo);
                }

                if (SalesBillTypeFlag == "repair")
                {
                    RepairBillByMonitoring(DBname, EditionName, strLeiBie, ShippingNo);
                }

                //判断是否需要进行库存检查
                bool IsCheckStock = WBSOCDal.IsCheckStock(DBname, "0");

                // When a stock check is required, ControlAllowedSubmit becomes "1" and retdt is
                // replaced by the BillCheck result. Otherwise it becomes "0" and retdt keeps the
                // caller's value.
                if (IsCheckStock)
                {
                    ControlAllowedSubmit = "1";
                    retdt = BillCheck(EditionName, DBname);
                }
                else
                {
                    ControlAllowedSubmit = "0";
                }
                bool IsMonitor = WBSOCDal.IsMonitorDeduceStockData(DBname);

            }
            else
            {
                ControlAllowedSubmit = "0";
            }
        }

        #endregion
        #region 库存显示

        /// <summary>
        /// 手机端查询公共可用库存
        /// </summary>        
        public void GetXNStockPub(string DBname, string EditionName, string KTypeID, string PTypeID_)
        {
            // The query built below uses empty StockType and LockFlag 0 for the given warehouse
            // and product. The edition interface chosen by EditionName decides how the stock is
            // read.
            BasePhoneInterface mbpi = EditionHelper.GetPhoneEditionInterface(EditionName);
            DataTable dt = new DataTable();
            Belrator_BillSubmitOfInventoryControlDAL dal = new Belrator_BillSubmitOfInventoryControlDAL();

            Model.JsonClass.GetPTypeStockQtyObject Pte = new Model.JsonClass.GetPTypeStockQtyObject();
            Pte.DBname = DBname;
            Pte.KTypeID = KTypeID;
            Pte.PTypeID = PTypeID_;
            Pte.StockType = "";
            Pte.LockFlag = 0;
            dt = mbpi.GetPTypeStockQtyBLL(Pte);

            float qty = 0;
            // For each row, the L1 column is converted to float and passed by reference with that
            // row's PTypeID. qty is then taken again from the next row, so each call works only
            // with its own row's value. An empty result writes nothing.
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    qty = ParameterDataHelper.ToFloat(dt.Rows[i]["L1"].ToNString());
                    bool flag = dal.ResetTabPTypeBoxVauleByStockType(DBname, KTypeID, "", dt.Rows[i]["PTypeID"].ToNString(), "", ref qty, "", "", "");
                }
            }

            return;
        }

        /// <summary>
        /// 确认指定连接客户端库存区域（含商品库存）
        /// </summary>        
        public void GetStockPub(string DBname, string EditionName, string KTypeID, string PTypeID_)
        {
            // Unlike GetXNStockPub, this reads through GetPTypeStockBLL and sets EditionName. It
            // also leaves HouseID, ETLStatus, OPType and StatementNo empty.
            BasePhoneInterface mbpi = EditionHelper.GetPhoneEditionInterface(EditionName);
            float Retqty = 0;

            DataTable dt = new DataTable();
            Belrator_BillSubmitOfInventoryControlDAL dal = new Belrator_BillSubmitOfInventoryControlDAL();
            Model.JsonClass.GetPTypeStockQtyObject Pte = new Model.JsonClass.GetPTypeStockQtyObject();
            Pte.EditionName = EditionName;
            Pte.DBname = DBname;
            Pte.HouseID = "";
            Pte.StockType = "";
            Pte.KTypeID = KTypeID;
            Pte.ETLStatus = "";
            Pte.OPType = "";
            Pte.PTypeID = PTypeID_;
            Pte.StatementNo = String.Empty;
            dt = mbpi.GetPTypeStockBLL(Pte);

            if (dt.Rows.Count > 0)
            {

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // The quantity comes from the Qty column rather than L1. Each row's value is
                    // passed by reference together with its own PTypeID, and Retqty is overwritten
                    // from the next row.
                    Retqty = ParameterDataHelper.ToFloat(dt.Rows[i]["Qty"].ToNString());
                    bool flag = dal.ResetTabPTypeBoxVauleByStockType(DBname, KTypeID, "", dt.Rows[i]["PTypeID"].ToNString(), "", ref Retqty, "", "", "");
                }
            }

            return;
        }
        #endregion
    }//end class
}
