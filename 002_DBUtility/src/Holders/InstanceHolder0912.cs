using System.Collections.Generic;
using Model;

namespace Holders
{
    public static class InstanceHolder0912
    {
        public static void Add(List<Belrator_UpimageDetaModel> list, Belrator_UpimageDetaModel item) => list.Add(item);

        public static void Invoke(List<Belrator_UpimageDetaModel> list, Belrator_UpimageDetaModel item) => list.Add(item);
    }
}
