// A stand-in for Unity's Android bridge. The ad, billing and share services behind it are stand-ins
// too: each call is printed and recorded with its arguments, and nothing answers, so a payment never
// succeeds by itself.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		public static List<string> calls = new List<string>();
		private string className;

		public AndroidJavaObject(string className) { this.className = className; }

		public void Call(string methodName, params object[] args)
		{
			string call = methodName + "(" + string.Join(", ", args) + ")";
			calls.Add(call);
			Console.WriteLine("android: " + className + "." + call);
		}

		public T GetStatic<T>(string fieldName)
		{
			return (T) (object) new AndroidJavaObject(className + "." + fieldName);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}
