using System.Text;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// The SQL of ElvaRex_3's promotion tables (its _dalService). The texts are not in this
    /// repository, so each fails naming itself; CreateARPSql binds SQL to an account set.
    /// </summary>
    internal sealed class PromoDalService
    {
        public ARPSql CreateARPSql(string DBName, string sql)
        {
            return ARPBilllQueryDAL.CreateARPSql(DBName, sql);
        }

        public StringBuilder CreatePromoBtype() { return NotInRepository.Value<StringBuilder>("PromoDalService.CreatePromoBtype"); }

        public string GetPromoRulePage() { return NotInRepository.Text("PromoDalService.GetPromoRulePage"); }

        public string GetPromoRuleCount() { return NotInRepository.Text("PromoDalService.GetPromoRuleCount"); }

        public string GetPromoBMaxcode() { return NotInRepository.Text("PromoDalService.GetPromoBMaxcode"); }

        public string BuildPromoTableNI() { return NotInRepository.Text("PromoDalService.BuildPromoTableNI"); }

        public string BuildPromoTableNICount() { return NotInRepository.Text("PromoDalService.BuildPromoTableNICount"); }

        public StringBuilder CreatPromoStock() { return NotInRepository.Value<StringBuilder>("PromoDalService.CreatPromoStock"); }

        public string BuildPromoStockTableNI() { return NotInRepository.Text("PromoDalService.BuildPromoStockTableNI"); }

        public string BuildPromoStockTableNICount() { return NotInRepository.Text("PromoDalService.BuildPromoStockTableNICount"); }
    }
}
