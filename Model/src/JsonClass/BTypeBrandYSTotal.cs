/*
 * Total query with DBName, a company, a B type, a warehouse and a Guid Orgid.
 */
using System;

namespace Model.JsonClass
{
    public class BTypeBrandYSTotal
    {
        public string DBName { get; set; }
        public string DepIDSql { get; set; }
        public string CompanyID { get; set; }
        public string BTypeID { get; set; }
        public Guid Orgid { get; set; }
        /// <summary>
        /// Only DBName has storage, so writing DbName after DBName replaces the earlier value.
        /// </summary>
        public string DbName { get { return DBName; } set { DBName = value; } } // same value as DBName: JSON names match case-insensitively
        public string WareHouse { get; set; }
    }
}
