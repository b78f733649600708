using System.Collections.Generic;

namespace EVTAVIA.Controllers
{
    public partial class WltKhtWebController
    {
        /// <summary>A successful save: the result text and the data uploaded with it.</summary>
        private ResultCode GetResultCode(string result, string uploadInfo)
        {
            return new ResultCode { code = ResultCode.Success.ResCode, ResCode = ResultCode.Success.ResCode, message = result, ResData = uploadInfo };
        }

        private List<GjpEdition> GetAllGjpEditionList(string clientId) { throw new System.InvalidOperationException("GetAllGjpEditionList: the query it runs is not in this repository"); }
    }
}
