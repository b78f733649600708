namespace DBUtility.PhoneInterface
{
    /// <summary>Shapes a bill list (JSON rows) for a client page (the page layouts are not in this repository).</summary>
    internal class BillClientSet
    {
        public string GetBillPageData(string rowsJson, int pageId)
        {
            throw NotInRepository.Rule("BillClientSet.GetBillPageData");
        }
    }
}
