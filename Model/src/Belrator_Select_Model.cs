/*
 * Groups request models for list queries as nested classes under one outer class that has no
 * members of its own. Each model with paging starts on page 1 with 20 rows per page unless the
 * request says otherwise. Where a lowercase page appears, or Pagesize in the stock model, it reads
 * and writes Page or PageSize. Other paging fields such as rows, PSize and PIndex are stored on
 * their own and do not feed Page or PageSize.
 */
using System;

namespace Model
{
    public class Belrator_Select_Model
    {
        public class BtypeListModel
        {
            public string Type { get; set; }
            /// <summary>
            /// Page and PageSize are set by initializers, so a body with no paging fields still
            /// asks for the first 20 rows; OnlyBtype starts at 0.
            /// </summary>
            public int Page { get; set; } = 1;
            public int PageSize { get; set; } = 20;
            public int OnlyBtype { get; set; } = 0;

            /// <summary>
            /// 查询：按条件
            /// </summary>
            public string SearchValue { get; set; }
            /// <summary>
            /// leixin com
            /// </summary>
            public string ParID { get; set; }
            public string blocking { get; set; }
            public string keyWord { get; set; }
            public int page { get { return Page; } set { Page = value; } } // same value as Page: JSON names match case-insensitively
            /// <summary>
            /// rows is separate from PageSize: setting rows to 50 leaves PageSize at 20.
            /// </summary>
            public int rows { get; set; }
            public string FastName { get; set; }
            public int TypeID { get; set; }
            public string EnableUserID { get; set; }
            public string BtypeID { get; set; }
            public string SCMType { get; set; }
            public string id { get; set; }
            public string MayOperationAfter { get; set; }
            public int PType { get; set; }
        }

        public class EmployeeListModel
        {
            /// <summary>
            /// Btype，com
            /// </summary>
            public string Type { get; set; }
            public int Page { get; set; } = 1;
            public int PageSize { get; set; } = 20;
            /// <summary>
            /// 查询：按条件
            /// </summary>
            public string SearchValue { get; set; }
            /// <summary>
            /// Btype：对应客户类型 com 对应公司
            /// </summary>
            public string ParID { get; set; }
            public string SearchCondition { get; set; }
            public string EpNameSearch { get; set; }
            public string ApproveType { get; set; }
            /// <summary>
            /// PSize and PIndex default to 0 and have no link to PageSize and Page, so a caller
            /// reading one pair does not see values written to the other.
            /// </summary>
            public int PSize { get; set; }
            public int PIndex { get; set; }
            public string blocking { get; set; }
            public string keyWord { get; set; }
            public int rows { get; set; }
            public int page { get { return Page; } set { Page = value; } }
            public string SCMType { get; set; }
            public string id { get; set; }
            public string Model { get; set; }
        }

        public class StockListModel
        {
            /// <summary>
            /// PType：商品 com：对应公司 
            /// </summary>
            public string Type { get; set; }
            public int Page { get; set; } = 1;
            public int PageSize { get; set; } = 20;

            /// <summary>
            /// 查询：按条件
            /// </summary>
            public string SearchValue { get; set; }
            /// <summary>
            /// com 对应公司
            /// </summary>
            public string ParID { get; set; }
            public string SearchCondition { get; set; }
            public string StockNameSearch { get; set; }
            public string ApproveType { get; set; }
            public int PSize { get; set; }
            public int PIndex { get; set; }
            public string blocking { get; set; }
            public string keyWord { get; set; }
            public int rows { get; set; }
            public int page { get { return Page; } set { Page = value; } }
            public string Productattr { get; set; }
            public string Whcode { get; set; }
            public string Productwhere { get; set; }
            /// <summary>
            /// Pagesize forwards to PageSize in both directions, so setting Pagesize to 50 makes
            /// PageSize 50. Pagecount has no such link and starts at 0.
            /// </summary>
            public int Pagesize { get { return PageSize; } set { PageSize = value; } }
            public int Pagecount { get; set; }
        }

        public class UserListModel
        {
            /// <summary>
            /// Type defaults to "com", so a request that omits it keeps that value.
            /// </summary>
            public string Type { get; set; } = "com";
            public int Page { get; set; } = 1;
            public int PageSize { get; set; } = 20;

            /// <summary>
            /// 查询：按条件
            /// </summary>
            public string SearchValue { get; set; }
        }

        public class LodeListModel
        {
            /// <summary>
            /// UserID starts as an empty string rather than null.
            /// </summary>
            public string UserID { get; set; } = "";
        }
    }
}
