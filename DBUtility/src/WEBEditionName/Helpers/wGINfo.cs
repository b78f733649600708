/*
 * Supplies the select, where and order-by pieces of the originator-list query as static getters.
 * Each is keyed by "wGINfo." plus its member name and read through NotInRepository.Value<string>
 * on every access.
 */
namespace DBUtility.WEBEditionName
{
    /// <summary>SQL texts of IxreDex_12_0's originator list; not in this repository, each fails naming itself.</summary>
    internal static class wGINfo
    {
        public static string GetOriginatorSList_WhereTwo { get { return NotInRepository.Value<string>("wGINfo.GetOriginatorSList_WhereTwo"); } }

        public static string GetOriginatorSList_OrderBy { get { return NotInRepository.Value<string>("wGINfo.GetOriginatorSList_OrderBy"); } }

        public static string GetOriginatorSList_WhereThree { get { return NotInRepository.Value<string>("wGINfo.GetOriginatorSList_WhereThree"); } }

        public static string GetOriginatorSList_Select { get { return NotInRepository.Value<string>("wGINfo.GetOriginatorSList_Select"); } }
    }
}
