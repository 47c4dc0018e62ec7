/*
 * Shows the tips view either over a whole window or pushed onto a view controller's navigation
 * controller, and stores the user's choices in NSUserDefaults. Every public Show overload passes
 * into ShowInternal with either the window or the controller set. ShowInternal builds a
 * TipOfTheDayView sized to the window and subscribes handlers to its events. The check-box value
 * is written under DisabledKey and each tip change under LastTipIndexKey, each followed by
 * Synchronize. The window path animates the view in with a curl-up and out with a curl-down; the
 * controller path uses the navigation push and pop.
 */
using System;
using MonoTouch.UIKit;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using MonoTouch.CoreGraphics;

namespace Xamarin.Controls {
	/// <summary>
	/// Tip of the Day component for X.iOS
	/// </summary>
	public static class TipOfTheDay {

		const string DisabledKey = "Xamarin.Controls.TipOfTheDay.Disabled";
		const string LastTipIndexKey = "Xamarin.Controls.TipOfTheDay.LastTipIndex";
		static readonly NSString NsLastTipIndexKey = new NSString(LastTipIndexKey);

		/// <summary>
		/// Starts as an empty delegate, so the LastTipIndex setter can invoke it without a null
		/// check.
		/// </summary>
		static Action<int> LastTipIndexChanged = delegate {};
		static Action<bool> ShowAtStartupValueChanged = HandleShowAtStartupValueChanged;

		public static bool ShowAtStartup {
			// Calls the same handler the view's check box triggers, so the value is written to
			// NSUserDefaults at once.
			set {
				ShowAtStartupValueChanged (value);
			}
		}


		static int LastTipIndex {
			set {
				LastTipIndexChanged (value);
			}
		}
		/// <summary>
		/// Displays the Tip of the Day in UIWindow after setting up it's default appearance.
		/// </summary>
		public static void Show<TTipProvider> (UIWindow window) where TTipProvider : ITipsProvider, new ()
		{
			ShowInternal<TTipProvider, DefaultTipsSettings> (window, null);
		}
		
	
		public static void Show<TTipProvider, TTipSettings> (UIWindow window) where TTipProvider : ITipsProvider, new () where TTipSettings: ITipsSettings, new ()
		{
			ShowInternal<TTipProvider, TTipSettings> (window, null);
		}
		
		
		/// <summary>
		/// Displays the Tip of the Day by pushing it onto the view controller's navigation controller
		/// </summary>
		public static void Show<TTipProvider> (UIViewController viewController) where TTipProvider : ITipsProvider, new ()
		{
			ShowInternal<TTipProvider, DefaultTipsSettings> (null, viewController);
		}
		
		public static void Show<TTipProvider, TTipSettings> (UIViewController viewController) where TTipProvider : ITipsProvider, new () where TTipSettings: ITipsSettings, new ()
		{
			ShowInternal<TTipProvider, TTipSettings> (null, viewController);
		}

		static void ShowInternal<TTipProvider, TTipSettings> (UIWindow window, UIViewController viewController) where TTipProvider : ITipsProvider, new () where TTipSettings: ITipsSettings, new ()
		{
			// A controller's own window replaces any window argument. With no window, such as a
			// controller whose view is not yet in a window, nothing is shown.
			if (viewController != null) {
				window = viewController.View.Window;
			}
			if (window == null) {
				return;
			}

			
        	var frame = new System.Drawing.RectangleF (0, 0, window.Bounds.Width, window.Bounds.Height);
			var tipsView = new TipOfTheDayView<TTipProvider, TTipSettings> (frame);
			

			
			var animationDuration = 0.75f;

			// Reset before subscribing, so the view's check box reaches the same method the
			// ShowAtStartup setter calls.
			ShowAtStartupValueChanged = HandleShowAtStartupValueChanged;
			tipsView.ShowAtStartupValueChanged += ShowAtStartupValueChanged;
			tipsView.TipIndexChanged += HandleTipIndexChanged;
			
			
			if (viewController != null) {
				window = viewController.View.Window;

				var tipsVc = new UIViewController ();
				tipsVc.NavigationItem.HidesBackButton = true;
				tipsVc.View = tipsView;
				tipsVc.NavigationItem.SetHidesBackButton (true, false);

				// Closing pops the pushed controller from the same navigation controller,
				// returning to viewController.
				tipsView.ClosedClicked += () => viewController.NavigationController.PopViewControllerAnimated (true);

				viewController.NavigationController.PushViewController (tipsVc, true);

				return;
			} else {
				// The close handler is subscribed before the view is added, so it is in place by
				// the time the quit button can be tapped.
				tipsView.ClosedClicked += delegate {
					// The tips view fades and goes, whatever the app added to the window since;
					// nothing to remove on an empty window.
					if (window.Subviews.Length == 0) {
						return;
					}

                    UIView.BeginAnimations ("Ani_Fade");
                    UIView.SetAnimationCurve (UIViewAnimationCurve.EaseInOut);
                    UIView.SetAnimationDuration (0.5f);
                    UIView.SetAnimationTransition (UIViewAnimationTransition.CurlDown, tipsView, true);

                    tipsView.Alpha = 0.0f;

                   

                    UIView.CommitAnimations ();

				    // The completion runs after 0.5 seconds, matching the fade above, so the view
				    // leaves the window once it has faded.
				    UIView.Animate (0.5f, () => {
					},() => {
						tipsView.RemoveFromSuperview ();
					});
                };
			}


			// The view is added at alpha 0 and set to 1 inside the animation block, so it fades in
			// while the window curls up over 0.5 seconds.
			UIView.BeginAnimations ("Ani_Fade");
			UIView.SetAnimationCurve (UIViewAnimationCurve.EaseOut);
			UIView.SetAnimationDuration (0.5f);
			UIView.SetAnimationTransition (UIViewAnimationTransition.CurlUp, window, true);

			tipsView.Alpha = 0.0f;
			window.AddSubview (tipsView);
			tipsView.Alpha = 1.0f;

			UIView.CommitAnimations ();

			UIView.Animate (animationDuration, () => {
			});

		}
		
		
		/// <summary>
		/// Stores the check-box value under DisabledKey, and Synchronize writes it out immediately.
		/// </summary>
		static void HandleShowAtStartupValueChanged (bool showAtStartup) {
			NSUserDefaults.StandardUserDefaults.SetBool (showAtStartup, DisabledKey);
			NSUserDefaults.StandardUserDefaults.Synchronize ();
		}

		/// <summary>
		/// Each tip change overwrites the stored index under LastTipIndexKey and is written out
		/// immediately.
		/// </summary>
		static void HandleTipIndexChanged (int lastTipIndex) {
			NSUserDefaults.StandardUserDefaults.SetInt (lastTipIndex, LastTipIndexKey);
			NSUserDefaults.StandardUserDefaults.Synchronize ();
		}
	}
}
