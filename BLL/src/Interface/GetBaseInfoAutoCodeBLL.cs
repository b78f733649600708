/*
 * Asks the data layer to check a base-info code against its coding rule and turns the answer into
 * a response object. The raw answer is kept in ResData.UseCode, and only the return code and
 * message differ by outcome: text with "SQLError" gives a server-error message, "0" gives success,
 * and any other number gives a coding-rule message.
 */
using System;
using System.Linq;
using RALMEVEL.HashObject;
using DBUtility.PhoneInterface;
using Model.JsonClass;
using DBUtility;

namespace BLL.Interface
{
    public class GetBaseInfoAutoCodeBLL
    {
        public GetBaseInfoAutoCodeBLL()
        { }

        public HashObject GetBaseInfoAutoCode(GetBaseInfoAutoCodeObject back)
        {
            BasePhoneInterface phoneInterface = CreatePhoneInterface.CreatePHone(BaseInterfaceBLL.ToBasePhone(back.PhoneInfo));

            // The result is either text containing "SQLError", "0" when the coding rule is
            // satisfied, or another number for a rule problem.
            string strUseCode = PhoneInterfaceDAL.GetBaseInfoCodeRule(CreatePhoneInterface.CreatePHone(BaseInterfaceBLL.ToBasePhone(back.PhoneInfo)),back.CodeType,back.BaseInfoID,back.ParentID);

            ResData resData = new ResData();
            resData.UseCode = strUseCode;
            string strRet = "";
            string strMessage = "";
            string strInfo = "";
            if (strUseCode.Contains("SQLError"))
            {
                strRet = Category.Res.ErrorCode;
                strMessage = "服务器发生错误，请联系管理员，错误编码：Interface_BLL_GetBaseInfoAutoCode_SQL_Error";
                strInfo = "";
            }
            else if(Convert.ToInt32(strUseCode)==        0)
            {
                strRet = "0";
            }
            else
            {
                strRet = Category.Res.ErrorCode;
                strMessage = "编码规则设置存在问题，原因可能是：{1.未设置本科目的编码规则，2.实际编码长度大于设置编码的位数，3.实际编码深度大于设置的深度}";
                strInfo = "";
            }
            // The same call serves every branch, so success or failure is told only by strRet.
            return (RescInfo.Success(strRet, strMessage, strInfo, resData));
        }

        public class ResData
        {
            public string UseCode { get; set; }
        }
    }
}
