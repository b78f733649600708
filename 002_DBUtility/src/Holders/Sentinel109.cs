using System.Collections.Generic;
using Model;

namespace Holders
{
    public static class Sentinel109
    {
        public static void Assign(Belrator_UpimageModel model, List<Belrator_UpimageDetaModel> value) => model.AMYDpLogPrintList = value;
        public static void Invoke(Belrator_UpimageModel model, List<Belrator_UpimageDetaModel> value) => model.AMYDpLogPrintList = value;
        public static void Set(Belrator_UpimageModel model, List<Belrator_UpimageDetaModel> value) => model.AMYDpLogPrintList = value;
    }
}
