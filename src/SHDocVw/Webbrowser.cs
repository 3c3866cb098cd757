/*
 * Local COM interop definitions, marked as type-equivalent, that let code call ExecWB on the
 * browser's IWebBrowser2 interface. The enums supply the command id and execution option passed to
 * that call.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Diagnostics.CodeAnalysis;

namespace SHDocVw
{
	[TypeIdentifier("eab22ac0-30c1-11cf-a7eb-0000c05bae0b", "SHDocVw.OLECMDEXECOPT")]
	public enum OLECMDEXECOPT
	{
		OLECMDEXECOPT_DODEFAULT = 0,
		//
		// Summary:
		//     指定应该提示用户或询问用户。
		OLECMDEXECOPT_PROMPTUSER = 1,
		//
		// Summary:
		//     指定不应该提示用户或询问用户。
		OLECMDEXECOPT_DONTPROMPTUSER = 2,
		//
		// Summary:
		//     Deprecated. Not supported.
		OLECMDEXECOPT_SHOWHELP = 3,
	}
	/// <summary>
	/// Command numbers are passed unchanged to ExecWB; 63 is the optical zoom.
	/// </summary>
	[TypeIdentifier("eab22ac0-30c1-11cf-a7eb-0000c05bae0b", "SHDocVw.OLECMDID")]
	public enum OLECMDID
	{
		OLECMDID_OPTICAL_ZOOM = 63,
	}
	/// <summary>
	/// An empty base interface, kept so that the inheritance chain of IWebBrowser2 matches its COM
	/// type.
	/// </summary>
	[ComImport]
	[Guid("EAB22AC1-30C1-11CF-A7EB-0000C05BAE0B")]
	[TypeIdentifier]
	public interface IWebBrowser
	{
	}
	[ComImport]
	[Guid("0002DF05-0000-0000-C000-000000000046")]
	[TypeIdentifier]
	public interface IWebBrowserApp : IWebBrowser
	{
	}
	[ComImport]
	[Guid("D30C1661-CDAF-11D0-8A3E-00C04FC9E26E")]
	[TypeIdentifier]
	[CoClass(typeof(object))]
	public interface WebBrowser : IWebBrowser2
	{
	}
	[ComImport]
	[Guid("D30C1661-CDAF-11D0-8A3E-00C04FC9E26E")]
	[TypeIdentifier]
	[DefaultMember("Name")]
	public interface IWebBrowser2 : IWebBrowserApp, IWebBrowser
	{
		/// <summary>
		/// Called by dispatch id 502. pvaIn carries the command's input value, and pvaOut receives
		/// any result; both are marshalled by reference as VARIANTs.
		/// </summary>
		[DispId(502)]
		void ExecWB([In] OLECMDID cmdID, [In] OLECMDEXECOPT cmdexecopt, [MarshalAs(UnmanagedType.Struct)][In][Optional] ref object pvaIn, [MarshalAs(UnmanagedType.Struct)][Optional][In][Out] ref object pvaOut);
	}

}
