using System.Collections.Generic;

namespace RALMEVEL.HashObject
{
    /// <summary>A list of rows of named values (HashObjectList).</summary>
    public interface IHashObjectList : IList<IHashObject>
    {
        IHashObject GetHashObject(int index);
    }
}
