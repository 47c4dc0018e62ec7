/*
 * Checks the Pioneer bindings against the in-memory runtime. Manager setters, lifecycle calls and
 * requests must reach the native side as selectors with native arguments, in call order. Selectors
 * sent from the native side must reach overrides on a delegate, a controller and a recognizer,
 * with handles turned back into objects. Recognizer and touch setters must send their selectors,
 * and wrappers made from native handles must be found again by those handles. Sent and Shown turn
 * each received message into one line for comparison with the expected strings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using MonoTouch.UIKit;
using Pioneer;
using Xunit;

public class PioneerTests {
	/// <summary>
	/// Records each delegate call as a string, in order, so one assertion checks both which
	/// callbacks ran and their order.
	/// </summary>
	class AppDelegate : PPioneerManagerDelegate {
		public List<string> Calls = new List<string> ();
		public override void ConnectionSucceeded () => Calls.Add ("succeeded");
		public override void ConnectionFailed () => Calls.Add ("failed");
		public override void ConnectionDone () => Calls.Add ("done");
		public override void PhomekeyDidPressed () => Calls.Add ("home");
		public override void ReceivedData (NSData data) => Calls.Add ("data " + string.Join (",", data.ToArray ()));
		public override void VoiceReconitionWithResult (PVRRequestStatus status, PVRReplyStatus result) => Calls.Add ($"voice {status} {result}");
	}

	/// <summary>
	/// Overrides only the touch method the test needs, to capture the set that the native selector
	/// delivers.
	/// </summary>
	class CarScreen : PUIViewController {
		public NSSet Began;
		public override void PtouchesBegan (NSSet touches, UIEvent evt) => Began = touches;
	}

	/// <summary>
	/// PtouchesMovedt is what ptouchesMoved:withEvent: reaches, as the test further down shows.
	/// </summary>
	class Pan : PUIPanGestureRecognizer {
		public NSSet Moved;
		public override void PtouchesMovedt (NSSet touches, UIEvent e) => Moved = touches;
	}

	// What the native side of obj received, a message a line: an object handed on by its handle is
	// shown as the object (an NSArray as its strings, NSData as its bytes).
	static string [] Sent (NSObject obj) => Runtime.Received (obj.Handle)
		.Select (m => string.Join (" ", m.Arguments.Select (Shown).Prepend (m.Selector))).ToArray ();

	/// <summary>
	/// Values other than IntPtr print through ToString, so true prints as "True" and a PointF as
	/// "{X=3, Y=4}". A handle prints as its object: an NSArray's strings joined by "|", NSData's
	/// bytes joined by ",", or otherwise the object's ToString, which for these classes gives the
	/// type name.
	/// </summary>
	static string Shown (object arg) => !(arg is IntPtr handle) ? arg.ToString () : Runtime.GetNSObject (handle) switch {
		NSArray => string.Join ("|", NSArray.StringArrayFromHandle (handle)),
		NSData data => string.Join (",", data.ToArray ()),
		var obj => obj.ToString (),
	};

	[Fact]
	public void ManagerSendsSettingsLifecycleAndRequestsToNativeSide ()
	{
		var manager = new PPioneerManager ();
		// An empty frame is enough here, because the window prints as its type name
		// "MonoTouch.UIKit.UIWindow".
		manager.SubWindow = new UIWindow (RectangleF.Empty);
		manager.EnableSimulatorTouch = true;
		manager.EnableSubwindowOniPhone = false;
		manager.ForceParkingWall = true;
		manager.IsBackgroundModeEnabled = false;
		manager.ApplicationType = PApplicationType.AmbientSound;
		manager.ConnectableProtocolNames = new [] { "com.example.a", "com.example.b" };
		manager.ApplicationDidFinishLaunching ();
		manager.ApplicationWillResignActive ();
		manager.ApplicationDidEnterBackground ();
		manager.ApplicationWillEnterForeground ();
		manager.ApplicationDidBecomeActive ();
		manager.ApplicationWillTerminate ();
		manager.RequestAccessoryToHomeScreen ();
		manager.PsendData (NSData.FromArray (new byte [] { 1, 2, 3 }));
		manager.PrequestAVstateChange (PAVType.Video, PAVStatus.Invalid);
		manager.PphoneCallRequest ("5551234");
		manager.PvoiceRecognitionRequest (PVRRequestStatus.Start);

		// The enums arrive as numbers: AmbientSound as 2, Video and Invalid as 1 and 255, and
		// Start as 1. The setters appear in the order they were assigned, ahead of the lifecycle
		// calls.
		Assert.Equal (new [] {
			"setSubWindow: MonoTouch.UIKit.UIWindow",
			"setEnableSimulatorTouch: True",
			"setEnableSubwindowOniPhone: False",
			"setForceParkingWall: True",
			"setIsBackgroundModeEnabled: False",
			"setPApplicationType: 2",
			"setConnectableProtocolNames: com.example.a|com.example.b",
			"applicationDidFinishLaunching",
			"applicationWillResignActive",
			"applicationDidEnterBackground",
			"applicationWillEnterForeground",
			"applicationDidBecomeActive",
			"applicationWillTerminate",
			"requestAccessoryToHomeScreen",
			"psendData: 1,2,3",
			"prequestAVstateChange:withStatus: 1 255",
			"pphoneCallRequest: 5551234",
			"pvoiceRecognitionRequest: 1",
		}, Sent (manager));
	}

	[Fact]
	public void NativeSideCallsBackTheDelegateTheAppSet ()
	{
		var manager = new PPioneerManager ();
		var appDelegate = new AppDelegate ();
		manager.Delegate = appDelegate;
		// The handle passed with setDelegate: is the one the native side calls back. Single also
		// requires that the setter sent exactly one such message.
		var set = (IntPtr) Runtime.Received (manager.Handle).Single (m => m.Selector == "setDelegate:").Arguments [0];

		Runtime.SendFromNative (set, "pconnectionDidSuccess");
		Runtime.SendFromNative (set, "pconnectionDidFailed");
		Runtime.SendFromNative (set, "pdisConnectionDidDone");
		Runtime.SendFromNative (set, "phomekeyDidPressed");
		// The data goes as its handle; FromNative looks the NSData up again, so the override sees
		// bytes 7 and 8.
		Runtime.SendFromNative (set, "preceivedData:", NSData.FromArray (new byte [] { 7, 8 }).Handle);
		// The plain ints 0 and 1 become the parameters' enum values through Enum.ToObject, which
		// prints as "End Sucess".
		Runtime.SendFromNative (set, "pvoiceRecognitionReply:withResult:", 0, 1);
		Assert.Equal (new [] { "succeeded", "failed", "done", "home", "data 7,8", "voice End Sucess" }, appDelegate.Calls);
	}

	[Fact]
	public void CarScreenTouchReachesControllerAndRecognizerOverrides ()
	{
		var touch = new PTouch ();
		var touches = new NSSet (touch);
		var screen = new CarScreen ();
		var pan = new Pan ();
		// The touches and the event go as handles. The controller receives the same NSSet object,
		// whose ToArray<PTouch> gives back the original touch.
		Runtime.SendFromNative (screen.Handle, "ptouchesBegan:withEvent:", touches.Handle, new UIEvent ().Handle);
		// Handles are counted from 1, so IntPtr.Zero maps to no object and the event argument
		// arrives as null.
		Runtime.SendFromNative (pan.Handle, "ptouchesMoved:withEvent:", touches.Handle, IntPtr.Zero);
		Assert.Same (touch, screen.Began.ToArray<PTouch> ().Single ());
		Assert.Same (touches, pan.Moved);
	}

	[Fact]
	public void RecognizerAndTouchSettersReachNativeSide ()
	{
		// Each initializer assignment runs a setter that sends one message, so the expected lines
		// follow the assignment order.
		var press = new PUILongPressGestureRecognizer { MinimumPressDuration = 0.5, AllowableMovement = 10 };
		var pinch = new PUIPinchGestureRecognizer { ScaleThreshold = 1.5f };
		var tap = new PUITapGestureRecognizer { NumberOfTapsRequired = 2, NumberOfTouchesRequired = 1 };
		var pan = new PUIPanGestureRecognizer ();
		pan.SetTranslationinView (new PointF (3, 4), new UIView ());
		var touch = new PTouch { Timestamp = 1.25, Phase = PTouchPhase.Ended, PathIndex = 1, PathIdentity = 7 };
		touch.SetLocationInWindow (new PointF (5, 6), true);

		Assert.Equal (new [] { "setMinimumPressDuration: 0.5", "setAllowableMovement: 10" }, Sent (press));
		Assert.Equal (new [] { "setScaleThreshold: 1.5" }, Sent (pinch));
		Assert.Equal (new [] { "setNumberOfTapsRequired: 2", "setNumberOfTouchesRequired: 1" }, Sent (tap));
		Assert.Equal (new [] { "setTranslation:inView: {X=3, Y=4} MonoTouch.UIKit.UIView" }, Sent (pan));
		// PTouchPhase.Ended arrives as 3.
		Assert.Equal (new [] { "setTimestamp: 1.25", "setPhase: 3", "setPathIndex: 1", "setPathIdentity: 7",
			"setLocationInWindow:resetPrevious: {X=5, Y=6} True" }, Sent (touch));

		// Recognizers that native code made, from a nib for one, wrapped by their handles.
		var made = (IntPtr) 0x600000a10000;
		// Constructing from a handle records the wrapper under that handle via Runtime.Wrap, so
		// looking up made + i returns these same four wrappers in order.
		var wrappers = new PUIGestureRecognizer [] { new PUILongPressGestureRecognizer (made), new PUIPanGestureRecognizer (made + 1),
			new PUIPinchGestureRecognizer (made + 2), new PUITapGestureRecognizer (made + 3) };
		Assert.Equal (wrappers, Enumerable.Range (0, 4).Select (i => (PUIGestureRecognizer) Runtime.GetNSObject (made + i)));
	}
}
