using System.Collections.Generic;

namespace RALMEVEL.HashObject
{
    /// <summary>A list of rows of named values, sent to the caller as a JSON array.</summary>
    public class HashObjectList : List<IHashObject>, IHashObjectList
    {
        public IHashObject GetHashObject(int index)
        {
            return this[index];
        }
    }
}
