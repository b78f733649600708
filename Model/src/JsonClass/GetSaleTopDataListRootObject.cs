/*
 * Holds string request fields, some under more than one spelling that share one store. StypeID and
 * STypeId both read and write STypeID, and EmpID goes through EmpId, so any of these spellings
 * fills the same value.
 */
namespace Model.JsonClass
{
    public class GetSaleTopDataListRootObject
    {
        public string isPlatform { get; set; }
        public string StoreId { get; set; }
        public string EmpId { get; set; }
        public string BeginDate { get; set; }
        public string EndDate { get; set; }
        public string OperateType { get; set; }
        public string SaleEmpId { get; set; }
        public string DBName { get; set; }
        public string headerBillTypeId { get; set; }
        public string LoginID { get; set; }
        public string KTypeIDStr { get; set; }
        public string PTypeIDStr { get; set; }
        public string Cmode { get; set; }
        public string DbName { get { return DBName; } set { DBName = value; } } // same value as DBName: JSON names match case-insensitively
        public string STypeID { get; set; }
        /// <summary>
        /// Alias of STypeID, as is STypeId, so among the three names the last one written wins.
        /// </summary>
        public string StypeID { get { return STypeID; } set { STypeID = value; } }
        public string ETypeID { get; set; }
        public string STypeId { get { return STypeID; } set { STypeID = value; } }
        /// <summary>
        /// Alias of EmpId only; SaleEmpId is a separate field and is never linked to it.
        /// </summary>
        public string EmpID { get { return EmpId; } set { EmpId = value; } }
    }
}
