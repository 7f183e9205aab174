using System;
using java;
using java.util;

using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.utils.debug;

namespace dramevel.ip.bi.pioneer.core.models.grid.cell
{
	/// <summary>
	/// Generic implementation of an enumeration class
	/// </summary>
	[Serializable]
    [System.Diagnostics.DebuggerDisplay( "{_Debug}")]
    public class CrSpanState : ICoDebugSupport
    {
        /// <summary>
        /// The four states mark where a cell sits in a span: outside any span, or at its first, an
        /// inner or its last position.
        /// </summary>
        public static readonly CrSpanState NOSPAN				= new CrSpanState("NoSpan");
        public static readonly CrSpanState START				= new CrSpanState("Start");
        public static readonly CrSpanState MIDDLE				= new CrSpanState("Middle");
        public static readonly CrSpanState END					= new CrSpanState("End");

        /// <summary>
        /// The text is mixed case ("NoSpan"), unlike the field names, so toString does not give
        /// back the field name.
        /// </summary>
        private string m_constant ;
		
		/// <summary>
		/// Creates a new constant
		/// </summary>
		/// <param name="constant">the name of the constant</param>
        private CrSpanState(string constant )
        {
            // There is no lookup by name here; callers compare against the static fields by
            // reference.
            m_constant  = constant ;
        }
		
		/// <summary>
		/// This method return the name of the enumeration constant. 
		/// </summary>
		/// <returns>the identifier of the enumeration constant.</returns>
		public string toString() 
		{ 
			return m_constant ;
		}

        // Debug Support
        //======================================================================================
        public string _Debug
        {
            get
            {
                return m_constant;
            }
        }

        public string GetDebugString()
        {
            return m_constant;
        }
        //======================================================================================
    }
}
