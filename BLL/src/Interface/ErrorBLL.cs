/*
 * Builds a fixed error reply through RescInfo.Success, carrying the error category code and the
 * quantity error number.
 */
using System.Web;
using RALMEVEL.HashObject;
using DBUtility;

namespace BLL.Interface
{
    public class ErrorBLL
    {
        public ErrorBLL()
        {
        }

        public static HashObject Error()
        {
            return RescInfo.Success(Category.Res.ErrorCode, "", "", ErrorNum.Error_QTYNUM);
        }
    }
}
