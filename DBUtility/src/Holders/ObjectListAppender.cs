/*
 * Adds an item to a List<object>; a null list throws NullReferenceException.
 */
using System.Collections.Generic;

namespace Holders
{
    public static class ObjectListAppender
    {
        public static void Add(List<object> list, object item) => list.Add(item);
    }
}
