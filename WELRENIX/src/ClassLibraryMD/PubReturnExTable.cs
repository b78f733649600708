namespace ClassLibraryMD
{
    /// <summary>A statement handed to another layer to run, and whether it runs in a transaction.</summary>
    public class PubReturnExTable
    {
        public bool IsTran { get; set; }

        public string _InfoData { get; set; }
    }
}
