namespace Holders
{
    public static class PrintRecordHolder
    {
            public static PrintARAP PrintRecord { get; set; }

}
}
