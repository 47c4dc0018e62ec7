namespace  Xamarin.Controls {
	/// <summary>
	/// The simplest ITipsSettings implementation that you can use as a parameter to TipOfTheDay
	/// </summary>
	public class  DefaultTipsSettings : ITipsSettings {

		public DefaultTipsSettings () {

		}

		/// <summary>
		/// Getter-only properties with no initializer, so every text is null unless a subclass
		/// supplies them.
		/// </summary>
		public string TitleText { get; }
		public string QuitButtonText { get; }
		public string ShowAtStartupText { get; }

	}
}
