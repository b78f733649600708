/*
 * Holds IntPageIndex and Guid, both as plain strings.
 */
using System;

namespace Model.JsonClass
{
    public class OrderCallList
    {
        public string IntPageIndex { get; set; }
        public string Guid { get; set; }
    }
}
