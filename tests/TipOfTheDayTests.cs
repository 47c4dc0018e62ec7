/*
 * Drives the tips view through its buttons and checks what it shows and what it stores in
 * NSUserDefaults. The cases are showing it over a window or on a controller, default versus custom
 * texts, next and previous moving between tips, and button enabling at either end. Show-at-startup
 * is stored from both the setter and the checkbox, and close either takes the view off the window
 * or pops the screen. Views are found by walking the tree, and buttons are matched by their exact
 * class name.
 */
using System.Drawing;
using System.Linq;
using MonoTouch.Foundation;
using MonoTouch.UIKit;
using Xamarin.Controls;
using Xunit;

// The stand-in's objects and NSUserDefaults are shared by the whole process.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class TipOfTheDayTests {
	/// <summary>
	/// The key name stands as it is. The test below shows that ShowAtStartup = true stores true
	/// under it.
	/// </summary>
	const string ShowAtStartupKey = "Xamarin.Controls.TipOfTheDay.Disabled";
	const string LastTipIndexKey = "Xamarin.Controls.TipOfTheDay.LastTipIndex";

	public class Tips : ITipsProvider {
		public int TipsCount => 3;
		public string GetTip (int index) => "tip " + index;
	}

	public class Settings : ITipsSettings {
		public string TitleText => "Hints";
		public string QuitButtonText => "Done";
		public string ShowAtStartupText => "Show hints";
	}

	static UIView [] Tree (UIView view) => view.Subviews.SelectMany (v => new [] { v }.Concat (Tree (v))).ToArray ();

	/// <summary>
	/// Single fails on zero or several matches. Because the match is on the exact class name,
	/// "UIButton" finds only plain buttons, not the subclasses.
	/// </summary>
	static UIButton Button (UIView view, string type) => Tree (view).OfType<UIButton> ().Single (b => b.GetType ().Name == type);

	static string Tip (UIView view) => Tree (view).OfType<UITextView> ().Single ().Text;

	static void Tap (UIButton button) => button.SendActionForControlEvents (UIControlEvent.TouchUpInside);

	static NSUserDefaults Defaults => NSUserDefaults.StandardUserDefaults;

	static UIWindow NewWindow () => new UIWindow (new RectangleF (0, 0, 320, 480));

	/// <summary>
	/// Show adds the tips view as the window's last subview.
	/// </summary>
	static UIView ShowOverWindow ()
	{
		var window = NewWindow ();
		TipOfTheDay.Show<Tips> (window);
		return window.Subviews.Last ();
	}

	/// <summary>
	/// The root view sits in a window through the navigation controller's view, which showing on a
	/// controller requires.
	/// </summary>
	static (UINavigationController, UIViewController) NavigationInWindow ()
	{
		var root = new UIViewController ();
		var navigation = new UINavigationController (root);
		NewWindow ().AddSubview (navigation.View);
		return (navigation, root);
	}

	[Fact]
	public void ShowOverWindowPutsTipsViewOnTopWithSettingsTextsFirstTipAndButtons ()
	{
		void Check (UIWindow window, string title, string quit, string showAtStartup)
		{
			var view = window.Subviews.Last ();
			// The stub's Animate runs at once, so the frame and alpha checked here are already the
			// final values.
			Assert.Equal (window.Bounds, view.Frame);
			Assert.Equal (1, view.Alpha);
			// In tree order the show-at-startup label comes before the title.
			Assert.Equal (new [] { showAtStartup, title }, Tree (view).OfType<UILabel> ().Select (l => l.Text));
			Assert.Equal ("tip 0", Tip (view));
			var text = Tree (view).OfType<UITextView> ().Single ().Frame;
			Assert.True (!text.IsEmpty && view.Bounds.Contains (text));
			Assert.True (Button (view, "PrevTipButton").Frame.Right < Button (view, "NextTipButton").Frame.Left);
			Assert.Equal (quit, Button (view, "QuitButton").Title (UIControlState.Normal));
			Assert.NotNull (Button (view, "NextTipButton").ImageForState (UIControlState.Normal));
			Assert.NotNull (Button (view, "PrevTipButton").ImageForState (UIControlState.Normal));
		}
		var window = NewWindow ();
		// An earlier subview checks that the tips view goes on top rather than simply being the
		// only subview.
		window.AddSubview (new UIView ());
		TipOfTheDay.Show<Tips> (window);
		// Without a settings type, Show uses these default texts.
		Check (window, "Tip of the Day", "Close", "Show tips at startup");
		window = NewWindow ();
		TipOfTheDay.Show<Tips, Settings> (window);
		Check (window, "Hints", "Done", "Show hints");
	}

	[Fact]
	public void ShowOnControllerPushesTipsScreenOnlyWhenItsViewIsInAWindow ()
	{
		var root = new UIViewController ();
		var alone = new UINavigationController (root);
		// The root's view is in no window, so nothing is pushed and root stays on top.
		TipOfTheDay.Show<Tips, Settings> (root);
		Assert.Same (root, alone.TopViewController);

		var (navigation, inWindow) = NavigationInWindow ();
		TipOfTheDay.Show<Tips> (inWindow);
		var tips = navigation.TopViewController;
		Assert.NotSame (inWindow, tips);
		Assert.True (tips.NavigationItem.HidesBackButton);
		Assert.Equal ("tip 0", Tip (tips.View));
	}

	[Fact]
	public void NextAndPreviousChangeTipAndStoreIndex ()
	{
		var view = ShowOverWindow ();
		Tap (Button (view, "NextTipButton"));
		Assert.Equal ("tip 1", Tip (view));
		// Each move stores the new index: next goes from 0 to 1, and previous goes back to 0.
		Assert.Equal (1, Defaults.IntForKey (LastTipIndexKey));
		Assert.True (Button (view, "PrevTipButton").Enabled);
		Tap (Button (view, "PrevTipButton"));
		Assert.Equal ("tip 0", Tip (view));
		Assert.Equal (0, Defaults.IntForKey (LastTipIndexKey));
	}

	[Fact]
	public void PreviousIsDisabledOnFirstTipAndNextOnLast ()
	{
		var view = ShowOverWindow ();
		Assert.False (Button (view, "PrevTipButton").Enabled);
		Assert.True (Button (view, "NextTipButton").Enabled);
		Tap (Button (view, "NextTipButton"));
		// With three tips, two taps reach index 2, the last tip, which disables next.
		Tap (Button (view, "NextTipButton"));
		Assert.Equal ("tip 2", Tip (view));
		Assert.True (Button (view, "PrevTipButton").Enabled);
		Assert.False (Button (view, "NextTipButton").Enabled);
	}

	[Fact]
	public void ShowAtStartupIsStoredFromCheckBoxTapAndFromSetter ()
	{
		TipOfTheDay.ShowAtStartup = true;
		Assert.True (Defaults.BoolForKey (ShowAtStartupKey));
		// Setting false first makes the checkbox start unchecked, showing tips_no.png.
		TipOfTheDay.ShowAtStartup = false;
		Assert.False (Defaults.BoolForKey (ShowAtStartupKey));

		var view = ShowOverWindow ();
		// The checkbox image is the one image view not directly under the tips view. Its superview
		// holds the plain UIButton that gets tapped.
		var box = Tree (view).OfType<UIImageView> ().Single (v => v.Superview != view);
		// The images are compared by their PNG bytes, since UIImage defines no equality here.
		byte [] Png (string name) => UIImage.FromResource (typeof (TipOfTheDay).Assembly, name).AsPNG ().ToArray ();
		Assert.Equal (Png ("tips_no.png"), box.Image.AsPNG ().ToArray ());
		Tap (Button (box.Superview, "UIButton"));
		Assert.Equal (Png ("tips_yes.png"), box.Image.AsPNG ().ToArray ());
		Assert.True (Defaults.BoolForKey (ShowAtStartupKey));
		Tap (Button (box.Superview, "UIButton"));
		Assert.Equal (Png ("tips_no.png"), box.Image.AsPNG ().ToArray ());
		Assert.False (Defaults.BoolForKey (ShowAtStartupKey));
	}

	[Fact]
	public void CloseTakesTipsViewOffTheWindow ()
	{
		var window = NewWindow ();
		var main = new UIView ();
		window.AddSubview (main);
		TipOfTheDay.Show<Tips> (window);
		var view = window.Subviews.Last ();
		Tap (Button (view, "QuitButton"));
		Assert.Equal (new [] { main }, window.Subviews);
		// Close leaves the view's alpha at 0 and removes it from the window, so only main is left.
		Assert.Equal (0, view.Alpha);
	}

	[Fact]
	public void ClosePopsTipsScreen ()
	{
		var (navigation, root) = NavigationInWindow ();
		TipOfTheDay.Show<Tips, Settings> (root);
		Tap (Button (navigation.TopViewController.View, "QuitButton"));
		// Close pops the tips screen, which puts root back on top.
		Assert.Same (root, navigation.TopViewController);
	}
}
