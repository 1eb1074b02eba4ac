// Stand-in for the maker's framework (Solribex.Framework): only the members this app calls.
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading;

namespace Solribex.Framework
{
    /// <summary>
    /// A value that carries nothing, for streams that only signal.
    /// </summary>
    public struct Void
    {
    }

    public static class DictionaryExtensions
    {
        public static bool TryRemove<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, out TValue value)
        {
            return dictionary.TryGetValue(key, out value) && dictionary.Remove(key);
        }
    }

    /// <summary>
    /// Holds the PropertyChanged handlers of a sender and raises the event on its behalf; with
    /// useSynchronizationContext the event is posted to the context current at construction.
    /// </summary>
    public class PropertyChangedDispatcher
    {
        private readonly object sender;
        private readonly SynchronizationContext synchronizationContext;
        private PropertyChangedEventHandler handlers;

        public PropertyChangedDispatcher(object sender, bool useSynchronizationContext)
        {
            this.sender = sender;
            synchronizationContext = useSynchronizationContext ? SynchronizationContext.Current : null;
        }

        public void AddHandler(PropertyChangedEventHandler handler) => handlers += handler;

        public void RemoveHandler(PropertyChangedEventHandler handler) => handlers -= handler;

        public bool SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
                return false;

            field = value;
            RaisePropertyChanged(propertyName);
            return true;
        }

        public void RaisePropertyChanged(string propertyName)
        {
            var args = new PropertyChangedEventArgs(propertyName);
            if (synchronizationContext == null)
                handlers?.Invoke(sender, args);
            else
                synchronizationContext.Post(_ => handlers?.Invoke(sender, args), null);
        }
    }
}
