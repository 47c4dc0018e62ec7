/*
 * Image button that loads the named image from this assembly's embedded resources and sizes its
 * frame to that image, placed at the origin.
 */
using System.Drawing;
using System.Reflection;
using MonoTouch.UIKit;
using MonoTouch.CoreGraphics;

namespace Xamarin.Controls.Buttons {
	internal class TipNavigationButton : UIButton {


		public TipNavigationButton (string imageName)
		{
			var image = UIImage.FromResource (Assembly.GetAssembly (typeof (TipNavigationButton)), imageName);
			SetImage (image, UIControlState.Normal);
			Frame = new RectangleF (0, 0, image.Size.Width, image.Size.Height);
	  	}
	}
}
