/*
 * Declares custom objc_msgSend bindings and the enums used by the bindings. Most of these enums
 * are cast to int before being sent to native code, so their explicit numbers are what the native
 * side receives.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Reflection;
using MonoTouch.Foundation;

namespace Pioneer
{
	public class Messaging
	{
		internal static Assembly this_assembly = Assembly.GetExecutingAssembly ();
		const string LIBOBJC_DYLIB = "/usr/lib/libobjc.dylib";		
		/// <summary>
		/// EntryPoint names the native symbol, while the C# signature sets how the PointF, double
		/// and int arguments are marshalled on the call.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public extern static void void_objc_msgSend_PointF_Double_int(IntPtr receiver, IntPtr selector, PointF arg1, double arg2, int arg3);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public extern static void void_objc_msgSendSuper_PointF_Double_int(IntPtr receiver, IntPtr selector, PointF arg1, double arg2, int arg3);
	}
	
	public enum PAVStatus
	{
		Disable = 0x00,
		Enable = 0x01,
		Invalid = 0xff
	}
	
	public enum PVRReplyStatus
	{
		Failed = 0x00,
		Sucess = 0x01
	}
	
	public enum PVRRequestStatus
	{
		End = 0x00,
		Start = 0x01
	}
	
	public enum PAVType
	{
		Audio = 0x00,
		Video = 0x01,
	}
			
	public enum PApplicationType
	{
		Null = 0,
		SoloSound = 1,
		AmbientSound = 2,
		NoSound = 3,
	}
}
