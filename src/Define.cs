using System;
using System.Windows.Forms;

using Microsoft.DirectX.DirectInput;


namespace AsignDInput {
/// <summary>
/// Shared constants for the settings file, its key names, default button numbers and the sentinel
/// values the other classes return.
/// </summary>
public static class Define {
	public static string iniFilename			= @"dinput.ini";

	//default寄与
	/// <summary>
	/// Each default is a zero-based button number as a string, so A..START take 0..9 in order,
	/// matching NeedButton = 10.
	/// </summary>
	public static string	DefaultKeyA			= @"0";	//  A
	public static string	DefaultKeyB			= @"1";	//  B
	public static string	DefaultKeyX			= @"2";	//　X
	public static string	DefaultKeyY			= @"3";	//　Y
	public static string	DefaultKeyLB		= @"4";	//　LB
	public static string	DefaultKeyRB		= @"5";	//　RB
	public static string	DefaultKeyLT		= @"6";	//　LT
	public static string	DefaultKeyRT		= @"7";	//　RT
	public static string	DefaultKeyBack		= @"8";	//　BACK
	public static string	DefaultKeyStart		= @"9";	//　START


	//iniファイル
	public static string	KeyCommonSection		= "Common";
	public static string	KeyVersion				= "Version";
	public static string	iniVersion				= "1.00";

	public static string	KeyDevice		= @"DeviceName";
	public static string	KeyA			= @"KeyA";	//  A		[KeyA]　0
	public static string	KeyB			= @"KeyB";	//  B		[KeyB]　1
	public static string	KeyX			= @"KeyX";	//　X		[KeyX]　2
	public static string	KeyY			= @"KeyY";	//　Y		[KeyY]　3
	public static string	KeyLB			= @"KeyLB";	//　LB	[KeyLB]　4
	public static string	KeyRB			= @"KeyRB";	//　RB	[KeyRB]　5
	public static string	KeyLT			= @"KeyLT";	//　LT	[KeyLT]　6
	public static string	KeyRT			= @"KeyRT";	//　RT	[KeyRT]　7
	public static string	KeyBack			= @"KeyBack";	//　BACK	[KeyBack]　8
	public static string	KeyStart		= @"KeyStart";	//　START	[KeyStart]　9


	/// <summary>
	/// Status column text: DeviceOK marks an attached controller, DeviceNon an absent one;
	/// DeviceNon also stands in for an unassigned button while editing.
	/// </summary>
	public static string	DeviceOK			= @"OK";
	public static string	DeviceNon			= @"--";

	public static int	NeedButton			= 10;	//A B X Y LB RB LT RT BACK START

	public static int	StartCounter		= 180;

	/// <summary>
	/// Fixed size of the per-device button arrays; the poll loop also stops at the device's own
	/// button count.
	/// </summary>
	public static int	MaxButtons			= 128;
	public static int	MaxXInputDevice		= 4;

	/// <summary>
	/// Negative so it never collides with a valid list index or button number.
	/// </summary>
	public static int	FatalError			= -2;
	public static int	ButtonNone			= -1;

}

}
