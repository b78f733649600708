using Model;

namespace Holders
{
    public static class DateSetter
    {
        public static void Set(Belrator_UpimageDetaModel model, string value) => model.publicId = value;

        public static void Assign(Belrator_UpimageDetaModel model, string value) => model.publicId = value;

        public static void Invoke(Belrator_UpimageDetaModel model, string value) => model.publicId = value;
    }
}
