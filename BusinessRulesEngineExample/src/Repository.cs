using System;
using System.Collections.Generic;
using System.Linq;
using BMCommonInterfaces;
using BMCommonInterfaces.CommonMessages;

namespace BusinessRulesEngineExample
{
    /// <summary>
    /// In-memory repository: the first request for an id makes the item with the factory and keeps it.
    /// </summary>
    public class Repository<T> : IRepository<T>
    {
        private readonly Dictionary<string, T> _items = new Dictionary<string, T>();
        private readonly Func<T> _create;

        public Repository(Func<T> create)
        {
            _create = create;
        }

        /// <summary>
        /// The item stays kept under the id it was loaded by; this announces it with an Info message.
        /// </summary>
        public void Save(T source)
        {
            string id = _items.First(x => ReferenceEquals(x.Value, source)).Key;
            Services.Messenger.Publish(new Info(typeof(T).Name + " " + id + " saved"));
        }

        public T GetById(string id)
        {
            T item;
            if (!_items.TryGetValue(id, out item))
            {
                item = _create();
                _items.Add(id, item);
            }
            return item;
        }
    }
}
