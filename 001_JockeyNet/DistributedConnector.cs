/*
 * Keeps a process-wide registry of named objects shared by every connector. RegisterObject fills
 * it, and LocalConnector looks objects up by name and returns them as the requested type.
 * ExternalModule is the base type that ModuleStorage instantiates from plug-in assemblies and
 * initialises through Init.
 */
using System;
using System.Collections;
using TORLATIX.Tools;

namespace TORLATIX.Objects {
	public abstract class DistributedConnector {
		public static Hashtable registered;
		public abstract T GetObject<T>(string name);

		public static void RegisterObject(string name, object obj) {
			if(registered == null)
				registered = new Hashtable();
			if (name == null)
				throw new ArgumentNullException("name");
			// Hashtable.Add throws ArgumentException if the name is already registered.
			registered.Add(name, obj);
		}
	}

	public class LocalConnector : DistributedConnector {
		public override T GetObject<T>(string name) {
			if (!registered.Contains(name))
				throw new ArgumentOutOfRangeException();
			object obj = registered[name];
			// A name registered with null yields default(T) rather than an error.
			if (obj == null)
				return default(T);

			if(typeof(T).IsSubclassOf(obj.GetType()))
				throw new InvalidCastException("Registered object has another type");

			return (T)registered[name];
		}
	}

	public abstract class ExternalModule {
		public abstract void Init();
	}
}
