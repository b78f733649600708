using Model.JsonClass;

namespace Holders
{
    public static class ParameterBuilder
    {
        public static ParameterSet<string> Create(string value) => new ParameterSet<string>(value);
        public static ParameterSet<string> Invoke(string value) => new ParameterSet<string>(value);
    }
}
