/*
 * Caches one value per key, made on first request by the creator function. Reads take no lock.
 * Each insert after the first copies the dictionary, adds the key and swaps the copy in under the
 * lock. A reader therefore holds either the old dictionary or the new one, never one in the middle
 * of an insert.
 */
using System;
using System.Collections.Generic;

namespace Newtonsoft.Json.Utilities
{
    internal class ThreadSafeStore<TKey, TValue>
    {
        private Dictionary<TKey, TValue> _store;
        private readonly Func<TKey, TValue> _creator;
        private readonly object _lock = new object();

        public ThreadSafeStore(Func<TKey, TValue> creator)
        {
            if (creator == null)
                throw new ArgumentNullException("creator");

            _creator = creator;
        }

        public TValue Get(TKey key)
        {
            if (_store == null)
                return AddValue(key);

            TValue value;
            if (!_store.TryGetValue(key, out value))
                return AddValue(key);

            return value;
        }

        private TValue AddValue(TKey key)
        {
            // The creator runs outside the lock, so two threads can both create a value for the
            // same key. Only the first one stored is kept and returned to both.
            TValue value = _creator(key);

            lock (_lock)
            {
                if (_store == null)
                {
                    _store = new Dictionary<TKey, TValue>();
                    _store[key] = value;
                }
                else
                {
                    // another thread may have added the value already
                    TValue existingValue;
                    if (_store.TryGetValue(key, out existingValue))
                        return existingValue;

                    // Copying before adding leaves the dictionary that readers may hold unchanged.
                    Dictionary<TKey, TValue> newStore = new Dictionary<TKey, TValue>(_store);
                    newStore[key] = value;
                    _store = newStore;
                }

                return value;
            }
        }
    }
}
