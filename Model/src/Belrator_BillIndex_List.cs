/*
 * Holds one detail row of a bill as a plain property bag. Each value is read and written as is,
 * with no checks, conversion or link between properties, so any rule about the data lives in the
 * code that fills or reads it. Almost every value is a string, including quantities, prices,
 * discounts and dates, so callers parse them before doing arithmetic and must cope with text that
 * does not parse. Backing fields differ in their start values: most begin as an empty string,
 * several start null, and Num is an int that starts at 0, so a new row mixes empty and null
 * values.
 */
namespace Model
{
    /// <summary>
    /// Sylavan订单明细表
    /// </summary>
    public class Belrator_BillIndex_List
    {
        #region Model
        /// <summary>
        /// 价格体系
        /// </summary>
        public string PriceType { get; set; }

        /// <summary>
        /// Starts as an empty string, so StockQty reads "" rather than null until assigned; the
        /// other backing fields below that have an initializer behave the same way.
        /// </summary>
        private string _StockQty = "";
        public string StockQty
        {
            get { return _StockQty; }
            set { _StockQty = value; }
        }
        /// <summary>
        /// 商品用途
        /// </summary>
        private string _usedType = "";
        public string UsedType
        {
            get { return _usedType; }
            set { _usedType = value; }
        }

       

        /// <summary>
        /// 活动优惠金额
        /// </summary>
        private string _DistTotal;
        /// <summary>
        /// DistTotal's backing field has no initializer, so it reads null until set, while
        /// PreferenTotal below starts as ""; a check for an unset total must handle both forms.
        /// </summary>
        public string DistTotal
        {
            get { return _DistTotal; }
            set { _DistTotal = value; }
        }

        private string _PreferenTotal = "";
        public string PreferenTotal
        {
            get { return _PreferenTotal; }
            set { _PreferenTotal = value; }
        }

        /// <summary>
        /// 总箱数
        /// </summary>
        private string _PackQty = "";
        /// <summary>
        /// PackQty is a count held as text, e.g. "3", so the reader parses it, and nothing here
        /// checks that it is a number.
        /// </summary>
        public string PackQty
        {
            get { return _PackQty; }
            set { _PackQty = value; }
        }

        /// <summary>
        /// 父栏位条码
        /// </summary>
        private string _ParBarcode = "";
        public string ParBarcode
        {
            get { return _ParBarcode; }
            set { _ParBarcode = value; }
        }

        /// <summary>
        /// 库存唯一
        /// </summary>
        private string stockuniqueid = string.Empty;
        /// <summary>
        /// string.Empty and "" are the same value, so Stockuniqueid starts out equal to the other
        /// empty fields.
        /// </summary>
        public string Stockuniqueid
        {
            get { return stockuniqueid; }
            set { stockuniqueid = value; }
        }

        /// <summary>
        /// SizeID, ColorID, SizeName and ColorName are stored apart; setting an ID does not fill or
        /// change the matching name, so the code that builds the row sets both.
        /// </summary>
        private string _SizeID = "";
        public string SizeID
        {
            get { return _SizeID; }
            set { _SizeID = value; }
        }

        private string _ColorID = "";
        public string ColorID
        {
            get { return _ColorID; }
            set { _ColorID = value; }
        }

        private string _ColorName = "";
        public string ColorName
        {
            get { return _ColorName; }
            set { _ColorName = value; }
        }

        private string _SizeName = "";
        public string SizeName
        {
            get { return _SizeName; }
            set { _SizeName = value; }
        }

        /// <summary>
        /// Num is an int, so a new row reads 0 here and can never hold null or empty text.
        /// </summary>
        private int _num;
        public int Num
        {
            get { return _num; }
            set { _num = value; }
        }


        /// <summary>
        /// BrandTypeID is declared before its backing field; field initializers run before any
        /// property access, so it still reads "" when unset.
        /// </summary>
        public string BrandTypeID
        {
            set { _BrandTypeID = value; }
            get { return _BrandTypeID; }
        }
        private string _BrandTypeID = "";

        /// <summary>
        /// 明细的单据类型
        /// </summary>
        public string DetailType_
        {
            get { return _detailType; }
            set { _detailType = value; }
        }
        private string _detailType = string.Empty;

        /// <summary>
        /// 关联单据的单据ID
        /// </summary>
        public string BillNumberID
        {
            set { _billnumberid = value; }
            get { return _billnumberid; }
        }
        /// <summary>
        /// _billnumberid has no initializer and reads null until assigned, unlike DetailRowID
        /// below, which starts as "".
        /// </summary>
        private string _billnumberid;
        /// <summary>
        /// 明细ID
        /// </summary>
        public string DetailRowID
        {
            set { _detailrowid = value; }
            get { return _detailrowid; }
        }
        private string _detailrowid = "";

        /// <summary>
        /// 单据类型
        /// </summary>
        public string STypeID_
        {
            set { _stypeid_ = value; }
            get { return _stypeid_; }
        }
        /// <summary>
        /// _stypeid_ starts null as well, while the product and warehouse fields that follow start
        /// as "".
        /// </summary>
        private string _stypeid_;
        /// <summary>
        /// 商品编号
        /// </summary>
        public string PTypeID_
        {
            set { _ptypeid_ = value; }
            get { return _ptypeid_; }
        }
        private string _ptypeid_ = "";
        /// <summary>
        /// 商品名称
        /// </summary>
        public string PTypeName
        {
            set { _ptypename = value; }
            get { return _ptypename; }
        }

        private string _ptypename = "";
        /// <summary>
        /// 仓库编号
        /// </summary>
        public string KTypeID_
        {
            set { _ktypeid_ = value; }
            get { return _ktypeid_; }
        }
        private string _ktypeid_ = "";
        /// <summary>
        /// 调入方仓库编号
        /// </summary>
        public string KTypeID2_
        {
            set { _ktypeid2_ = value; }
            get { return _ktypeid2_; }
        }
        /// <summary>
        /// KTypeID2_ is kept apart from KTypeID_, and nothing here requires the two warehouses to
        /// differ.
        /// </summary>
        private string _ktypeid2_ = "";
        /// <summary>
        /// 单位编号，主单位
        /// </summary>
        public string UnitID_
        {
            set { _unitid_ = value; }
            get { return _unitid_; }
        }
        private string _unitid_ = "";
        /// <summary>
        /// 副单位数量
        /// </summary>
        public string UintNum
        {
            // UintNum, UintName and UintRate are independent strings and nothing converts between
            // units, so setting UintRate to "12" and UintNum to "2" leaves PDAQty unchanged.
            set { _uintnum = value; }
            get { return _uintnum; }
        }
        private string _uintnum = "";
        /// <summary>
        /// 副单位，辅助金额
        /// </summary>
        public string UintName
        {
            set { _uintname = value; }
            get { return _uintname; }
        }
        private string _uintname = "";
        /// <summary>
        /// 副单位比例
        /// </summary>
        public string UintRate
        {
            set { _uintrate = value; }
            get { return _uintrate; }
        }
        private string _uintrate = "";
        /// <summary>
        /// 数量
        /// </summary>
        public string PDAQty
        {
            set { _pdaqty = value; }
            get { return _pdaqty; }
        }
        private string _pdaqty = "";
        /// <summary>
        /// 单价 
        /// </summary>
        public string PDAPrice
        {
            set { _pdaprice = value; }
            get { return _pdaprice; }
        }
        private string _pdaprice = "";
        /// <summary>
        /// 折扣率
        /// </summary>
        public string PDADiscount
        {
            set { _pdadiscount = value; }
            get { return _pdadiscount; }
        }
        private string _pdadiscount = "";
        /// <summary>
        /// 折扣后单价
        /// </summary>
        public string PDADistPrice
        {
            // PDADistPrice is stored, not computed: with PDAPrice "10" and PDADiscount "0.8" it
            // still reads "" until the caller assigns the discounted price.
            set { _pdadistprice = value; }
            get { return _pdadistprice; }
        }
        private string _pdadistprice = "";
        /// <summary>
        /// 商品顺序
        /// </summary>
        public string GoodSorder
        {
            set { _goodsorder = value; }
            get { return _goodsorder; }
        }
        private string _goodsorder = string.Empty;
        /// <summary>
        /// 商品编号
        /// </summary>
        public string GoodsNumber
        {
            // GoodsNumber has the same summary as PTypeID_ but its own backing field, so writing
            // one does not change the other.
            set { _goodsnumber = value; }
            get { return _goodsnumber; }
        }
        private string _goodsnumber = "";
        /// <summary>
        /// 生产日期
        /// </summary>
        public string ProduceDate
        {
            // ProduceDate and ValidDate are plain text with no format or order check, so a row can
            // hold a valid date earlier than its produce date.
            set { _producedate = value; }
            get { return _producedate; }
        }
        private string _producedate = "";
        /// <summary>
        /// 到期日期
        /// </summary>
        public string ValidDate
        {
            set { _validdate = value; }
            get { return _validdate; }
        }
        private string _validdate = "";
        /// <summary>
        /// 箱号序列
        /// </summary>
        public string Serial
        {
            set { _serial = value; }
            get { return _serial; }
        }
        private string _serial = "";
        /// <summary>
        /// 备注
        /// </summary>
        public string Comment
        {
            set { _comment = value; }
            get { return _comment; }
        }
        private string _comment = "";

        /// <summary>
        /// 订单ID
        /// </summary>
        public string OrderID
        {
            set { _orderID = value; }
            get { return _orderID; }
        }
        private string _orderID = string.Empty;

        /// <summary>
        /// These auto-properties, like PriceType at the top, have no initializers and read null
        /// until assigned.
        /// </summary>
        public string GroupPType { get; set; }

        public string GroupPTypeID { get; set; }
        public string PromoUUID { get; set; }

        public string OrderCode { get; set; }

        public string CargoID { get; set; }

        public string CargoID2 { get; set; }

        #endregion Model
        /// <summary>
        /// quantity, coQty and Weight are strings separate from PDAQty and Num above; no member
        /// copies its value into another.
        /// </summary>
        public string WaybillNumber { get; set; }
        public string billct { get; set; }
        public string uTime { get; set; }
        public string beOld { get; set; }
        public string appname { get; set; }
        public string leixing { get; set; }
        public string zhInfo { get; set; }
        public string beelFactor { get; set; }
        public string maxElFactor { get; set; }
        public string belongIwblNumber { get; set; }
        public string GoodsType { get; set; }
        public string beOnly { get; set; }
        public string buildDate { get; set; }
        public string acceptAgentName { get; set; }
        public string CWBTranscationType { get; set; }
        public string Weight { get; set; }
        public string quantity { get; set; }
        public string coQty { get; set; }
        public string oncecvfeet { get; set; }
        public string companyHandleUnit { get; set; }
        public string compName_text { get; set; }
        public string deliverer { get; set; }
        public string deliveryCartype { get; set; }
        public string deliveryLicense { get; set; }
        public string Remark { get; set; }
        public string stationName { get; set; }
        public string acceptAgentEmpName { get; set; }
        public string Paytype { get; set; }
        public string ExceptionInformation { get; set; }
        /// <summary>
        /// CreateDate is a string here, so unlike a DateTime it has no built-in unset value and no
        /// format check.
        /// </summary>
        public string CreateDate { get; set; }
        public string Tags { get; set; }
    }
}
