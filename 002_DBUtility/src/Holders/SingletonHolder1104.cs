using System.Collections.Generic;
using Model;

namespace Holders
{
    public static class SingletonHolder1104
    {
        public static void Add(List<Belrator_UpimageModel> list, Belrator_UpimageModel item) => list.Add(item);

        public static void Invoke(List<Belrator_UpimageModel> list, Belrator_UpimageModel item) => list.Add(item);
    }
}
