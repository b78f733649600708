using System.Collections.Generic;

namespace Holders
{
    public static class SingletonHolder0733
    {
        public static T At<T>(IList<T> list, int index) => list[index];
    }
}
