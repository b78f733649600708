using DBUtility;

namespace Holders
{
    /// <summary>The query's parameter object for one id, as WebEditionQueryProvider.VisitDataAndCarLoad builds it.</summary>
    public static class IdValueListWrapper
    {
        public static object Wrap(string value) => new ValueList<string>(value);
    }
}
