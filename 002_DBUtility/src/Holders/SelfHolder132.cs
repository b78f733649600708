namespace Holders
{
    public static class SelfHolder132
    {
        public static ParameterTriple<string, string, string> Create(string first, string second, string third) => new ParameterTriple<string, string, string>(first, second, third);
    }
}
