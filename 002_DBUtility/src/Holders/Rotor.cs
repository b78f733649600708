using DBUtility;

namespace Holders
{
    public static class Rotor
    {
        public static ValueList<string> ToList(string value) => new ValueList<string>(value);
        public static ValueList<string> Wrap(string value) => new ValueList<string>(value);
    }
}
