/*
 * Defines the callbacks a native manager can send to its delegate: connection success, failure and
 * completion, home-key presses, received data and voice-recognition replies. Each body is empty,
 * and with the Model attribute a subclass overrides only the callbacks it needs.
 */
using MonoTouch.Foundation;
using MonoTouch.UIKit;

namespace Pioneer
{
	[Register("PPioneerManagerDelegate", true), Model]
	public class PPioneerManagerDelegate : NSObject
	{
		[Export ("pconnectionDidSuccess")]
		public virtual void ConnectionSucceeded ()
		{
		}
		
		[Export ("pconnectionDidFailed")]
		public virtual void ConnectionFailed ()
		{
		}
		
		[Export ("pdisConnectionDidDone")]
		public virtual void ConnectionDone ()
		{
		}
		
		[Export ("phomekeyDidPressed")]
		public virtual void PhomekeyDidPressed ()
		{
		}
		
		[Export ("preceivedData:")]
		public virtual void ReceivedData (NSData data)
		{
		}
		
		[Export ("pvoiceRecognitionReply:withResult:")]
		public virtual void VoiceReconitionWithResult (PVRRequestStatus status, PVRReplyStatus result)
		{
		}
	}
}
