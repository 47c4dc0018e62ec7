/*
 * Shows a tips screen over a 320 by 480 window, with a three-tip provider and custom texts, then
 * taps its buttons one by one and prints the screen and stored defaults after each tap. It then
 * sets up a PPioneerManager with a delegate, an app type and protocol names, and sends a launch
 * and some data. It prints each message the manager's native side received, in order. Finally it
 * plays the native side, calling the delegate handed over with setDelegate: by selector, which
 * runs the CarDelegate overrides.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using MonoTouch.UIKit;
using Pioneer;
using Xamarin.Controls;

// What an app does with the two libraries, on the stand-in of the iOS framework.
class Tips : ITipsProvider {
	static readonly string [] tips = {
		"Swipe left on a message to archive it.",
		"Hold the send button to schedule a message.",
		"Shake the phone to undo.",
	};

	public int TipsCount => tips.Length;
	public string GetTip (int index) => tips [index];
}

class Settings : ITipsSettings {
	public string TitleText => "Did you know?";
	public string QuitButtonText => "Got it";
	public string ShowAtStartupText => "Show these at startup";
}

class CarDelegate : PPioneerManagerDelegate {
	public override void ConnectionSucceeded () => Console.WriteLine ("  delegate: connection succeeded");
	public override void ReceivedData (NSData data) => Console.WriteLine ($"  delegate: received \"{Encoding.UTF8.GetString (data.ToArray ())}\"");
}

static class Program {
	/// <summary>
	/// Lists every descendant of the view in pre-order, not the view itself: a window holding A,
	/// where A holds B, gives [A, B].
	/// </summary>
	static UIView [] Tree (UIView view) => view.Subviews.SelectMany (v => new [] { v }.Concat (Tree (v))).ToArray ();

	/// <summary>
	/// Matches the exact runtime class name, so "UIButton" finds only plain UIButtons and never a
	/// subclass such as QuitButton. First takes the earliest match in tree order.
	/// </summary>
	static UIButton Button (UIView view, string type) => Tree (view).OfType<UIButton> ().First (b => b.GetType ().Name == type);

	static void Tap (UIView view, string type, string name)
	{
		// The stub raises TouchUpInside handlers synchronously, so Print sees the state the tap
		// left.
		Button (view, type).SendActionForControlEvents (UIControlEvent.TouchUpInside);
		Print (name, view);
	}

	static void Print (string after, UIView view)
	{
		var defaults = NSUserDefaults.StandardUserDefaults;
		Console.WriteLine ($"after {after}:");
		// The title is the last label in tree order, after the show-at-startup label. Single
		// throws unless the view holds exactly one UITextView.
		Console.WriteLine ($"  on screen: {view.Window != null}; title: {Tree (view).OfType<UILabel> ().Last ().Text}; tip: {Tree (view).OfType<UITextView> ().Single ().Text}");
		Console.WriteLine ($"  previous enabled: {Button (view, "PrevTipButton").Enabled}; next enabled: {Button (view, "NextTipButton").Enabled}");
		Console.WriteLine ($"  stored: last tip {defaults.IntForKey ("Xamarin.Controls.TipOfTheDay.LastTipIndex")}, show at startup {defaults.BoolForKey ("Xamarin.Controls.TipOfTheDay.Disabled")}");
	}

	static void Main ()
	{
		var window = new UIWindow (new RectangleF (0, 0, 320, 480));
		TipOfTheDay.Show<Tips, Settings> (window);
		// Show adds the tips view as the window's last subview.
		var view = window.Subviews.Last ();
		Print ("Show", view);
		Tap (view, "NextTipButton", "next");
		Tap (view, "NextTipButton", "next");
		Tap (view, "PrevTipButton", "previous");
		Tap (view, "UIButton", "the checkbox");
		// After close the view is off the window, so "on screen" prints False. Print still works
		// because Tree walks the detached view's own subviews.
		Tap (view, "QuitButton", "close");

		Console.WriteLine ("car head unit:");
		var manager = new PPioneerManager ();
		var carDelegate = new CarDelegate ();
		manager.Delegate = carDelegate;
		manager.ApplicationType = PApplicationType.SoloSound;
		manager.ConnectableProtocolNames = new [] { "com.example.mail" };
		manager.ApplicationDidFinishLaunching ();
		manager.PsendData (NSData.FromArray (Encoding.UTF8.GetBytes ("hello, car")));
		foreach (var message in Runtime.Received (manager.Handle))
			Console.WriteLine ($"  sent {message.Selector} {string.Join (" ", message.Arguments)}");
		// The stand-in host answers the delegate that setDelegate: gave it: it connects, then sends data back.
		var delegateHandle = (IntPtr) Runtime.Received (manager.Handle).First (m => m.Selector == "setDelegate:").Arguments [0];
		// SendFromNative runs the method exported under the selector on the object behind the
		// handle, which here prints "connection succeeded".
		Runtime.SendFromNative (delegateHandle, "pconnectionDidSuccess");
		// The data goes as its handle, and SendFromNative turns it back into the NSData for
		// ReceivedData's parameter.
		Runtime.SendFromNative (delegateHandle, "preceivedData:", NSData.FromArray (Encoding.UTF8.GetBytes ("hello, phone")).Handle);
	}
}
