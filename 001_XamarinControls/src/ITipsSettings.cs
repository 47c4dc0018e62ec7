/*
 * Texts for the tips view's title, quit button and check box.
 */
namespace Xamarin.Controls {
	public interface ITipsSettings {
		string TitleText { get; }
		string QuitButtonText { get; }
		string ShowAtStartupText { get; }
	}

}
