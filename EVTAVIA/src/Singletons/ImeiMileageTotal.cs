/*
 * Pairs a device IMEI with its mileage total; the constructor sets both, and nothing outside the
 * class can change them.
 */
namespace Singletons
{
    /// <summary>One device's mileage total, as GetMileageStat answers it.</summary>
    public sealed class ImeiMileageTotal<TKey, TValue>
    {
        public ImeiMileageTotal(TKey deviceImei, TValue mileageStat)
        {
            DeviceImei = deviceImei;
            MileageStat = mileageStat;
        }

        public TKey DeviceImei { get; private set; }
        public TValue MileageStat { get; private set; }
    }
}
