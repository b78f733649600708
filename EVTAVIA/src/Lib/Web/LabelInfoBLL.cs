using System;
using System.Data;

namespace EVTAVIA.Controllers
{
    /// <summary>Brands and tags of the product-image pages: the brand queries are not in this repository.</summary>
    public static class LabelInfoBLL
    {
        public static DataTable GetBrandList(string connStr, string business, string domainNoId)
        {
            throw new NotSupportedException("LabelInfoBLL.GetBrandList: the brand query is not in this repository");
        }

        public static int GetBrandCount(string connStr, string domainNoId, string brandId)
        {
            throw new NotSupportedException("LabelInfoBLL.GetBrandCount: the brand query is not in this repository");
        }

        /// <summary>One page of the tags or tag classes (edition GetTagsList; dir is the class name) in the user's account set.</summary>
        public static DataTable GetTagsTableList(string connStr, int page, int pageSize, string labelTag, ref int count, string dir, string domainNoId)
        {
            return Editions.Web().GetTagsList(page, pageSize, labelTag, ref count, dir, LoginTicket.Current.DbName);
        }
    }
}
