namespace Microsoft.Office.Interop.Excel
{
	/// <summary>
	/// COM interop interface for a single custom property; the Guid identifies the COM interface.
	/// </summary>
	[global::System.Runtime.InteropServices.Guid("00024453-0000-0000-C000-000000000046")]
	[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	[global::System.Reflection.DefaultMember("_Default")]
	[global::System.Runtime.InteropServices.ComImport]
	public partial interface CustomProperty
	{
		/// <summary>
		/// Both accessors use the same DispId, since IDispatch tells get and put apart by the call
		/// kind, not the id.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(110)]
		string Name
		{
			[global::System.Runtime.InteropServices.DispId(110)]
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			get;
			[global::System.Runtime.InteropServices.DispId(110)]
			[param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
			[param: global::System.Runtime.InteropServices.In]
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			set;
		}

		/// <summary>
		/// DispId 0 is the default member, so the value is read through _Default; the declaration
		/// has a getter only.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(0)]
		object _Default
		{
			[global::System.Runtime.InteropServices.DispId(0)]
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			get;
		}
	}
}
