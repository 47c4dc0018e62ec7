// Stands in for the iOS framework's MonoTouch.Foundation: the members that the two parts, the example
// and the tests call, kept in memory. Each object's native side is the stand-in's runtime (ObjCRuntime.cs).
using System;
using System.Collections.Generic;
using System.Linq;
using MonoTouch.ObjCRuntime;

namespace MonoTouch.Foundation {
	public class NSObject : IDisposable {
		public NSObject ()
		{
			Handle = Runtime.Register (this);
		}

		/// <summary>Wraps the native object that native code made at this handle.</summary>
		public NSObject (IntPtr handle)
		{
			Handle = Runtime.Wrap (handle, this);
		}

		public IntPtr Handle { get; private set; }

		public void Dispose ()
		{
			Dispose (true);
			GC.SuppressFinalize (this);
		}

		protected virtual void Dispose (bool disposing)
		{
			Runtime.Unregister (Handle);
			Handle = IntPtr.Zero;
		}
	}

	public sealed class NSObjectFlag {
	}

	public class NSCoder : NSObject {
	}

	public class NSString : NSObject {
		readonly string value;

		public NSString (string str)
		{
			value = str;
		}

		public override string ToString ()
		{
			return value;
		}
	}

	public class NSArray : NSObject {
		NSObject [] items;

		public static NSArray FromStrings (params string [] items)
		{
			return new NSArray { items = items.Select (s => new NSString (s)).ToArray () };
		}

		public static string [] StringArrayFromHandle (IntPtr handle)
		{
			return ((NSArray) Runtime.GetNSObject (handle)).items.Select (s => s.ToString ()).ToArray ();
		}
	}

	public class NSSet : NSObject {
		readonly NSObject [] objects;

		public NSSet (params NSObject [] objs)
		{
			objects = objs;
		}

		public T [] ToArray<T> () where T : NSObject
		{
			return objects.OfType<T> ().ToArray ();
		}
	}

	public class NSData : NSObject {
		byte [] bytes;

		public static NSData FromArray (byte [] buffer)
		{
			return new NSData { bytes = (byte []) buffer.Clone () };
		}

		public byte [] ToArray ()
		{
			return (byte []) bytes.Clone ();
		}
	}

	public class NSUserDefaults : NSObject {
		readonly Dictionary<string, object> values = new Dictionary<string, object> ();

		public static NSUserDefaults StandardUserDefaults { get; } = new NSUserDefaults ();

		public void SetBool (bool value, string defaultName)
		{
			values [defaultName] = value;
		}

		public void SetInt (int value, string defaultName)
		{
			values [defaultName] = value;
		}

		public bool BoolForKey (string defaultName)
		{
			return values.TryGetValue (defaultName, out var value) && (bool) value;
		}

		public int IntForKey (string defaultName)
		{
			return values.TryGetValue (defaultName, out var value) ? (int) value : 0;
		}

		// Values are kept in memory only, so there is nothing to write out.
		public bool Synchronize ()
		{
			return true;
		}
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class RegisterAttribute : Attribute {
		/// <summary>
		/// The name and isWrapper arguments are ignored here, while Xamarin.iOS keeps them as the
		/// attribute's Name and IsWrapper.
		/// </summary>
		public RegisterAttribute (string name, bool isWrapper)
		{
		}
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ModelAttribute : Attribute {
	}

	[AttributeUsage (AttributeTargets.Method | AttributeTargets.Constructor)]
	public sealed class ExportAttribute : Attribute {
		/// <summary>
		/// The semantic argument is ignored here, while Xamarin.iOS keeps it as the attribute's
		/// ArgumentSemantic.
		/// </summary>
		public ExportAttribute (string selector, ArgumentSemantic semantic = ArgumentSemantic.None)
		{
			Selector = selector;
		}

		public string Selector { get; }
	}
}
