// Stand-in for the host's AutoCAD .NET API (Autodesk.AutoCAD.Geometry): the collections the
// project fills and reads, each a plain list.
using System.Collections.Generic;

namespace Autodesk.AutoCAD.Geometry
{
    /// <summary>The shared list behind the collections below.</summary>
    public abstract class ItemCollection<T>
    {
        private readonly List<T> items = new List<T>();

        /// <summary>Adds the item and returns its index.</summary>
        public int Add(T item)
        {
            items.Add(item);
            return items.Count - 1;
        }

        public int Count => items.Count;

        public T this[int index] => items[index];
    }

    public sealed class Point3dCollection : ItemCollection<Point3d>
    {
    }

    public sealed class Vector3dCollection : ItemCollection<Vector3d>
    {
        public Vector3dCollection(int capacity)
        {
        }
    }

    public sealed class KnotCollection : ItemCollection<double>
    {
    }

    public sealed class DoubleCollection : ItemCollection<double>
    {
        public DoubleCollectionEnumerator GetEnumerator() => new DoubleCollectionEnumerator(this);
    }

    public sealed class DoubleCollectionEnumerator
    {
        private readonly DoubleCollection collection;

        private int index = -1;

        internal DoubleCollectionEnumerator(DoubleCollection collection)
        {
            this.collection = collection;
        }

        public bool MoveNext() => ++index < collection.Count;

        public double Current => collection[index];
    }
}
