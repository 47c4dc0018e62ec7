namespace  Xamarin.Controls {
	/// <summary>
	/// The simplest ITipsSettings implementation that you can use as a parameter to TipOfTheDay
	/// </summary>
	public class  DefaultTipsSettings : ITipsSettings {

		public DefaultTipsSettings () {

		}

		/// <summary>
		/// Getter-only properties with plain default texts.
		/// </summary>
		public string TitleText { get; } = "Tip of the Day";
		public string QuitButtonText { get; } = "Close";
		public string ShowAtStartupText { get; } = "Show tips at startup";

	}
}
