using Model.JsonClass;

namespace Holders
{
    /// <summary>A one-value query parameter object (as ParameterBuilder makes).</summary>
    public static class ValueWrapper
    {
        public static ParameterSet<string> Wrap(string value) => new ParameterSet<string>(value);
    }
}
