/*
 * Carries a posted promotion rule as a binding target. It holds scalar rule fields plus five lists
 * of nested rows: products, lease products, customers, stocks and employees.
 */
using System;
using System.Collections.Generic;

namespace DTcms.Common
{
    /// <summary>A promotion rule as the promotion-rule page posts it: the rule and its products, customers, stocks and employees.</summary>
    public class UpdatePromoRule_Request
    {
        public string UpdateType { get; set; }
        public string UpdateMan { get; set; }
        public string Id { get; set; }
        public string Namedata { get; set; }
        public decimal ProportionModel { get; set; }
        /// <summary>
        /// The dates are non-nullable DateTime values, so a post without them leaves
        /// DateTime.MinValue.
        /// </summary>
        public DateTime Datestart { get; set; }
        public DateTime Dateend { get; set; }
        public decimal PayLimitOfBeginning { get; set; }
        public string Describedata { get; set; }
        public string EquipmentsType { get; set; }
        public string SalesOrganization { get; set; }
        public decimal PayLimitEnd { get; set; }
        public string PaymentMethod { get; set; }
        public decimal GuidingPrice { get; set; }
        /// <summary>
        /// The pay-time bounds are kept as strings, unlike Datestart and Dateend, and no format is
        /// checked here.
        /// </summary>
        public string PayTimeStart { get; set; }
        public string PayTimeEnd { get; set; }
        public int Status { get; set; }
        /// <summary>
        /// Each list starts empty, so a post that omits it still leaves an empty list rather than
        /// null for code that loops over it.
        /// </summary>
        public List<PtypeRule> RulePtype { get; set; } = new List<PtypeRule>();
        public List<PtypeLeaseRule> RulePtypeLease { get; set; } = new List<PtypeLeaseRule>();
        public List<BtypeRule> RuleBtype { get; set; } = new List<BtypeRule>();
        public List<StockRule> RuleWarehouse { get; set; } = new List<StockRule>();
        public List<EtypeRule> RuleEmployee { get; set; } = new List<EtypeRule>();

        /// <summary>
        /// One product row. Price, quantity, discount and gift quantity are decimals, while AdDate
        /// and AdViews stay strings.
        /// </summary>
        public class PtypeRule
        {
            public string Ptype { get; set; }
            public string PtypeName { get; set; }
            public string Brand { get; set; }
            public string AdDate { get; set; }
            public string AdViews { get; set; }
            public decimal Price { get; set; }
            public decimal Qty { get; set; }
            public string Unit { get; set; }
            public decimal Discount { get; set; }
            public decimal GiftQty { get; set; }
            public string GiftPtype { get; set; }
        }

        public class PtypeLeaseRule
        {
            public string Ptype { get; set; }
            public string AdViews { get; set; }
            public string Standard { get; set; }
            public string Type { get; set; }
            public string Area { get; set; }
            public string PtypeName { get; set; }
            public string Brand { get; set; }
            public decimal Price { get; set; }
        }

        /// <summary>
        /// Links one customer to the rule, with a Proportion of its own.
        /// </summary>
        public class BtypeRule
        {
            public string Btype { get; set; }
            public decimal Proportion { get; set; }
        }

        /// <summary>
        /// StockRule and EtypeRule each hold a single id, so their lists are in effect id sets.
        /// </summary>
        public class StockRule
        {
            public string Stock { get; set; }
        }

        public class EtypeRule
        {
            public string Etype { get; set; }
        }
    }
}
