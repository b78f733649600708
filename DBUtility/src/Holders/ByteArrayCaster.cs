/*
 * Casts an object to byte[]; any other type throws InvalidCastException.
 */
namespace Holders
{
    public static class ByteArrayCaster
    {
        public static byte[] ToBytes(object value) => (byte[])value;
    }
}
