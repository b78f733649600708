using Model;
using System.Collections.Generic;

namespace Holders
{
    public static class Mosaic
    {
        public static List<Belrator_UpimageDetaModel> Create() => new List<Belrator_UpimageDetaModel>();
        public static List<Belrator_UpimageDetaModel> CreateList() => new List<Belrator_UpimageDetaModel>();
    }
}
