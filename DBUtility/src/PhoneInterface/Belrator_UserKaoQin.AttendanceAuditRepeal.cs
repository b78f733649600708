/*
 * Revokes an attendance audit approval: if an existence query on the bill key finds a row it stops
 * early, otherwise it runs three statements as one batch and then stores a message.
 */
using System.Text;
using System.Web;
using System.Data;
using Model;
using DBUtility;
using System.Data.Common;
using Holders;

using System.Data.OleDb;

namespace DBUtility.PhoneInterface
{
    public partial class Belrator_UserKaoQin
    {
        #region 撤销批准
        /// <summary>
        /// 撤销批准
        /// </summary>
        /// <returns></returns>
        public string SubmitRepealUserKaoQinAuditBill(Model.JsonClass.GetUserKaoQinAuditBillImageObject back)
        {
            // jmm is converted to an int before being spliced into the SQL; a match returns the
            // code string with nothing changed.
            if (SqlHelper.Exists(new ConnectionHelper().GetConnectionString(back.spbm), StringResources.GetString(9261275) + Common.ConvertToInt(back.jmm) + StringResources.GetString(5655483)))
                return "5655483";
            string DelAuditBill = StringResources.GetString(9261394) + Common.ConvertToInt(back.jmm) + StringResources.GetString(346083);
            string UpdateKQUserAuditTable = StringResources.GetString(9261526) + Common.ConvertToInt(back.jmm) + StringResources.GetString(346083);
            string DelData = StringResources.GetString(9261666) + Common.ConvertToInt(back.jmm) + StringResources.GetString(321502);

           // The three statements go in one ExecuteSql call, running in the order built above.
           int result= SqlHelper.ExecuteSql(new ConnectionHelper().GetConnectionString(back.spbm), DelAuditBill + UpdateKQUserAuditTable + DelData);

            #region 存储消息
            SendMessageXG xg = new SendMessageXG();
            // The message is stored only after the batch, keyed by the same converted jmm.
            Common.InserSendMessageXG(xg, Common.ConvertToInt(back.jmm), "", back.bh, "755503", "", back.spbm, back.orgcode, "");
            #endregion

            return "撤销成功";
        }
        #endregion
    }
}
