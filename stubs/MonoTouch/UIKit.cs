// Stands in for the iOS framework's MonoTouch.UIKit: the members that the two parts, the example and the
// tests call. Views form a tree in memory and there is no renderer: the animation calls change nothing,
// property changes made between them take effect at once, and Animate runs its animation, then its completion.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using MonoTouch.Foundation;

namespace MonoTouch.UIKit {
	public enum UIViewAnimationCurve {
		EaseInOut = 0,
		EaseOut = 2,
	}

	public enum UIViewAnimationTransition {
		CurlUp = 3,
		CurlDown = 4,
	}

	public enum UIViewContentMode {
		ScaleToFill = 0,
	}

	[Flags]
	public enum UIViewAutoresizing {
		FlexibleWidth = 1 << 1,
		FlexibleHeight = 1 << 4,
	}

	[Flags]
	public enum UIControlEvent {
		TouchUpInside = 1 << 6,
	}

	public enum UIControlState {
		Normal = 0,
	}

	public class UIView : NSObject {
		readonly List<UIView> subviews = new List<UIView> ();

		public UIView ()
		{
		}

		public UIView (RectangleF frame)
		{
			Frame = frame;
		}

		public RectangleF Frame { get; set; }
		/// <summary>
		/// Here the bounds origin is always (0, 0). UIKit lets a view's bounds origin differ from
		/// zero.
		/// </summary>
		public RectangleF Bounds => new RectangleF (PointF.Empty, Frame.Size);
		public float Alpha { get; set; } = 1;
		public UIColor BackgroundColor { get; set; }
		public UIViewAutoresizing AutoresizingMask { get; set; }
		public UIViewContentMode ContentMode { get; set; }
		public UIView Superview { get; private set; }
		public UIView [] Subviews => subviews.ToArray ();

		public UIWindow Window {
			get {
				for (var view = this; view != null; view = view.Superview)
					if (view is UIWindow window)
						return window;
				return null;
			}
		}

		public void AddSubview (UIView view)
		{
			view.RemoveFromSuperview ();
			subviews.Add (view);
			view.Superview = this;
		}

		public void RemoveFromSuperview ()
		{
			Superview?.subviews.Remove (this);
			Superview = null;
		}

		public static void BeginAnimations (string animationID)
		{
		}

		public static void SetAnimationCurve (UIViewAnimationCurve curve)
		{
		}

		public static void SetAnimationDuration (double duration)
		{
		}

		public static void SetAnimationTransition (UIViewAnimationTransition transition, UIView forView, bool cache)
		{
		}

		public static void CommitAnimations ()
		{
		}

		public static void Animate (double duration, Action animation, Action completion = null)
		{
			animation ();
			completion?.Invoke ();
		}
	}

	public class UIWindow : UIView {
		public UIWindow (RectangleF frame) : base (frame)
		{
		}
	}

	public class UIControl : UIView {
		public UIControl ()
		{
		}

		public UIControl (RectangleF frame) : base (frame)
		{
		}

		public bool Enabled { get; set; } = true;
		public event EventHandler TouchUpInside;

		public void SendActionForControlEvents (UIControlEvent events)
		{
			if ((events & UIControlEvent.TouchUpInside) != 0)
				TouchUpInside?.Invoke (this, EventArgs.Empty);
		}
	}

	public class UIButton : UIControl {
		readonly Dictionary<UIControlState, string> titles = new Dictionary<UIControlState, string> ();
		readonly Dictionary<UIControlState, UIImage> images = new Dictionary<UIControlState, UIImage> ();

		public UIButton ()
		{
		}

		public UIButton (RectangleF frame) : base (frame)
		{
		}

		public void SetTitle (string title, UIControlState forState)
		{
			titles [forState] = title;
		}

		public string Title (UIControlState state)
		{
			return titles.TryGetValue (state, out var title) ? title : null;
		}

		public void SetImage (UIImage image, UIControlState forState)
		{
			images [forState] = image;
		}

		public UIImage ImageForState (UIControlState state)
		{
			return images.TryGetValue (state, out var image) ? image : null;
		}
	}

	public class UIImageView : UIView {
		public UIImageView ()
		{
		}

		public UIImageView (RectangleF frame) : base (frame)
		{
		}

		public UIImage Image { get; set; }
	}

	public class UILabel : UIView {
		public UILabel ()
		{
		}

		public UILabel (RectangleF frame) : base (frame)
		{
		}

		public string Text { get; set; }
		public UIColor TextColor { get; set; }
		public UIFont Font { get; set; }
	}

	public class UIScrollView : UIView {
	}

	public class UITextView : UIScrollView {
		public string Text { get; set; }
		public bool Editable { get; set; } = true;
		public UIColor TextColor { get; set; }
		public UIFont Font { get; set; }
	}

	public class UIImage : NSObject {
		byte [] png;

		/// <summary>Reads the named manifest resource of the assembly, a PNG whose header gives the size.</summary>
		public static UIImage FromResource (Assembly assembly, string name)
		{
			using (var stream = assembly.GetManifestResourceStream (name)) {
				if (stream == null)
					return null;
				var png = new MemoryStream ();
				stream.CopyTo (png);
				return new UIImage { png = png.ToArray () };
			}
		}

		public SizeF Size => new SizeF (ReadInt (16), ReadInt (20));

		int ReadInt (int offset)
		{
			return png [offset] << 24 | png [offset + 1] << 16 | png [offset + 2] << 8 | png [offset + 3];
		}

		public NSData AsPNG ()
		{
			return NSData.FromArray (png);
		}
	}

	public class UIColor : NSObject {
		/// <summary>
		/// Here both are distinct empty objects with no color components, unlike UIKit, whose
		/// colors carry real values.
		/// </summary>
		public static readonly UIColor Clear = new UIColor ();
		public static readonly UIColor White = new UIColor ();
	}

	public class UIFont : NSObject {
	}

	public class UIEvent : NSObject {
	}

	public class UIGestureRecognizer : NSObject {
		public UIGestureRecognizer ()
		{
		}

		public UIGestureRecognizer (IntPtr handle) : base (handle)
		{
		}
	}

	public class UINavigationItem : NSObject {
		public bool HidesBackButton { get; set; }

		/// <summary>
		/// The animated flag is ignored here, so the change happens at once. UIKit animates it when
		/// the flag is true.
		/// </summary>
		public void SetHidesBackButton (bool hides, bool animated)
		{
			HidesBackButton = hides;
		}
	}

	public class UIViewController : NSObject {
		UIView view;

		/// <summary>Made on first use when none was set.</summary>
		public UIView View {
			get { return view ?? (view = new UIView ()); }
			set { view = value; }
		}

		public UINavigationItem NavigationItem { get; } = new UINavigationItem ();
		public UINavigationController NavigationController { get; internal set; }
	}

	/// <summary>Its view holds the view of the controller on top of its stack.</summary>
	public class UINavigationController : UIViewController {
		readonly List<UIViewController> stack = new List<UIViewController> ();

		public UINavigationController (UIViewController rootViewController)
		{
			PushViewController (rootViewController, false);
		}

		public UIViewController TopViewController => stack.Count == 0 ? null : stack [stack.Count - 1];

		/// <summary>
		/// The animated flag is ignored here and the views swap at once: the previous top view
		/// leaves this view before the new one is added.
		/// </summary>
		public void PushViewController (UIViewController viewController, bool animated)
		{
			TopViewController?.View.RemoveFromSuperview ();
			stack.Add (viewController);
			viewController.NavigationController = this;
			View.AddSubview (viewController.View);
		}

		public UIViewController PopViewControllerAnimated (bool animated)
		{
			if (stack.Count < 2)
				return null;
			var top = TopViewController;
			stack.Remove (top);
			top.View.RemoveFromSuperview ();
			top.NavigationController = null;
			View.AddSubview (TopViewController.View);
			return top;
		}
	}
}

namespace MonoTouch.CoreGraphics {
	// Named in the parts' using directives only; this lets them compile.
	static class Namespace {
	}
}

namespace MonoTouch.CoreFoundation {
	// Named in the parts' using directives only; this lets them compile.
	static class Namespace {
	}
}
