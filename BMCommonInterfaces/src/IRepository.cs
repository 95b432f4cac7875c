namespace BMCommonInterfaces
{
    /// <summary>
    /// Repository classes
    /// </summary>
    public interface IRepository<T>
    {
        /// <summary>
        /// Saves the specified source.
        /// </summary>
        /// <param name="source">The source.</param>
        void Save(T source);
        /// <summary>
        /// Gets the by id.
        /// </summary>
        /// <param name="id">The id.</param>
        T GetById(string id);
    }
}
