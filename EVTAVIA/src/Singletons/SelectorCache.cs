using System.Linq;
using EVTAVIA.Controllers;

namespace Singletons
{
    /// <summary>The selector GetMileageStat reduces each device's group with.</summary>
    public static class SelectorCache
    {
        public static readonly MileageGroupReducer MileageGroupSelector = new MileageGroupReducer();

        public class MileageGroupReducer
        {
            /// <summary>One device's total: the sum of the mileage of its records.</summary>
            public ImeiMileageTotal<string, decimal> ToTotal(IGrouping<ImeiKey<string>, WltDispatchController.DeviceImeiMileageStat> group)
            {
                return new ImeiMileageTotal<string, decimal>(group.Key.DeviceImei, group.Sum(x => decimal.Parse(x.MileageStat)));
            }
        }
    }
}
