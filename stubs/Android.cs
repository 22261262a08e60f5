// Stand-in for UnityEngine's AndroidJavaObject / AndroidJavaClass (the Java bridge), with the app's own
// Java plug-in com.example.mylibrary.UnityBinder written in C# (AppPlugin.UnityBinder).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		readonly string className;

		public AndroidJavaObject(string className, params object[] args) { this.className = className; }

		public void CallStatic(string methodName, params object[] args) { Call(methodName, args); }

		public T CallStatic<T>(string methodName, params object[] args) { return (T)Call(methodName, args); }

		public T GetStatic<T>(string fieldName)
		{
			if (className == "com.unity3d.player.UnityPlayer" && fieldName == "currentActivity")
				return (T)(object)new AndroidJavaObject("android.app.Activity");
			throw new Exception("AndroidJavaException: no static field " + fieldName + " in " + className);
		}

		object Call(string methodName, object[] args)
		{
			if (className != "com.example.mylibrary.UnityBinder")
				throw new Exception("AndroidJavaException: no static method " + methodName + " in " + className);
			return AppPlugin.UnityBinder.Call(methodName, args);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}

namespace AppPlugin
{
	// The app's Java plug-in: version look-ups and billing. Billing never completes by itself.
	public static class UnityBinder
	{
		static string storeVersion;
		static readonly List<int> pending = new List<int>();

		// Settings (the example sets them): the installed app's version and the store's newest one.
		public static string AppVersion = "1.0.0";
		public static string StoreVersion { get { return storeVersion ?? AppVersion; } set { storeVersion = value; } }

		// Purchases asked for in this start and not paid (read by tests).
		public static IReadOnlyList<int> Pending { get { return pending; } }

		internal static object Call(string methodName, object[] args)
		{
			int product;
			if (methodName == "InitPlugin") { pending.Clear(); return null; }
			if (methodName == "getAppVersion") return AppVersion;
			if (methodName == "getMarketVersionFast") return StoreVersion;
			if (methodName.StartsWith("Payment") && int.TryParse(methodName.Substring(7), out product) && product >= 1 && product <= 9)
			{
				// The store answers unpaid: nothing is granted, the purchase waits.
				if (!pending.Contains(product)) pending.Add(product);
				Console.WriteLine("Billing: purchase In0" + product + " refused, not paid (pending)");
				return null;
			}
			throw new Exception("AndroidJavaException: no static method " + methodName + " in com.example.mylibrary.UnityBinder");
		}

		// Only for a test's own call: approves a pending purchase; the plug-in then tells Unity, as the
		// Java side's UnitySendMessage("PluginManager", "PaymentComplite", "In0N") would.
		public static bool ApprovePendingForTest(int product)
		{
			if (!pending.Remove(product)) return false;
			Console.WriteLine("Billing: purchase In0" + product + " paid");
			UnityEngine.GameObject.Find("PluginManager").SendMessage("PaymentComplite", "In0" + product);
			return true;
		}
	}
}
