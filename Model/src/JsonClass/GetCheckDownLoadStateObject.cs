/*
 * Carries only a Guid string, which stays null unless a payload sets it.
 */
using System;

namespace Model.JsonClass
{
    public class GetCheckDownLoadStateObject
    {
        public string Guid { get; set; }
    }
}
