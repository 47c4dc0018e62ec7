/*
 * Lets managed code drive the native PPioneerManager object by sending Objective-C messages to its
 * Handle. Configuration properties have setters only, and the methods forward lifecycle
 * notifications, outgoing data, audio/video state changes, phone-call and voice-recognition
 * requests. Before each send, managed values are converted: objects become handles, enums become
 * ints, and strings become NSString or NSArray instances. The object assigned to Delegate is the
 * one whose PPioneerManagerDelegate selectors the native side can call back.
 */
using System;
using MonoTouch.CoreFoundation;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using MonoTouch.UIKit;

namespace Pioneer
{	  
	/// <summary>
	/// Every member here binds a native selector: its body sends that selector, with its arguments,
	/// to the native object.
	/// </summary>
	[Register("PPioneerManager", true)]
	public class PPioneerManager : NSObject
	{
		/// <summary>
		/// A null value is sent as IntPtr.Zero instead of reading Handle from it, so assigning null
		/// does not throw.
		/// </summary>
		public virtual PPioneerManagerDelegate Delegate{
			[Export ("setDelegate:", ArgumentSemantic.Assign)]
			set {
				MonoTouch.ObjCRuntime.Messaging.void_objc_msgSend_IntPtr (Handle, Selector.GetHandle ("setDelegate:"), value == null ? IntPtr.Zero : value.Handle);
			}
		}
		
		/// <summary>
		/// Uses the same null handling as Delegate and otherwise passes the window's handle.
		/// </summary>
		public virtual UIWindow SubWindow{
			[Export ("setSubWindow:", ArgumentSemantic.Assign)]
			set {
				MonoTouch.ObjCRuntime.Messaging.void_objc_msgSend_IntPtr (Handle, Selector.GetHandle ("setSubWindow:"), value == null ? IntPtr.Zero : value.Handle);
			}
		}
		
		/// <summary>
		/// Each boolean flag below sends one bool and has no getter, so its current value cannot be
		/// read back from managed code.
		/// </summary>
		public virtual bool EnableSimulatorTouch{
			[Export ("setEnableSimulatorTouch:")]
			set {
				MonoTouch.ObjCRuntime.Messaging.void_objc_msgSend_bool (Handle, Selector.GetHandle ("setEnableSimulatorTouch:"), value);
			}
		}
		
		public virtual bool EnableSubwindowOniPhone{
			[Export ("setEnableSubwindowOniPhone:")]
			set {
				MonoTouch.ObjCRuntime.Messaging.void_objc_msgSend_bool (Handle, Selector.GetHandle ("setEnableSubwindowOniPhone:"), value);
			}
		}
		
		public virtual bool ForceParkingWall{
			[Export ("setForceParkingWall:")]
			set {
				MonoTouch.ObjCRuntime.Messaging.void_objc_msgSend_bool (Handle, Selector.GetHandle ("setForceParkingWall:"), value);
			}
		}
		
		public virtual bool IsBackgroundModeEnabled{
			[Export ("setIsBackgroundModeEnabled:")]
			set {
				MonoTouch.ObjCRuntime.Messaging.void_objc_msgSend_bool (Handle, Selector.GetHandle ("setIsBackgroundModeEnabled:"), value);
			}
		}
		
		/// <summary>
		/// The enum is cast to int, so AmbientSound, for example, goes out as 2.
		/// </summary>
		public virtual PApplicationType ApplicationType{
			[Export ("setPApplicationType:")]
			set {
				MonoTouch.ObjCRuntime.Messaging.void_objc_msgSend_int (Handle, Selector.GetHandle ("setPApplicationType:"), (int) value);
			}
		}      
		
		/// <summary>
		/// Each set builds a new NSArray from the managed strings and passes its handle.
		/// </summary>
		public virtual string[] ConnectableProtocolNames{
			[Export ("setConnectableProtocolNames:", ArgumentSemantic.Retain)]
			set {
				MonoTouch.ObjCRuntime.Messaging.void_objc_msgSend_IntPtr (Handle, Selector.GetHandle ("setConnectableProtocolNames:"), NSArray.FromStrings (value).Handle);
			}
		} 
		
		/// <summary>
		/// Sends a selector that takes no arguments and returns nothing; the six application
		/// methods below follow the same pattern.
		/// </summary>
		[Export ("requestAccessoryToHomeScreen")]
		public virtual void RequestAccessoryToHomeScreen ()
		{
			MonoTouch.ObjCRuntime.Messaging.void_objc_msgSend (Handle, Selector.GetHandle ("requestAccessoryToHomeScreen"));
		}
		
		[Export ("applicationDidFinishLaunching")]
		public virtual void ApplicationDidFinishLaunching ()
		{
			MonoTouch.ObjCRuntime.Messaging.void_objc_msgSend (Handle, Selector.GetHandle ("applicationDidFinishLaunching"));
		}
		
		[Export ("applicationWillResignActive")]
		public virtual void ApplicationWillResignActive ()
		{
			MonoTouch.ObjCRuntime.Messaging.void_objc_msgSend (Handle, Selector.GetHandle ("applicationWillResignActive"));
		}
		
		[Export ("applicationDidEnterBackground")]
		public virtual void ApplicationDidEnterBackground ()
		{
			MonoTouch.ObjCRuntime.Messaging.void_objc_msgSend (Handle, Selector.GetHandle ("applicationDidEnterBackground"));
		}
		
		[Export ("applicationWillEnterForeground")]
		public virtual void ApplicationWillEnterForeground ()
		{
			MonoTouch.ObjCRuntime.Messaging.void_objc_msgSend (Handle, Selector.GetHandle ("applicationWillEnterForeground"));
		}
		
		[Export ("applicationDidBecomeActive")]
		public virtual void ApplicationDidBecomeActive ()
		{
			MonoTouch.ObjCRuntime.Messaging.void_objc_msgSend (Handle, Selector.GetHandle ("applicationDidBecomeActive"));
		}
		
		[Export ("applicationWillTerminate")]
		public virtual void ApplicationWillTerminate ()
		{
			MonoTouch.ObjCRuntime.Messaging.void_objc_msgSend (Handle, Selector.GetHandle ("applicationWillTerminate"));
		}
		
		/// <summary>
		/// Reads Handle from the argument directly, so a null argument throws
		/// NullReferenceException before anything is sent.
		/// </summary>
		[Export ("psendData:")]
		public virtual void PsendData (NSData data)
		{
			MonoTouch.ObjCRuntime.Messaging.void_objc_msgSend_IntPtr (Handle, Selector.GetHandle ("psendData:"), data.Handle);
		}
		
		/// <summary>
		/// Both enums go out as ints: requesting Video with Enable sends 1 and 1, and Invalid would
		/// send 255.
		/// </summary>
		[Export ("prequestAVstateChange:withStatus:")]
		public virtual void PrequestAVstateChange (PAVType type, PAVStatus status)
		{
			MonoTouch.ObjCRuntime.Messaging.void_objc_msgSend_int_int (Handle, Selector.GetHandle ("prequestAVstateChange:withStatus:"), (int) type, (int) status);
		}
		
		/// <summary>
		/// Wraps the managed string in a new NSString on every call and sends that object's handle.
		/// </summary>
		[Export ("pphoneCallRequest:")]
		public virtual void PphoneCallRequest (string phonenumber)
		{
			MonoTouch.ObjCRuntime.Messaging.void_objc_msgSend_IntPtr (Handle, Selector.GetHandle ("pphoneCallRequest:"), new NSString (phonenumber).Handle);
		}
		
		/// <summary>
		/// Start is sent as 1 and End as 0.
		/// </summary>
		[Export ("pvoiceRecognitionRequest:")]
		public virtual void PvoiceRecognitionRequest (PVRRequestStatus status)
		{
			MonoTouch.ObjCRuntime.Messaging.void_objc_msgSend_int (Handle, Selector.GetHandle ("pvoiceRecognitionRequest:"), (int) status);
		}
		
		/// <summary>
		/// Adds no cleanup of its own beyond the base NSObject disposal.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			base.Dispose (disposing);
		}
	}
}
