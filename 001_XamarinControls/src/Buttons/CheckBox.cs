/*
 * A tappable check box made of three parts: an image showing the checked or unchecked state, a
 * caption label, and a clear button laid over the whole view. Each tap flips the stored value,
 * reloads the matching image and raises ValueChanged with the new value.
 */
using System;
using MonoTouch.UIKit;
using System.Drawing;
using MonoTouch.CoreGraphics;
using System.Reflection;

namespace Xamarin.Controls.Buttons {
	internal class CheckBox : UIView {
		UIButton overlay;
		UIImageView checkBoxView;
		bool value;

		public event Action<bool> ValueChanged = delegate {};
	
		public CheckBox (RectangleF frame, bool defaultValue, string text) : base(frame)
		{
			this.value = defaultValue;
			CreateLayout (text);
	  	}


		void CreateLayout (string text) {
			checkBoxView = new UIImageView ();
			checkBoxView.Image = UIImage.FromResource (Assembly.GetAssembly (typeof (CheckBox)), (this.value) ? "tips_yes.png" : "tips_no.png");
			// Puts the image's vertical centre on the view's top edge. For example, a 40-high
			// image gets y -20.
			checkBoxView.Frame = new RectangleF (25, -checkBoxView.Image.Size.Height/2, 40, 40);

			var label = new UILabel ();
			label.Frame = new RectangleF (50, 0, Frame.Width, Frame.Height);
			label.TextColor = Styles.ShowAtTextColor;
			label.Font = Styles.ShowAtFont;
			label.BackgroundColor = UIColor.Clear;
			label.Text = text;
			

			AddSubview (checkBoxView);
			AddSubview (label);


			// Added last and covering Bounds, so a tap anywhere in the view, including on the
			// label, reaches HandleTouch.
			overlay = new UIButton (Bounds);
			overlay.BackgroundColor = UIColor.Clear;
			overlay.TouchUpInside += HandleTouch;

			AddSubview (overlay);
		}

		void HandleTouch (object sender, EventArgs e)
		{
			value = !value;
			checkBoxView.Image = UIImage.FromResource (Assembly.GetAssembly (typeof (CheckBox)), (this.value) ? "tips_yes.png" : "tips_no.png");
			ValueChanged (this.value);
		}
	}
}
