using Model.JsonClass;
using System.Collections.Generic;

namespace Holders
{
    public static class InstanceHolder1108
    {
        public static bool Invoke(ref List<AuditUserList>.Enumerator e) => e.MoveNext();
    }
}
