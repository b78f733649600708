using System.Collections.Generic;
using Model;

namespace Holders
{
    public static class SingletonHolder32
    {
        public static List<Belrator_UpimageModel> Create() => new List<Belrator_UpimageModel>();

        public static List<Belrator_UpimageModel> CreateList() => new List<Belrator_UpimageModel>();
    }
}
