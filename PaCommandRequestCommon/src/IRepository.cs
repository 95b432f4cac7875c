/*
 * Saves values of T and retrieves them again by a string ID.
 */
namespace PaCommandRequestCommon
{
    public interface IRepository<T>
    {
        void Save(T source);
        T GetById(string id);
    }
}
