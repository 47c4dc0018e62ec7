namespace Xamarin.Controls.Buttons {
	/// <summary>
	/// Moves to the previous tip; the view makes it with tips_prev.png.
	/// </summary>
	internal class PrevTipButton : TipNavigationButton {
		public PrevTipButton (string imageName) : base (imageName)
		{
		}
	}
}
