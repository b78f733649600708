namespace RALMEVEL.HashObject
{
    /// <summary>A row or reply of named values (HashObject).</summary>
    public interface IHashObject
    {
        void SetValue(string key, object value);

        T GetValue<T>(string key);
    }
}
