using System.Collections.Generic;
using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder0286
    {
        public static List<byte[]> GetResult(PTypeRootObject model) => model.PictureList;
        public static List<byte[]> GetSmallTypes(PTypeRootObject model) => model.PictureList;
    }
}
