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
    [System.Diagnostics.DebuggerDisplay( "{_Debug}" )]
	public class CrGenericSortDirection : ICoDebugSupport
	{
		/// <summary>
		/// This map must be declared before the constants: static fields initialize in text order,
		/// and each constructor adds itself to this map.
		/// </summary>
		private static readonly java.util.Map msLookup = new java.util.HashMap() ;
		public static readonly CrGenericSortDirection NONE 		= new CrGenericSortDirection("NONE");
		public static readonly CrGenericSortDirection DISABLED 	= new CrGenericSortDirection("DISABLED");
        /// <summary>
        /// The lookup key is the abbreviated text, so ASCENDING is found by "ASC" and DESCENDING by
        /// "DESC", not by the field name.
        /// </summary>
        public static readonly CrGenericSortDirection ASCENDING 	= new CrGenericSortDirection("ASC");
		public static readonly CrGenericSortDirection DESCENDING 	= new CrGenericSortDirection("DESC");
		
		private string mName;

		/// <summary>
		/// no default constructor
		/// </summary>
		private CrGenericSortDirection(string name)
		{
			mName = name;
            // Registers under its name; a second constant with the same name would overwrite the
            // first entry.
            msLookup.put( mName, this ) ;
		}

        /// <summary>
        /// Returns null for a name with no entry; no default is returned.
        /// </summary>
        public static CrGenericSortDirection get( string name )
        {
            return ( CrGenericSortDirection ) msLookup.get( name ) ;
        }
		/// <summary>
		/// This method returns the name of the sort direction. 
		/// </summary>
		/// <returns>the name of the sort direction.</returns>
		public string getName() 
		{ 
			return mName;
		}

		/// <summary>
		/// This method return the name of the enumeration constant. 
		/// </summary>
		/// <returns>the identifier of the enumeration constant.</returns>
		public string toString()
		{
			return mName;
		}

        // Debug Support
        //======================================================================================
        public string _Debug
        {
            get
            {
                return mName;
            }
        }

        public string GetDebugString()
        {
            return mName;
        }
        //======================================================================================

    }
}
