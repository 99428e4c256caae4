// Stand-in for the protobuf-csharp-port "Lite" runtime (Google.ProtocolBuffers): the collections of its
// Collections namespace (PopsicleList, IPopsicleList, Lists) that hold the repeated fields of the generated messages,
// and the namespaces the generated files and the client name in 'using' lines but take nothing from.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Google.ProtocolBuffers.Collections
{
    public interface IPopsicleList<T> : IList<T>
    {
        void Add(IEnumerable<T> collection);
    }

    /// <summary>A list that can be changed until MakeReadOnly freezes it (the list of a built message).</summary>
    public sealed class PopsicleList<T> : IPopsicleList<T>
    {
        private readonly List<T> items = new List<T>();
        private bool readOnly;

        public void MakeReadOnly()
        {
            readOnly = true;
        }

        private void ValidateModification()
        {
            if (readOnly) throw new NotSupportedException("List is read-only");
        }

        public T this[int index]
        {
            get { return items[index]; }
            set
            {
                ValidateModification();
                items[index] = value;
            }
        }

        public int Count
        {
            get { return items.Count; }
        }

        public bool IsReadOnly
        {
            get { return readOnly; }
        }

        public void Add(T item)
        {
            ValidateModification();
            items.Add(item);
        }

        public void Add(IEnumerable<T> collection)
        {
            ValidateModification();
            items.AddRange(collection);
        }

        public void Clear()
        {
            ValidateModification();
            items.Clear();
        }

        public bool Contains(T item)
        {
            return items.Contains(item);
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            items.CopyTo(array, arrayIndex);
        }

        public int IndexOf(T item)
        {
            return items.IndexOf(item);
        }

        public void Insert(int index, T item)
        {
            ValidateModification();
            items.Insert(index, item);
        }

        public bool Remove(T item)
        {
            ValidateModification();
            return items.Remove(item);
        }

        public void RemoveAt(int index)
        {
            ValidateModification();
            items.RemoveAt(index);
        }

        public IEnumerator<T> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public static class Lists
    {
        /// <summary>A read-only view of the list (the list itself when it is read-only already).</summary>
        public static IList<T> AsReadOnly<T>(IList<T> list)
        {
            return list.IsReadOnly ? list : new ReadOnlyCollection<T>(list);
        }
    }
}

namespace Google.ProtocolBuffers.Descriptors
{
    /// <summary>The generated files alias this namespace (pbd) but use nothing from it; this Lite runtime has no descriptors.</summary>
    public static class NoDescriptors
    {
    }
}

namespace Google.ProtocolBuffersLite.Collections
{
    /// <summary>The client names this namespace in a 'using' line but uses nothing from it.</summary>
    public static class NoCollections
    {
    }
}
