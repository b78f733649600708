using Model;

namespace Holders
{
    public static class StaticHolder11
    {
        public static string Read(InsertVip m) => m.Fingerprinter;
    }
}
