using System;
using MonoTouch.CoreFoundation;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using MonoTouch.UIKit;

namespace Pioneer
{	  
	/// <summary>
	/// Every member here only binds a native selector; the C# bodies are empty, so calls do nothing
	/// unless the native class supplies the behaviour.
	/// </summary>
	[Register("PPioneerManager", true)]
	public class PPioneerManager : NSObject
	{
		/// <summary>
		/// Assign semantics: the native side does not retain the delegate, so the managed caller
		/// must keep a reference alive.
		/// </summary>
		public virtual PPioneerManagerDelegate Delegate{
			[Export ("setDelegate:", ArgumentSemantic.Assign)]
			set {}
		}
		
		/// <summary>
		/// Also Assign, so the window must be held elsewhere for as long as it is set.
		/// </summary>
		public virtual UIWindow SubWindow{
			[Export ("setSubWindow:", ArgumentSemantic.Assign)]
			set {}
		}
		
		public virtual bool EnableSimulatorTouch{
			[Export ("setEnableSimulatorTouch:")]
			set{}
		}
		
		public virtual bool EnableSubwindowOniPhone{
			[Export ("setEnableSubwindowOniPhone:")]
			set{}
		}
		
		public virtual bool ForceParkingWall{
			[Export ("setForceParkingWall:")]
			set{}
		}
		
		public virtual bool IsBackgroundModeEnabled{
			[Export ("setIsBackgroundModeEnabled:")]
			set{}
		}
		
		/// <summary>
		/// The native selector is setPApplicationType:, not setApplicationType:.
		/// </summary>
		public virtual PApplicationType ApplicationType{
			[Export ("setPApplicationType:")]
			set {}
		}      
		
		/// <summary>
		/// Retain semantics, unlike the Assign properties above.
		/// </summary>
		public virtual string[] ConnectableProtocolNames{
			[Export ("setConnectableProtocolNames:", ArgumentSemantic.Retain)]
			set {}
		} 
		
		[Export ("requestAccessoryToHomeScreen")]
		public virtual void RequestAccessoryToHomeScreen ()
		{
		}
		
		/// <summary>
		/// These forward the app's lifecycle events and are expected to be called from the matching
		/// UIApplicationDelegate methods.
		/// </summary>
		[Export ("applicationDidFinishLaunching")]
		public virtual void ApplicationDidFinishLaunching ()
		{
		}
		
		[Export ("applicationWillResignActive")]
		public virtual void ApplicationWillResignActive ()
		{
		}
		
		[Export ("applicationDidEnterBackground")]
		public virtual void ApplicationDidEnterBackground ()
		{
		}
		
		[Export ("applicationWillEnterForeground")]
		public virtual void ApplicationWillEnterForeground ()
		{
		}
		
		[Export ("applicationDidBecomeActive")]
		public virtual void ApplicationDidBecomeActive ()
		{
		}
		
		[Export ("applicationWillTerminate")]
		public virtual void ApplicationWillTerminate ()
		{
		}
		
		[Export ("psendData:")]
		public virtual void PsendData (NSData data)
		{
		}
		
		[Export ("prequestAVstateChange:withStatus:")]
		public virtual void PrequestAVstateChange (PAVType type, PAVStatus status)
		{
		}
		
		[Export ("pphoneCallRequest:")]
		public virtual void PphoneCallRequest (string phonenumber)
		{
		}
		
		[Export ("pvoiceRecognitionRequest:")]
		public virtual void PvoiceRecognitionRequest (PVRRequestStatus status)
		{
		}
		
		/// <summary>
		/// Only defers to the base; no extra native state is released here.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			base.Dispose (disposing);
		}
	}
}
