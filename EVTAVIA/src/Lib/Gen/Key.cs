/*
 * Four string keys: three named like stored procedures and one like a SQL statement for promotion
 * rules. Every getter throws what Lacking.Of returns.
 */
namespace EVTAVIA.Controllers
{
    public static class Key
    {
        public static string Sp_GetPtypeUnit { get { throw Lacking.Of("Key.Sp_GetPtypeUnit"); } }

        public static string Sp_GetSaleItems { get { throw Lacking.Of("Key.Sp_GetSaleItems"); } }

        public static string Sp_GetSaleItemsGiv { get { throw Lacking.Of("Key.Sp_GetSaleItemsGiv"); } }

        public static string Sql_SaveMainGPromoRuleDetail { get { throw Lacking.Of("Key.Sql_SaveMainGPromoRuleDetail"); } }
    }
}
