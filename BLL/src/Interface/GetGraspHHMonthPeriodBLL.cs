/*
 * Runs one month-period query for a customer through BusinessReportAccess and returns the table
 * via CHashObj with a status code, message and flag. Any exception inside the try block is logged
 * into the message and sets the flag to "1".
 */
using System;
using System.Data;
using System.Linq;
using RALMEVEL.HashObject;
using Model.JsonClass;
using Newtonsoft.Json;
using DBUtility;
using DBUtility.PhoneInterface;
using WLTGJ.DBUtility;

namespace BLL.Interface
{
    public class GetGraspHHMonthPeriodBLL : BaseInterfaceBLL
    {
        private readonly BusinessReportAccess dpInterface = new BusinessReportAccess();
        public GetGraspHHMonthPeriodBLL()
        {
        }

        public HashObject GetGraspHHMonthPeriod(Model.JsonClass.GetGraspHHMonthPeriod Model)
        {
            string receiveYB = HandleMsg(RE_ERROR);
            string receiveMsg = String.Empty;
            string returnMsg = String.Empty;
            DataTable returnDT = new DataTable();

            try
            {
                BasePhoneInterface tranSQL = CreateBasePhoneInterface(Model.Cust_Code);
                receiveYB = HandleMsg(RE_OK);
                // This message stays in place when rows are found; only an empty result replaces
                // it.
                receiveMsg = HandleMsg(ERR_PARA_FAIL);

                returnDT = dpInterface.GetGraspHHMonthPeriod(tranSQL, Model);

                // When the table is empty, the message changes and the empty table is returned
                // untrimmed.
                if (returnDT.Rows.Count <= 0)
                {
                    receiveMsg = HandleMsg("无相应的实踪任务");
                }
                else
                {
                    // The row limit comes from the decrypted Coordinate.RowCount minus 20.
                    returnDT = GetResultTable(returnDT, LengthHeng(DeCrypt(Model.Coordinate.RowCount)) - 20);//获取记录集
                }
            }
            catch (Exception err)
            {
                receiveYB = HandleMsg(RE_ERROR);
                receiveMsg = string.Format(HandleMsg(ERR_PGM_ABEND) + "{0}", ExceptionHanding(err));
                // The flag is "1" only after an exception and stays empty otherwise.
                returnMsg = "1";
            }

            return CHashObj(M_Result_Info_Failure, receiveYB, receiveMsg, returnMsg, returnDT);

        }
    }
}
