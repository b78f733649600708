namespace Dapper
{
    using System.Data;
    /// <summary>
    /// This type is intended for scenarios such as ORMs, where the <see cref="Command"/> and <see cref="Reader"/> are not
    /// necessarily the same object that was originally allocated.
    /// </summary>
    public interface IWrappedDataReader : IDataReader
    {
        /// <summary>
        /// The underlying <see cref="IDataReader"/>.
        /// </summary>
        IDataReader Reader { get; }
        /// <summary>
        /// The associated <see cref="IDbCommand"/>.
        /// </summary>
        IDbCommand Command { get; }
    }
}
