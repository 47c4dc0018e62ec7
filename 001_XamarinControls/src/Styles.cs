/*
 * Shared look values held as static readonly fields. CheckBox reads ShowAtTextColor and ShowAtFont
 * for its caption, and TipOfTheDayView reads the header and text-view colours and fonts.
 */
namespace Xamarin.Controls {
	using System.Drawing;
	using MonoTouch.UIKit;
	
	
	static class Styles {
		public static readonly UIColor HeaderTextColor = null;
		public static readonly SizeF HeaderShadowOffset;
		public static readonly UIColor HeaderShadowColor;
		public static readonly UIFont HeaderFont;
		public static readonly UIColor TextViewColor;
		public static readonly UIFont TextViewFont;
		public static readonly UIColor ShowAtTextColor;
		public static readonly UIFont ShowAtFont;
		public static readonly SizeF ShowAtShadowOffset;
		public static readonly UIColor ShowAtShadowColor;
		public static readonly int QuitButtonFontSize;
		public static readonly UIColor QuitButtonTextColor;
		public static readonly SizeF QuitButtonShadowOffset;
		public static readonly UIColor QuitButtonShadowColor;
	}
}
