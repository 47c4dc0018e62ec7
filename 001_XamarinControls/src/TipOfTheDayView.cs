/*
 * Builds the tips screen: a white background, a header with the settings title, a read-only text
 * view for the current tip, and a bottom panel. The panel holds the show-at-startup check box, a
 * quit button and previous/next buttons. Settings and provider are created from the type
 * parameters in the constructor, before the layout reads them. Next and previous go through
 * OnTipIndexChanged, which refreshes the text and button states via the TipIndex setter and then
 * raises TipIndexChanged. The check box and quit button are passed out as
 * ShowAtStartupValueChanged and ClosedClicked. The index starts at 0.
 */
using System;
using System.Drawing;
using MonoTouch.UIKit;
using Xamarin.Controls.Buttons;
using MonoTouch.CoreGraphics;
using System.Reflection;

namespace Xamarin.Controls {

	internal partial class TipOfTheDayView<TTipProvider, TTipSettings> : UIView
		where TTipProvider: ITipsProvider, new()
		where TTipSettings: ITipsSettings, new()
	{
		const int HeaderBottomPadding = 4;

		const float ButtonsPanelHeight = 70f;
		const  float ButtonsPanelPadding = 25f;
		const  float ButtonsPadding = 5f;
		const float TextViewPadding = 30;


		PrevTipButton prevButton;
		NextTipButton nextButton;
		QuitButton quitButton;

		UIImageView bgView;
		UIImageView headerBg;
		UITextView textView;

		ITipsProvider tipsProvider;
		ITipsSettings tipsSettings;
		int tipIndex;

		public event Action<bool> ShowAtStartupValueChanged = delegate{};
		public event Action<int> TipIndexChanged = delegate{};
		public event Action ClosedClicked = delegate {};

		public int TipIndex {
			set {
				// Stored first because both refreshes read it. It needs textView and the buttons,
				// which exist once the constructor's layout is done.
				tipIndex = value;
				UpdateTextView ();
				UpdateButtons ();

			}
		}


		public TipOfTheDayView (RectangleF frame) : base(frame)
		{
			tipsSettings = new TTipSettings (); 
			tipsProvider = new TTipProvider (); 

			CreateLayout ();

		}

		void CreateLayout () {
			// The order sets stacking, with later subviews on top. The background goes first, and
			// the buttons, added after the check box, sit above its full-panel overlay and still
			// get their touches.
			CreateBg ();
			CreateCheckBox ();
			CreateButtons ();
			CreateHeader ();
			CreateTextView ();
		}

        public UIColor BgColor {
            set {
                bgView.BackgroundColor = value;
            }
        }

		void CreateCheckBox () {
			// Spans the whole bottom panel and always starts unchecked. For a 480-high view it
			// starts at y 410 and is 70 high.
			CheckBox checkBox = new CheckBox (new RectangleF (0, Frame.Height - ButtonsPanelHeight, Frame.Width, ButtonsPanelHeight), false, tipsSettings.ShowAtStartupText);
			checkBox.ValueChanged += HandleValueChanged;
			AddSubview (checkBox);
		}

		void HandleValueChanged (bool showAtStartup)
		{
			// Forwards the check box's new value unchanged.
			ShowAtStartupValueChanged (showAtStartup);
		}

		void CreateTextView () {
			textView = new UITextView ();
			textView.BackgroundColor = UIColor.Clear;
			textView.Editable = false;
			textView.TextColor = Styles.TextViewColor;
			textView.Font = Styles.TextViewFont;
			// Below the header and above the buttons panel, TextViewPadding from the sides.
			textView.Frame = new RectangleF (TextViewPadding, HeaderBottomPadding + 40, Frame.Width - 2 * TextViewPadding,
				Frame.Height - HeaderBottomPadding - 40 - ButtonsPanelHeight);
			// For a 320 by 480 view this gives origin (30, 44) and size 260 by 366.
			AddSubview (textView);
			// Shows tip 0, since tipIndex still holds its default while the layout is built.
			UpdateTextView ();
		}

		void CreateButtons () {
			var nextImage = UIImage.FromResource (Assembly.GetAssembly (typeof (TipOfTheDayView<TTipProvider, TTipSettings>)), "tips_next.png");

			var nextButtonWidth = nextImage.Size.Width + 5;
			nextButton = new NextTipButton ("tips_next.png");
			nextButton.Frame = new RectangleF (Frame.Width - ButtonsPanelPadding - nextButtonWidth,
				Frame.Height - ButtonsPanelHeight / 2 - nextButton.Frame.Height / 2,
		   		nextButtonWidth,  nextButtonWidth);
			nextButton.TouchUpInside += HandleNext;
			AddSubview (nextButton);

			// Sized and centred by the same rule, ButtonsPadding to the left of the next button.
			var prevImage = UIImage.FromResource (Assembly.GetAssembly (typeof (TipOfTheDayView<TTipProvider, TTipSettings>)), "tips_prev.png");
			var prevButtonWidth = prevImage.Size.Width + 5;
			prevButton = new PrevTipButton ("tips_prev.png");
			// Continuing the example, 260 - 5 - 35 gives x 220.
			prevButton.Frame = new RectangleF (nextButton.Frame.X - ButtonsPadding - prevButtonWidth,
				Frame.Height - ButtonsPanelHeight / 2 - prevButton.Frame.Height / 2,
				prevButtonWidth, prevButtonWidth);
			prevButton.TouchUpInside += HandlePrev;
			AddSubview (prevButton);


			quitButton = new QuitButton (tipsSettings.QuitButtonText);
			// Keeps 120 by 40 but moves the button to the left padding, centred on the panel line.
			// For a 480-high view, y is 480 - 35 - 20 = 425.
			quitButton.Frame = new RectangleF (ButtonsPanelPadding, Frame.Height - ButtonsPanelHeight / 2 - quitButton.Frame.Height / 2, 120, 40);
			quitButton.TouchUpInside += HandleQuit;
			AddSubview (quitButton);

			// Sets the enabled states for the starting index 0.
			UpdateButtons ();
		}

		void CreateBg () {
			// Uses the view's Frame as its own frame, which lines up with the view while that
			// frame's origin is zero, as ShowInternal creates it. The flexible mask keeps it
			// matching later size changes.
			bgView = new UIImageView (Frame);
            bgView.BackgroundColor = UIColor.White;
			bgView.ContentMode = UIViewContentMode.ScaleToFill;
			bgView.AutoresizingMask = UIViewAutoresizing.FlexibleHeight | UIViewAutoresizing.FlexibleWidth;
			AddSubview (bgView);
		}

		void CreateHeader () {
			// Inset 30 points on each side, HeaderBottomPadding from the top and 40 high. The text
			// view starts just below, at HeaderBottomPadding + 40.
			var headerText = new UILabel (new RectangleF (30, HeaderBottomPadding, Frame.Width - 60, 40));
			headerText.BackgroundColor = UIColor.Clear;
			headerText.TextColor = Styles.HeaderTextColor;
			headerText.Text = tipsSettings.TitleText;
			headerText.Font = Styles.HeaderFont;
			AddSubview (headerText);
		}

		void HandleNext (object sender, EventArgs e) {
			// No bound check here; UpdateButtons disables the next button on the last tip.
			OnTipIndexChanged (tipIndex + 1);
		}

		void HandlePrev (object sender, EventArgs e) {
			// Relies on the previous button being disabled at index 0.
			OnTipIndexChanged (tipIndex - 1);
		}


		void UpdateTextView () {
			// The index is not range-checked here; UpdateButtons keeps the navigation inside the
			// provider's range.
			textView.Text = tipsProvider.GetTip (tipIndex);
		}

		void UpdateButtons () {
			// With five tips, index 0 disables previous and index 4 disables next. With one tip,
			// both are disabled.
			prevButton.Enabled = tipIndex > 0;
			nextButton.Enabled = tipIndex < tipsProvider.TipsCount - 1;
		}

		void HandleQuit (object sender, EventArgs e)
		{
			// Only raises the event; the subscriber removes or pops the view.
			ClosedClicked ();
		}

		void OnTipIndexChanged (int currentTipIndex)
		{
			// The view moves to the new tip before the event is raised, so it already shows that
			// tip when subscribers run.
			TipIndex = currentTipIndex;
			TipIndexChanged (currentTipIndex);
		}
	}
}
