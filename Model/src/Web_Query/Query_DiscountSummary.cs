/*
 * Carries the parameters of a discount summary query as settable properties. String filters
 * include _brand, _category, _inv_dept, _inv_location and the three class id lists. Int values
 * cover _year, _month, _discount, _costprice, _tobetradeprice and BillTop. Every int property is 0
 * and every string property is null until it is set.
 */
namespace Model
{
    public partial class Web_Query
    {
        public class Query_DiscountSummary
        {
            public string RowStatus { get; set; }
            public string _ptypeids { get; set; }
            public int _discount { get; set; }
            public int _year { get; set; }
            public int _month { get; set; }
            public string _brand { get; set; }
            public string _inv_dept { get; set; }
            public string _inv_location { get; set; }
            public string _category { get; set; }
            public string _invsize { get; set; }
            public string _classbigids { get; set; }
            public string _classmids { get; set; }
            public string _classsmids { get; set; }
            public int _costprice { get; set; }
            public string _gift { get; set; }
            public int _tobetradeprice { get; set; }
            public int BillTop { get; set; }
        }
    }
}
