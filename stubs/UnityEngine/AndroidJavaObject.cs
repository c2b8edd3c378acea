// Stands in for the Unity engine's bridge to Android Java: a Java object or class. There is no
// Java here: the Java classes the game names are plain C# stand-ins under stubs/JavaPlugins
// (Java class "plugin.Config" is JavaPlugins.plugin.Config), whose static methods carry the Java
// method names. A class or method without a stand-in fails as Java would.
using System;
using System.Reflection;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		private const string STAND_IN_NAMESPACE = "JavaPlugins.";

		private readonly string className_;
		private readonly Type class_;

		internal AndroidJavaObject(string className)
		{
			className_ = className;
			class_ = typeof(AndroidJavaObject).Assembly.GetType(STAND_IN_NAMESPACE + className);
			if (class_ == null)
			{
				throw new Exception("java.lang.ClassNotFoundException: " + className);
			}
		}

		public void CallStatic(string methodName, params object[] args)
		{
			Invoke(methodName, args);
		}

		public ReturnType CallStatic<ReturnType>(string methodName, params object[] args)
		{
			return (ReturnType)Invoke(methodName, args);
		}

		private object Invoke(string methodName, object[] args)
		{
			foreach (MethodInfo method in class_.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
			{
				if (method.Name == methodName && method.GetParameters().Length == args.Length)
				{
					return method.Invoke(null, args);
				}
			}
			throw new Exception("java.lang.NoSuchMethodError: " + className_ + "." + methodName);
		}
	}
}
