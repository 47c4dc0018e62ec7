// Stands in for the iOS framework's MonoTouch.ObjCRuntime and for the native side of every object:
// no Objective-C runtime runs here, so each handle's native side keeps, in order, the messages it was
// sent, for the host stand-in (the native SDK and head unit, which are not here) to read through
// Runtime.Received, and Runtime.SendFromNative is how that host calls a managed object by selector.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using MonoTouch.Foundation;

namespace MonoTouch.ObjCRuntime {
	public enum ArgumentSemantic {
		None = -1,
		Assign = 0,
		Retain = 2,
	}

	public class Selector {
		static readonly List<string> names = new List<string> { null };

		public static IntPtr GetHandle (string name)
		{
			var index = names.IndexOf (name);
			if (index < 0) {
				index = names.Count;
				names.Add (name);
			}
			return (IntPtr) index;
		}

		internal static string GetName (IntPtr handle)
		{
			return names [(int) handle];
		}
	}

	/// <summary>A message as the native side of an object received it: its selector and its native arguments.</summary>
	public record Message (string Selector, object [] Arguments);

	public static class Runtime {
		class Native {
			public NSObject Managed;
			public List<Message> Received = new List<Message> ();
		}

		static readonly Dictionary<IntPtr, Native> natives = new Dictionary<IntPtr, Native> ();
		static long lastHandle;

		internal static IntPtr Register (NSObject obj)
		{
			var handle = (IntPtr) (++lastHandle);
			natives [handle] = new Native { Managed = obj };
			return handle;
		}

		internal static IntPtr Wrap (IntPtr handle, NSObject obj)
		{
			(Find (handle) ?? (natives [handle] = new Native ())).Managed = obj;
			return handle;
		}

		internal static void Unregister (IntPtr handle)
		{
			natives.Remove (handle);
		}

		static Native Find (IntPtr handle)
		{
			return natives.TryGetValue (handle, out var native) ? native : null;
		}

		public static NSObject GetNSObject (IntPtr handle)
		{
			return Find (handle)?.Managed;
		}

		internal static void Send (IntPtr receiver, IntPtr selector, params object [] args)
		{
			var native = Find (receiver) ?? throw new ObjectDisposedException ("receiver");
			native.Received.Add (new Message (Selector.GetName (selector), args));
		}

		/// <summary>What the native side of the object behind the handle was sent so far, in order.</summary>
		public static Message [] Received (IntPtr handle)
		{
			return Find (handle)?.Received.ToArray () ?? new Message [0];
		}

		/// <summary>
		/// Sends a selector from the native side to the managed object behind the handle: it runs the
		/// method exported under that selector, or the override of it in the object's class. An object
		/// argument goes as its handle and an enum as its number, as the native side holds them.
		/// </summary>
		public static object SendFromNative (IntPtr receiver, string selector, params object [] args)
		{
			var obj = GetNSObject (receiver) ?? throw new ArgumentException ("No object has this handle.", nameof (receiver));
			for (var type = obj.GetType (); type != null; type = type.BaseType) {
				var method = type.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault (m => m.GetCustomAttribute<ExportAttribute> ()?.Selector == selector);
				if (method != null)
					return method.Invoke (obj, method.GetParameters ().Select ((p, i) => FromNative (args [i], p.ParameterType)).ToArray ());
			}
			throw new MissingMethodException (obj.GetType ().Name, selector);
		}

		static object FromNative (object arg, Type type)
		{
			if (typeof (NSObject).IsAssignableFrom (type))
				return GetNSObject ((IntPtr) arg);
			return type.IsEnum ? Enum.ToObject (type, arg) : arg;
		}
	}

	/// <summary>The typed message sends: each hands its selector and arguments to the receiver's native side.</summary>
	public static class Messaging {
		public static void void_objc_msgSend (IntPtr receiver, IntPtr selector)
		{
			Runtime.Send (receiver, selector);
		}

		public static void void_objc_msgSend_IntPtr (IntPtr receiver, IntPtr selector, IntPtr arg1)
		{
			Runtime.Send (receiver, selector, arg1);
		}

		public static void void_objc_msgSend_bool (IntPtr receiver, IntPtr selector, bool arg1)
		{
			Runtime.Send (receiver, selector, arg1);
		}

		public static void void_objc_msgSend_int (IntPtr receiver, IntPtr selector, int arg1)
		{
			Runtime.Send (receiver, selector, arg1);
		}

		public static void void_objc_msgSend_int_int (IntPtr receiver, IntPtr selector, int arg1, int arg2)
		{
			Runtime.Send (receiver, selector, arg1, arg2);
		}

		public static void void_objc_msgSend_float (IntPtr receiver, IntPtr selector, float arg1)
		{
			Runtime.Send (receiver, selector, arg1);
		}

		public static void void_objc_msgSend_Double (IntPtr receiver, IntPtr selector, double arg1)
		{
			Runtime.Send (receiver, selector, arg1);
		}

		public static void void_objc_msgSend_PointF_bool (IntPtr receiver, IntPtr selector, PointF arg1, bool arg2)
		{
			Runtime.Send (receiver, selector, arg1, arg2);
		}

		public static void void_objc_msgSend_PointF_IntPtr (IntPtr receiver, IntPtr selector, PointF arg1, IntPtr arg2)
		{
			Runtime.Send (receiver, selector, arg1, arg2);
		}
	}
}
