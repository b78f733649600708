/*
 * Five string IDs for a balance query; Btypeid is spelled in lowercase, unlike BTypeID in the
 * other classes.
 */
namespace Model.JsonClass
{
    public class BTypeARAPTotalBalance
    {
        public string Btypeid { get; set; }
        public string HeadtypeId { get; set; }
        public string BrandId { get; set; }
        public string TemId { get; set; }
        public string UserGuid { get; set; }
    }
}
