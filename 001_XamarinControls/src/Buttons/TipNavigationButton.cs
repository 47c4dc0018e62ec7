using MonoTouch.UIKit;
using MonoTouch.CoreGraphics;

namespace Xamarin.Controls.Buttons {
	/// <summary>
	/// Base button for moving between tips; the constructor takes the resource name of its image.
	/// </summary>
	internal class TipNavigationButton : UIButton {


		public TipNavigationButton (string buttonName)
		{
	  	}
	}
}
