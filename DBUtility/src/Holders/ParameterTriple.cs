namespace Holders
{
    /// <summary>The query parameter object { Master, Brand, ModelLabel } (Dapper reads its property names).</summary>
    public class ParameterTriple<T1, T2, T3>
    {
        public ParameterTriple(T1 master, T2 brand, T3 modelLabel)
        {
            Master = master;
            Brand = brand;
            ModelLabel = modelLabel;
        }

        public T1 Master { get; }
        public T2 Brand { get; }
        public T3 ModelLabel { get; }
    }
}
