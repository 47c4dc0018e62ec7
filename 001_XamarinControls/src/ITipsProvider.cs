namespace Xamarin.Controls {
	/// <summary>
	/// Supplies tip texts; the view passes GetTip indexes from 0 to TipsCount - 1.
	/// </summary>
	public interface ITipsProvider {
		int TipsCount { get; }
		string GetTip (int index);
	}
}
