/*
 * Binds native touch and gesture-recognizer classes so that touches and recognizer settings can be
 * set from managed code. PTouch has write-only setters for one touch's timestamp, phase, path
 * index and identity, plus two setters that send a point together with other values in a single
 * message. PUIGestureRecognizer exports empty p-prefixed touch callbacks. Its long-press, pan,
 * pinch and tap subclasses each add constructors and setters for their own settings. PTouchPhase
 * values reach native code as ints, and PPSimulatedTouch is a plain struct with a fixed field
 * layout.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using MonoTouch.CoreFoundation;
using MonoTouch.Foundation;
using MonoTouch.UIKit;
using MonoTouch.ObjCRuntime;

namespace Pioneer
{
	/// <summary>
	/// Values run from 0 to 4 in declaration order, and Phase casts them to int, so Ended is sent
	/// as 3.
	/// </summary>
	public enum PTouchPhase
	{		
		Began = 0,		// whenever a finger touches the surface.
		Moved,			// whenever a finger moves on the surface.
		Stationary,		// whenever a finger is touching the surface but hasn't moved since the previous event.
		Ended,			// whenever a finger leaves the surface.
		Cancelled,		// whenever a touch doesn't end but we need to stop tracking (e.g. putting device to face)
	}
	
	/// <summary>
	/// Sequential layout keeps the fields in their declared order for interop; a C# long is 64
	/// bits, so phase takes eight bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct PPSimulatedTouch
	{
		public long phase;
		public float a, b;
		public double TimeStamp;
		public UInt16 p;
	}
	
	[Register("PTouch",true)]
	public class PTouch : NSObject
	{
		/// <summary>
		/// Every property on this class has only a setter, so none of the values sent can be read
		/// back.
		/// </summary>
		public virtual double Timestamp{
			[Export ("setTimestamp:")]
			set {
				MonoTouch.ObjCRuntime.Messaging.void_objc_msgSend_Double (Handle, Selector.GetHandle ("setTimestamp:"), value);
			}
		}
		
		public virtual PTouchPhase Phase{
			[Export ("setPhase:")]
			set {
				MonoTouch.ObjCRuntime.Messaging.void_objc_msgSend_int (Handle, Selector.GetHandle ("setPhase:"), (int) value);
			}
		}
		
		public virtual int PathIndex{
			[Export ("setPathIndex:")]
			set {
				MonoTouch.ObjCRuntime.Messaging.void_objc_msgSend_int (Handle, Selector.GetHandle ("setPathIndex:"), value);
			}
		}
		
		public virtual int PathIdentity{
			[Export ("setPathIdentity:")]
			set {
				MonoTouch.ObjCRuntime.Messaging.void_objc_msgSend_int (Handle, Selector.GetHandle ("setPathIdentity:"), value);
			}
		}
		
		[Export("setTapCount:newTime:newPathIdentity:")]
		public virtual void SetTapCount(PointF location, double newTimestamp, int newPathIdentity)
		{
			// The unqualified name Messaging resolves to Pioneer.Messaging, because types in the
			// enclosing namespace take precedence over the one imported from
			// MonoTouch.ObjCRuntime; this call therefore goes through the custom PointF, double,
			// int binding.
			Messaging.void_objc_msgSend_PointF_Double_int (Handle, Selector.GetHandle ("setTapCount:newTime:newPathIdentity:"), location, newTimestamp, newPathIdentity);
		}
		
		/// <summary>
		/// Sends the location and the reset flag together in one message through MonoTouch's
		/// PointF-bool binding.
		/// </summary>
		[Export("setLocationInWindow:resetPrevious:")]
		public virtual void SetLocationInWindow(PointF location, bool reset)
		{
			MonoTouch.ObjCRuntime.Messaging.void_objc_msgSend_PointF_bool (Handle, Selector.GetHandle ("setLocationInWindow:resetPrevious:"), location, reset);
		}		
		
		protected override void Dispose (bool disposing)
		{
			base.Dispose (disposing);
		}
	}
	
	/// <summary>
	/// Base class for the recognizers below; the p-prefixed touch methods are empty virtuals for
	/// subclasses to override, and the began variant takes an NSObject where the others take a
	/// UIEvent.
	/// </summary>
	[Register("PUIGestureRecognizer",true)]
	public class PUIGestureRecognizer: UIGestureRecognizer
	{
		[Export("ptouchesBegan:withEvent:")]
		public virtual void PtouchesBegan(NSSet touches, NSObject e)
		{
		}
		
		[Export("ptouchesMoved:withEvent:")]
		public virtual void PtouchesMovedt(NSSet touches, UIEvent e)
		{
		}
		
		[Export("ptouchesEnded:withEvent:")]
		public virtual void PtouchesEnded(NSSet touches, UIEvent e)
		{
		}
		
		[Export("ptouchesCancelled:withEvent:")]
		public virtual void PtouchesCancelled(NSSet touches, UIEvent e)
		{
		}
		
		[Export("resetGesture")]
		public virtual void ResetGesture()
		{
		}

		/// <summary>
		/// The subclasses' NSCoder and NSObjectFlag constructors do not chain explicitly, so they
		/// run this one.
		/// </summary>
		public PUIGestureRecognizer ()
		{
		}

		/// <summary>
		/// Wraps an existing native instance by its handle; this is the constructor the runtime
		/// uses when it hands a native object to managed code.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public PUIGestureRecognizer (IntPtr handle) : base (handle)
		{
		}
	}
	
	[Register("PUILongPressGestureRecognizer", true)]
	public class PUILongPressGestureRecognizer: PUIGestureRecognizer
	{
		/// <summary>
		/// Export("init") registers this constructor for the native init selector; the pan, pinch
		/// and tap subclasses repeat the same four constructors.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[Export("init")]
		public PUILongPressGestureRecognizer()
		{
			
		}
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[Export("initWithCoder:")]
		public PUILongPressGestureRecognizer(NSCoder coder)
		{
			
		}
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public PUILongPressGestureRecognizer (NSObjectFlag t)
		{
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public PUILongPressGestureRecognizer (IntPtr handle) : base (handle)
		{
		}

		public virtual double MinimumPressDuration{
			[Export("setMinimumPressDuration:")]
			set{
				MonoTouch.ObjCRuntime.Messaging.void_objc_msgSend_Double (Handle, Selector.GetHandle ("setMinimumPressDuration:"), value);
			}
		}
		
		/// <summary>
		/// Sent through the float binding, unlike MinimumPressDuration, which goes out as a double.
		/// </summary>
		public virtual float AllowableMovement{
			[Export("setAllowableMovement:")]
			set{
				MonoTouch.ObjCRuntime.Messaging.void_objc_msgSend_float (Handle, Selector.GetHandle ("setAllowableMovement:"), value);
			}
		}
	} 
	
	[Register("PUIPanGestureRecognizer",true)]
	public class PUIPanGestureRecognizer : PUIGestureRecognizer
	{
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[Export("init")]
		public PUIPanGestureRecognizer()
		{
			
		}
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[Export("initWithCoder:")]
		public PUIPanGestureRecognizer(NSCoder coder)
		{
			
		}
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public PUIPanGestureRecognizer (NSObjectFlag t)
		{
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public PUIPanGestureRecognizer (IntPtr handle) : base (handle)
		{
		}
		
		/// <summary>
		/// A null view is sent as IntPtr.Zero, and the translation point is passed by value
		/// alongside it.
		/// </summary>
		[Export("setTranslation:inView:")]
		public virtual void SetTranslationinView(PointF translation, UIView view)
		{
			MonoTouch.ObjCRuntime.Messaging.void_objc_msgSend_PointF_IntPtr (Handle, Selector.GetHandle ("setTranslation:inView:"), translation, view == null ? IntPtr.Zero : view.Handle);
		}

		/// <summary>
		/// An empty virtual hook exported under this selector; override it to act when the selector
		/// arrives.
		/// </summary>
		[Export("TimerScrollingInStateEnded:")]
		public virtual void TimerScrollingInStateEnded(UIScrollView scrollView)
		{
		}
	}
		
	[Register("PUIPinchGestureRecognizer", true)]
	public class PUIPinchGestureRecognizer: PUIGestureRecognizer
	{
		[Export("init")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public PUIPinchGestureRecognizer()
		{
			
		}
		[Export("initWithCoder:")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public PUIPinchGestureRecognizer(NSCoder coder)
		{
			
		}
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public PUIPinchGestureRecognizer (NSObjectFlag t)
		{
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public PUIPinchGestureRecognizer (IntPtr handle) : base (handle)
		{
		}
		
		public virtual float ScaleThreshold{
			[Export("setScaleThreshold:")]
			set{
				MonoTouch.ObjCRuntime.Messaging.void_objc_msgSend_float (Handle, Selector.GetHandle ("setScaleThreshold:"), value);
			}
		}
	}
	
	[Register("PUITapGestureRecognizer", true)]
	public class PUITapGestureRecognizer: PUIGestureRecognizer
	{
		[Export("init")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public PUITapGestureRecognizer()
		{
			
		}
		[Export("initWithCoder:")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public PUITapGestureRecognizer(NSCoder coder)
		{
			
		}
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public PUITapGestureRecognizer (NSObjectFlag t)
		{
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public PUITapGestureRecognizer (IntPtr handle) : base (handle)
		{
		}
		
		/// <summary>
		/// Both tap requirements are sent as plain ints, with no range check on the managed side.
		/// </summary>
		public virtual int NumberOfTapsRequired{
			[Export("setNumberOfTapsRequired:")]
			set{
				MonoTouch.ObjCRuntime.Messaging.void_objc_msgSend_int (Handle, Selector.GetHandle ("setNumberOfTapsRequired:"), value);
			}
		}
		
		public virtual int NumberOfTouchesRequired{
			[Export("setNumberOfTouchesRequired:")]
			set{
				MonoTouch.ObjCRuntime.Messaging.void_objc_msgSend_int (Handle, Selector.GetHandle ("setNumberOfTouchesRequired:"), value);
			}
		}
	}
}
