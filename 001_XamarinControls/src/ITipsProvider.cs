namespace Xamarin.Controls {
	/// <summary>
	/// Supplies tip texts; indexes passed to GetTip are not limited to 0..TipsCount - 1 by the
	/// view.
	/// </summary>
	public interface ITipsProvider {
		int TipsCount { get; }
		string GetTip (int index);
	}
}
