/*
 * Hashtable.cs
 * java.util.Hashtable under its Java name; the code names it only in a using alias
 * (form/SubForm.DevelopWindow.cs). A synchronized map that refuses null keys and values.
 */
using System.Collections.Generic;

namespace java.util {

public class Hashtable {
	private readonly Dictionary<object, object> map_ = new Dictionary<object, object>();

	public Hashtable() {
	}

	// returns the value the key had before, or null
	public object Put(object key, object value) {
		if (key == null || value == null) {
			throw new System.ArgumentNullException();
		}
		lock (map_) {
			object old;
			map_.TryGetValue(key, out old);
			map_[key] = value;
			return old;
		}
	}

	public object Get(object key) {
		lock (map_) {
			object value;
			map_.TryGetValue(key, out value);
			return value;
		}
	}
}
}
