using Model.JsonClass;

namespace Holders
{
    public static class SelfHolder095
    {
        public static int Read(GetDispatchPercentageByEmployee model) => model.Page;
    }
}
