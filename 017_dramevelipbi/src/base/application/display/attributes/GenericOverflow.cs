/*
 * Defines four named overflow behaviours (visible, hidden, scroll, auto) as shared instances built
 * once by the static constructor and exposed through read-only static properties, each carrying
 * its display label.
 */
using System;
using java;
using dramevel.ip.bi.@base.application.display.attributes;

namespace dramevel.ip.bi.@base.application.display.attributes
{

	
	/// <summary>
	/// Overflow behaviour constants.
	/// </summary>
	public class GenericOverflow : java.lang.Object
	{
		/// <summary>
		/// Each field is assigned once by the static constructor, and the matching property returns
		/// that same instance on every read.
		/// </summary>
		internal static GenericOverflow s_visible;
		internal static GenericOverflow s_hidden;
		internal static GenericOverflow s_scroll;
		internal static GenericOverflow s_auto;

		static GenericOverflow()
		{
			s_visible = new GenericOverflow("Visible");
			s_hidden = new GenericOverflow("Hidden");
			s_scroll = new GenericOverflow("Scroll");
			s_auto = new GenericOverflow("Auto");
		}

		private readonly string m_constant;

		/// <summary>
		/// Private, so this class makes only these four instances.
		/// </summary>
		private GenericOverflow(string constant)
		{
			this.m_constant = constant;
		}
 
		public static GenericOverflow VISIBLE
		{
			get
			{
				return s_visible;
			}
		}

		public static GenericOverflow HIDDEN
		{
			get
			{
				return s_hidden;
			}
		}

		public static GenericOverflow SCROLL
		{
			get
			{
				return s_scroll;
			}
		}

		public static GenericOverflow AUTO
		{
			get
			{
				return s_auto;
			}
		}
		/// <summary>
		/// ToString and getName both return the constructor label; for example, HIDDEN yields
		/// "Hidden".
		/// </summary>
		public override string ToString()
		{
			return this.m_constant;
		}

		public virtual string getName()
		{
			return m_constant;
		}
	}

}
