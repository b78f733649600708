using System.Collections.Generic;
using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder0593
    {
        public static List<AuditUserList> Invoke(SubmitMoneyBillModel model) => model.AuditUserList;
    }
}
