/*
 * Wraps the native functions of TUSBSCN4.DLL as static P/Invoke calls that each take an Int16
 * device id and mostly return an Int16 status code, and turns those codes into Japanese messages
 * for display.
 */
using System;
using System.Runtime.InteropServices;


class Tusbs03cn4
{
	/// <summary>
	/// The calling convention has to match how the DLL exports its functions, or the stack is left
	/// unbalanced after each call.
	/// </summary>
	[DllImport("TUSBSCN4.DLL", CallingConvention = CallingConvention.Cdecl)]
	public static extern Int16 Tusbs03cn4_Device_Open ( Int16 id );

	[DllImport("TUSBSCN4.DLL", CallingConvention = CallingConvention.Cdecl)]
	public static extern void Tusbs03cn4_Device_Close (Int16 id);

	[DllImport("TUSBSCN4.DLL", CallingConvention = CallingConvention.Cdecl)]
	public static extern Int16 Tusbs03cn4_Counter_Start ( Int16 id, byte ch, byte Edge, byte DivI, byte DivC) ;

	[DllImport("TUSBSCN4.DLL", CallingConvention = CallingConvention.Cdecl)]
	public static extern Int16 Tusbs03cn4_Counter_Stop (Int16 id, byte ch);

	/// <summary>
	/// Cnt is an out parameter, so the native side writes it and the caller need not set it first.
	/// </summary>
	[DllImport("TUSBSCN4.DLL", CallingConvention = CallingConvention.Cdecl)]
	public static extern Int16 Tusbs03cn4_Fifo_Cnt (Int16 id, byte ch, out Int16 Cnt );

	/// <summary>
	/// Leng goes in and comes back by reference; the caller must allocate DataH and DataL, whose
	/// contents are copied back after the call.
	/// </summary>
	[DllImport("TUSBSCN4.DLL", CallingConvention = CallingConvention.Cdecl)]
	public static extern Int16 Tusbs03cn4_Fifo_Read ( Int16 id, byte ch,  ref Int16 Leng, [Out] Int32[] DataH, [Out] Int32[] DataL);

	//---エラーメッセージを得る
	public static string GetErrMessage( short retcode )
	{
		// Only codes 0 through 9 have their own message, and any other value, including negatives,
		// falls to the default.
		switch( retcode ) {
			case 0: return "正常終了しました" ;
			case 1: return "ID番号が不正です" ;
			case 2: return "ドライバがインストールされていません" ;
			case 3: return "すでにデバイスはオープンされています" ;
			case 4: return "接続されている台数が多すぎます" ;
			case 5: return "オープンできませんでした" ;
			case 6: return "デバイスがみつかりません" ;
			case 7: return "オープンされていません" ;
			case 8: return "パラメータエラー" ;
			case 9: return "USB通信エラーです" ;
			default : return "不明なエラーです" ;
		}
	}
	/// <summary>
	/// Every member is static, so an instance is never needed to call them.
	/// </summary>
	public Tusbs03cn4()
	{
	}
}
