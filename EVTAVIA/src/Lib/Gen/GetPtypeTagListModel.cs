/*
 * Search text, page number, page size and type for a product-tag list.
 */
namespace EVTAVIA.Controllers
{
    public class GetPtypeTagListModel
    {
        public string SearchValue { get; set; }

        public int currentPage { get; set; }

        public int pageSize { get; set; }

        public object wmstype { get; set; }
    }
}
