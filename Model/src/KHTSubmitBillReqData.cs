/*
 * Models a bill submission request: user and pricing fields, a BillHead with delivery details, a
 * list of BillBody entries that each name one ShoppingCartID, and a list of PType IDs. BillHead
 * and BillBody are separate top-level types, while PTypeListItem is nested and must be written
 * KHTSubmitBillReqData.PTypeListItem outside the class.
 */
using System;
using System.Collections.Generic;
using Model.JsonClass;

namespace Model
{
    public class KHTSubmitBillReqData : PubInterModel
    {
        public string KHTUserID { get; set; }
        public string BTypeID { get; set; }
        public string PriceRule { get; set; }
        public string PriceType { get; set; }
        public String CartType { get; set; }
        public BillHead BillHead { get; set; }     
        /// <summary>
        /// Null unless assigned; the class creates no empty lists for BillBody or PTypeList.
        /// </summary>
        public List<BillBody> BillBody { get; set; }
        public string EditionName { get; set; }
        public List<PTypeListItem> PTypeList { get; set; }

        public class PTypeListItem
        {
            public string PTypeID { get; set; }
        }
        public string OrderPrintContent { get; set; }
    }

    public class BillHead
    {
        public string BillID { get; set; }//订单id（重要，用于判断是修改订单，还是新建订单）
        public string ArriveDate { get; set; }//要求到货时间
        public string ConsigneeName { get; set; }//收货人姓名
        public string PhoneNumber { get; set; }//电话号码
        public string ProvinceName { get; set; }//省
        public string CityName { get; set; }//市
        public string AreaName { get; set; }//区
        public string StreetName { get; set; }//街道
        public string Address { get; set; }//配送地详细信息
        public string AddressID { get; set; }//地址ID
        public string Comment { get; set; }//摘要
        public string StatementNo { get; set; }
    }
    public class BillBody
    {
        public string ShoppingCartID { get; set; }
    }
}
