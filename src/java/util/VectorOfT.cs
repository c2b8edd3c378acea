/*
 * VectorOfT.cs
 * java.util.Vector<E>: a growable array kept in insertion order; every method is synchronized,
 * as Java's is, because the game's JThreads share vectors with the frame loop.
 */
using System.Collections;
using System.Collections.Generic;

namespace java.util {

public class Vector<T> : IEnumerable<T> {
	private readonly List<T> list_ = new List<T>();
	private readonly object lock_ = new object();

	public Vector() {
	}

	public int Size() {
		lock (lock_) {
			return list_.Count;
		}
	}

	public T ElementAt(int index) {
		lock (lock_) {
			return list_[index];
		}
	}

	public T LastElement() {
		lock (lock_) {
			if (list_.Count == 0) {
				throw new System.InvalidOperationException("Vector is empty");
			}
			return list_[list_.Count - 1];
		}
	}

	public void SetElementAt(T obj, int index) {
		lock (lock_) {
			list_[index] = obj;
		}
	}

	public void AddElement(T obj) {
		lock (lock_) {
			list_.Add(obj);
		}
	}

	public bool Add(T obj) {
		lock (lock_) {
			list_.Add(obj);
			return true;
		}
	}

	public void InsertElementAt(T obj, int index) {
		lock (lock_) {
			list_.Insert(index, obj);
		}
	}

	public void RemoveElementAt(int index) {
		lock (lock_) {
			list_.RemoveAt(index);
		}
	}

	public void RemoveAllElements() {
		lock (lock_) {
			list_.Clear();
		}
	}

	public void Clear() {
		RemoveAllElements();
	}

	// walks the elements in order; changing the vector during the walk throws, as Java's
	// fail-fast iterator does
	public IEnumerator<T> GetEnumerator() {
		return list_.GetEnumerator();
	}

	IEnumerator IEnumerable.GetEnumerator() {
		return GetEnumerator();
	}
}
}
