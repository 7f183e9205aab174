/*
 * Defines two fixed paging modes as shared instances of a Constant subclass, each built once from
 * its string name and handed out through static properties.
 */
using System;
using dramevel.ip.bi.@base.constants;

namespace dramevel.ip.bi.@base.application.display.attributes
{
	using dramevel.ip.bi.@base.constants;
	
	//---------------------------------------------------------------------------
	#region class definition

	/// <summary> This is the type of paging.</summary>
	public class PagingType : Constant
	{
		private static readonly PagingType byPage = new PagingType("ByPage");

		/// <summary>
		/// The name passed to the base here is "ByLine", and that is the name BY_ITEM carries.
		/// </summary>
		private static readonly PagingType byItem = new PagingType("ByLine");

		/// <summary> Constant name</summary>
		public static PagingType BY_PAGE
		{
			get { return byPage; }
		}
		
		/// <summary> Constant name</summary>
		public static PagingType BY_ITEM
		{
			get { return byItem; }
		}
		
		#region constructor

		protected internal PagingType(System.String constant):base(constant)
		{
		}
		#endregion
	}
	#endregion
}
