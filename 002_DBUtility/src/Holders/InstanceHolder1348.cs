using System.Collections;
using System.Data;

namespace Holders
{
    public static class InstanceHolder1348
    {
        public static IEnumerator GetEnumerator(DataRowCollection rows) => rows.GetEnumerator();
        public static IEnumerator Invoke(DataRowCollection rows) => rows.GetEnumerator();
    }
}
