using Model.JsonClass;

namespace Model
{
    /// <summary>
    /// Container only: the request shapes for reading, maintaining and deleting a user's saved
    /// addresses are nested here, so callers name them as
    /// GetUserAddressModel.KHTMaintainUserAddressAddress and so on.
    /// </summary>
    public class GetUserAddressModel
    {
        /// <summary>
        /// 获取最近常用地址
        /// </summary>
        public class KHTGetUserAddressAddressList : PubInterModel
        {
            /// <summary>
            /// 登陆微信身份ID
            /// </summary>
            public string WeChatID { get; set; }

            /// <summary>
            /// 客户通用户ID
            /// </summary>
            public string KHTUserID { get; set; }
            public string KHTUserId { get { return KHTUserID; } set { KHTUserID = value; } } // same value as KHTUserID: JSON names match case-insensitively
            public string DbServerName { get; set; }
        }

        /// <summary>
        /// 维护用户常用地址
        /// </summary>
        public class KHTMaintainUserAddressAddress : PubInterModel
        {
            /// <summary>
            /// 登陆微信身份ID
            /// </summary>
            public string WeChatID { get; set; }

            /// <summary>
            /// 客户通用户ID
            /// </summary>
            public string KHTUserID { get; set; }

            /// <summary>
            /// 维护模式(Add/Modify/setDefault)，新增/修改/设置默认
            /// </summary>
            public string MaintainMode { get; set; }

            /// <summary>
            /// 地址ID，新增的时候为空
            /// </summary>
            public string AddressID { get; set; }

            /// <summary>
            /// 收货人姓名
            /// </summary>
            public string ConsigneeName { get; set; }

            /// <summary>
            /// 收货人联系电话
            /// </summary>
            public string PhoneNumber { get; set; }

            /// <summary>
            /// 省份ID
            /// </summary>
            public string ProvinceID { get; set; }

            /// <summary>
            /// 城市ID
            /// </summary>
            public string CityID { get; set; }

            /// <summary>
            /// 区县ID
            /// </summary>
            public string AreaID { get; set; }

            /// <summary>
            /// 街道ID
            /// </summary>
            public string StreetID { get; set; }

            /// <summary>
            /// 省份(冗余)
            /// </summary>
            public string ProvinceName { get; set; }

            /// <summary>
            /// 城市(冗余)
            /// </summary>
            public string CityName { get; set; }

            /// <summary>
            /// 区县(冗余)
            /// </summary>
            public string AreaName { get; set; }

            /// <summary>
            /// 街道(冗余)
            /// </summary>
            public string StreetName { get; set; }

            /// <summary>
            /// 详细地址
            /// </summary>
            public string Address { get; set; }

            /// <summary>
            /// 经度
            /// </summary>
            public string Longitude { get; set; }

            /// <summary>
            /// 纬度
            /// </summary>
            public string Latitude { get; set; }

            /// <summary>
            /// 是否默认(1:是，0:否)
            /// </summary>
            public string IsDefault { get; set; }

            /// <summary>
            /// 标签(0:家,1-公司,2-其他)
            /// </summary>
            public string Label { get; set; }

            /// <summary>
            /// 备注
            /// </summary>
            public string Comment { get; set; }
            public string Operator { get; set; }
            public string KHTUserId { get { return KHTUserID; } set { KHTUserID = value; } }
            public string KHTUserName { get; set; }
            public string CompanyCode { get; set; }
            public string Link { get; set; }
            public string Mobile { get; set; }
            public string Phone { get; set; }
            public string Email { get; set; }
            public string ReceiveCounty { get; set; }
            public string ReceiveProvince { get; set; }
            public string ReceiveCity { get; set; }
            public string ReceiveAddress { get; set; }
            public string MapRx { get; set; }
            public string MapRy { get; set; }
            public string MapType { get; set; }
            public bool IsActive { get; set; }
            public string LastOperator { get; set; }
            public string DbServerName { get; set; }
        }

        /// <summary>
        /// 删除用户常用地址
        /// </summary>
        public class KHTDeleteUserAddressAddress : PubInterModel
        {
            /// <summary>
            /// 登陆微信身份ID
            /// </summary>
            public string WeChatID { get; set; }

            /// <summary>
            /// 客户通用户ID
            /// </summary>
            public string KHTUserID { get; set; }

            /// <summary>
            /// 地址ID
            /// </summary>
            public string AddressID { get; set; }
            public string KHTUserId { get { return KHTUserID; } set { KHTUserID = value; } }
            public string DbServerName { get; set; }
        }
    }
}
