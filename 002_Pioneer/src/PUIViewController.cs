/*
 * Registers a UIViewController subclass that exports the same four p-prefixed touch selectors as
 * PUIGestureRecognizer. Each is an empty virtual for subclasses to override, and the cancelled
 * variant takes an NSObject rather than a UIEvent.
 */
using MonoTouch.Foundation;
using MonoTouch.UIKit;

namespace Pioneer
{
	[Register("PUIViewController",true)]
	public class PUIViewController : UIViewController
	{
		[Export("ptouchesBegan:withEvent:")]
		public virtual void PtouchesBegan(NSSet touches, UIEvent evt){
		}
		
		[Export("ptouchesMoved:withEvent:")]
		public virtual void PtouchesMoved(NSSet touches, UIEvent evt){
		}
		
		[Export("ptouchesEnded:withEvent:")]
		public virtual void PtouchesEnded(NSSet touches, UIEvent evt){
		}
		
		[Export("ptouchesCancelled:withEvent:")]
		public virtual void PtouchesCancelled(NSSet touches, NSObject evt){
		}
	}
}
