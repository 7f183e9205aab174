/*
 * Adds only the enumerator; the host's CustomProperties also has Application, Creator and Parent,
 * which no part declares here.
 */
namespace Microsoft.Office.Interop.Excel
{
	[global::System.Runtime.InteropServices.Guid("00024452-0000-0000-C000-000000000046")]
	[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	[global::System.Runtime.InteropServices.ComImport]
	public partial interface CustomProperties : global::System.Collections.IEnumerable
	{
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[global::System.Runtime.InteropServices.DispId(-4)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		new global::System.Collections.IEnumerator GetEnumerator();
	}
}
