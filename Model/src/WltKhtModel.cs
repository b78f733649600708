/*
 * Groups request models for the KHT data interfaces as classes nested inside WltKhtModel, which
 * has no members of its own, so callers refer to them by names such as
 * WltKhtModel.GetKHTUserModel. Only KHTModifyPasswordReqData derives from PubInterModel; the
 * others are standalone property bags. Text values are strings, while the paging values in
 * GetKHTPtypeModel, GetKHTUserPtypeModel and GetKHTUserModel are ints.
 */
using System;
using Model.JsonClass;

namespace Model
{
    public class WltKhtModel
    {
        #region 数据接口请求模型
        /// <summary>
        /// The only nested model here that inherits PubInterModel. It holds several pairs of old
        /// and new password fields side by side, and nothing in the class decides which pair is
        /// used.
        /// </summary>
        public class KHTModifyPasswordReqData : PubInterModel
        {
            public string KHTUserID { get; set; }
            public string OldPassword { get; set; }
            public string NewPassword { get; set; }
            public string AccessToken { get; set; }
            public string ByUserPasswd { get; set; }
            public string OldUserPasswd { get; set; }
            public string CardNo { get; set; }
            public string UserPwdOld { get; set; }
            public string UserPwdNew { get; set; }
        }

        public class HandleKHTPtypeModel
        {
            public string Type { get; set; }
            public string Type1 { get; set; }
            public string PtypeID { get; set; }
            public string KHTUserID { get; set; }
            public string Status { get; set; }
            public string From { get; set; }
        }



        public class GetKHTPtypeModel
        {
            public string ParID { get; set; }
            /// <summary>
            /// Page, PageSize, Limit and size have no initializer, so they are 0 when a request
            /// leaves them out, unlike the defaults in GetKHTUserModel.
            /// </summary>
            public int Page { get; set; }
            public int PageSize { get; set; }
            public string FType { get; set; }
            public int Limit { get; set; }
            public string KHTGUID { get; set; }
            public int size { get; set; }
            public string DwID { get; set; }
        }

        public class GetKHTUserPtypeModel
        {
            public string ParID { get; set; }
            public string KHTUserID { get; set; }
            /// <summary>
            /// Page, PageSize and size also default to 0 when absent.
            /// </summary>
            public int Page { get; set; }
            public int PageSize { get; set; }
            public string KeyWord { get; set; }
            public string DrugsTypeId { get; set; }
            public int size { get; set; }
            public string ByIds { get; set; }
            public string GUID { get; set; }
            public string UserIds { get; set; }
            public string OrderBy { get; set; }
        }

        public class GetKHTUserLimitModel
        {
            public string TeamID { get; set; }
            public string KHTUserID { get; set; }
            public string LimitStat { get; set; }
            public string LimitName { get; set; }
        }

        /// <summary>
        /// STime, ETime and Amount are held as strings, so their format is whatever the caller
        /// sends; no conversion happens here.
        /// </summary>
        public class HandleKHTUserLimitModel
        {
            public string TeamID { get; set; }
            public string Key { get; set; }
            public string Value { get; set; }
            public string LimitID { get; set; }
            public string KHTUserID { get; set; }
            public string KHTUserLimitID { get; set; }
            public string STime { get; set; }
            public string ETime { get; set; }
            public string Amount { get; set; }
        }

        public class RegisterKHTInfoModel
        {
            public string DealerUserCode { get; set; }
            public string Company { get; set; }
            public string Province { get; set; }
            public string City { get; set; }
            public string RegisterType { get; set; }
            public string Person { get; set; }
            public string Tel { get; set; }
            public string Usercount { get; set; }
            public string Payfor { get; set; }
            public string VersionType { get; set; }
            public string RegisterUniqueID { get; set; }
        }

        /// <summary>
        /// UnitNum is a string, not a number, so this class enforces no numeric range on it.
        /// </summary>
        public class OrderingUnitModel
        {
            public string PTypeRecID { get; set; }
            public string UnitNum { get; set; }
            public string ClientInfoID { get; set; }
            public string UnitName { get; set; }
        }



        public class GetKHTUserModel
        {
            public string StypeID { get; set; }
            public string BtypeName { get; set; }
            public string Mobile { get; set; }
            public string Person { get; set; }
            public string UserTeam { get; set; }
            public string SelectType { get; set; }
            /// <summary>
            /// Page defaults to 1, so a request without Page starts at the first page.
            /// </summary>
            public int Page { get; set; } = 1;
            /// <summary>
            /// PageSize starts at 200 rather than 0; combined with Page = 1, a request that sets
            /// neither still carries non-zero paging values.
            /// </summary>
            public int PageSize { get; set; } = 200;
        }
        #endregion






    }
}
