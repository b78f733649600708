/*
 * Exposes one shared WltmasterServiceClient, created when ServiceFactory is statically
 * initialized, through which callers ask for promotion-rule and current-store tables by key and
 * user type. Each of the client's five query methods throws the exception Lacking.Of gives for its
 * name. No DataTable comes back from any of them.
 */
using System.Data;

namespace EVTAVIA.Controllers
{
    public static class ServiceFactory
    {
        public static readonly WltmasterServiceClient WltmasterService = new WltmasterServiceClient();

        /// <summary>Promotion-rule queries of the master service: they are not in this repository.</summary>
        public class WltmasterServiceClient
        {
            public DataTable GetPromoRuleDetail(object key, object userType) { throw Lacking.Of("WltmasterService.GetPromoRuleDetail"); }
            public DataTable GetPromoRuleDetailSource(object key, object userType) { throw Lacking.Of("WltmasterService.GetPromoRuleDetailSource"); }
            public DataTable GetPromoRuleTempItm(object key, object userType) { throw Lacking.Of("WltmasterService.GetPromoRuleTempItm"); }
            public DataTable GetPromoRuleTempDtl(object key, object userType) { throw Lacking.Of("WltmasterService.GetPromoRuleTempDtl"); }
            public DataTable GetCurrentStore(object key, object userType) { throw Lacking.Of("WltmasterService.GetCurrentStore"); }
        }
    }
}
