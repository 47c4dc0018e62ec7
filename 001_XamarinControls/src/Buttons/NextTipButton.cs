namespace Xamarin.Controls.Buttons {
	/// <summary>
	/// Moves to the next tip; the view makes it with tips_next.png.
	/// </summary>
	internal class NextTipButton : TipNavigationButton {
		public NextTipButton (string imageName) : base (imageName)
		{
		}
	}
}
