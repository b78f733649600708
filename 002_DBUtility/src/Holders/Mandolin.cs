using Model.JsonClass;

namespace Holders
{
    public static class Mandolin
    {
        public static string Invoke(GetStockHasQtyCargoList model) => model.SCStockID;
    }
}
