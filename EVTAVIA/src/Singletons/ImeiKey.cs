using System.Collections.Generic;

namespace Singletons
{
    /// <summary>The key records of one device are grouped by: its IMEI, compared by value.</summary>
    public sealed class ImeiKey<T>
    {
        public ImeiKey(T deviceImei)
        {
            DeviceImei = deviceImei;
        }

        public T DeviceImei { get; private set; }

        public override bool Equals(object obj)
        {
            var other = obj as ImeiKey<T>;
            return other != null && EqualityComparer<T>.Default.Equals(DeviceImei, other.DeviceImei);
        }

        public override int GetHashCode()
        {
            return EqualityComparer<T>.Default.GetHashCode(DeviceImei);
        }
    }
}
