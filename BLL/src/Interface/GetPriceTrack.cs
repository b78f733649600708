/*
 * Answers one price-tracking request: the model becomes a phone interface object, matching rows
 * are loaded, one page is cut out, and the chart step reshapes that page before it returns in a
 * correct-status result.
 */
namespace BLL.Interface
{
    using DBUtility;
    using DBUtility.PhoneInterface;
    using Model.JsonClass;
    using System;
    using System.Data;
    using WLT;
    using RALMEVEL.HashObject;


    public class GetPriceTrack : BaseInterfaceBLL
    {
        #region 核心接口

        #region 说明这是一个每调价的接口 public HashObject GetPriceTrackOnLine(GetPriceTrackOnLineRootObject Model)

        /// <summary>
        /// 说明这是一个每调价的接口
        /// </summary>
        /// <param name="Model"></param>
        /// <returns></returns>
        public HashObject GetPriceTrackOnLine(GetPriceTrackOnLineRootObject Model)
        {
            DBUtility.PhoneInterface.BasePhoneInterface Phone = ToBasePhoneInterface(ToBasePhone(Model));
            DataTable dt = new DataTable();
            dt = ToGetPriceTrackOnline(Phone, Model);
            // PageIndex arrives 1-based and is shifted to 0-based, so page "1" is index 0.
            dt = ToGetToPage(this, dt, Convert.ToInt32(Model.PageIndex) - 1);
            dt = ToGetChartCane(GetPriceTrackOnLineHash, dt, EachPage5SegmentationDate);
            return ReturnHashObject(ErrorCodeAndMsgEnum.Correct, Model: dt);
        }
        #endregion


        #endregion
    }
}
