/*
 * UIButton showing the given title, sized 120 by 40 at the origin.
 */
using System.Drawing;
using MonoTouch.UIKit;
using MonoTouch.CoreGraphics;

namespace Xamarin.Controls.Buttons {
	internal class QuitButton : UIButton {




		public QuitButton (string text)
		{
			SetTitle (text, UIControlState.Normal);
			Frame = new RectangleF (0, 0, 120, 40);
	  	}
	}
}
