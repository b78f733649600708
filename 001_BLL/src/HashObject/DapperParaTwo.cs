namespace RALMEVEL.HashObject
{
    /// <summary>A query parameter object of two values (@Para1, @Para2).</summary>
    public class DapperParaTwo<T1, T2>
    {
        public DapperParaTwo(T1 para1, T2 para2)
        {
            Para1 = para1;
            Para2 = para2;
        }

        public T1 Para1 { get; private set; }

        public T2 Para2 { get; private set; }
    }
}
