using DBUtility.PhoneInterface;
using Model.JsonClass;
using System.Data;

namespace Holders
{
    public static class InternalHolder074
    {
        public static DataTable Invoke(ElvaRex_3 self, GetApprovedRootObject model) => self.GetAuditProgress(model);
    }
}
