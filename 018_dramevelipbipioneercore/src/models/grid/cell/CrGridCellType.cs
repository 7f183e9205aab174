/*
 * Models grid cell kinds as a fixed tree of shared instances in which each type points to the type
 * it extends, with CELL as the single root. isTypeOf answers whether a cell type equals a given
 * type or descends from it by following parent links upward. This lets callers test a broad
 * category such as CONTENT and match every type below it. Each type also carries a two-character
 * signature.
 */
using System;
using java;
using java.util;

using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.utils.debug;

namespace dramevel.ip.bi.pioneer.core.models.grid.cell
{
	/// <summary>
	/// Generic implementation of GridCellTypes
	/// </summary>	
	[Serializable]
    [System.Diagnostics.DebuggerDisplay("{_Debug}")]
    public class CrGridCellType : ICoDebugSupport
    {
        /// <summary>
        /// Static initialisers run in declaration order, so each parent must be declared above its
        /// children; a child declared first would capture a null parent and cut its chain.
        /// </summary>
        public static readonly CrGridCellType CELL			= new CrGridCellType("CELL", "CE", null /* not extending */ ) ;

        public static readonly CrGridCellType REAL_CELL		= new CrGridCellType("REAL_CELL", "RC", CELL ) ;
        public static readonly CrGridCellType ANCHOR_CELL	= new CrGridCellType("ANCHOR_CELL", "AC", CELL ) ;

        public static readonly CrGridCellType CONTENT		= new CrGridCellType("CONTENT", "CO", REAL_CELL ) ;
        public static readonly CrGridCellType SELECT		= new CrGridCellType("SELECT", "SL", REAL_CELL ) ;

        public static readonly CrGridCellType HEAD_AREA		= new CrGridCellType("HEAD_AREA", "HA", CONTENT ) ;
        public static readonly CrGridCellType TITLE			= new CrGridCellType("TITLE", "TI", HEAD_AREA);
        public static readonly CrGridCellType TWIN			= new CrGridCellType("TWIN", "TW", TITLE );

        public static readonly CrGridCellType HEADER		= new CrGridCellType("HEADER", "HD", HEAD_AREA ) ;
        public static readonly CrGridCellType HIERARCHY		= new CrGridCellType("HIERARCHY", "HI", HEADER );

        public static readonly CrGridCellType SCALING		= new CrGridCellType("SCALING", "SC", HEADER ) ;

        public static readonly CrGridCellType SELECT_ROWS	= new CrGridCellType("SELECT_ROWS", "SR", SELECT ) ;
        public static readonly CrGridCellType SELECT_COLUMNS= new CrGridCellType("SELECT_COLUMNS", "SC", SELECT ) ;
         
        public static readonly CrGridCellType DATA			= new CrGridCellType("DATA", "DA", CONTENT ) ;

        

        private string m_constant ;
        private string m_twoCharSignature;
        private CrGridCellType m_parent ;

        private CrGridCellType( string constant, string signature, CrGridCellType parent )
        {
            m_constant  = constant ;
            m_twoCharSignature = signature;
            m_parent    = parent;
        }

        /// <summary>
		/// Does this enum match the passed in one, or one of its ancestors
		/// </summary>
		/// <param name="type"></param>
		/// <returns></returns>
    
        public bool isTypeOf( CrGridCellType type )
        {
            // Compares references; on a miss it recurses to the parent, e.g.
            // TWIN.isTypeOf(HEAD_AREA) goes TWIN, TITLE, HEAD_AREA and returns true, whereas
            // HEAD_AREA.isTypeOf(TWIN) climbs to CELL and returns false, as does any null
            // argument.
            if (type == this)
                return true;
            //Walk my dynamic superclass chain to see if there's a match
            return m_parent != null && m_parent.isTypeOf(type);
        }

        /// <summary>
        /// Returns the two chars enum signature
        /// ex: returns DA if this = DATA
        /// </summary>	
        public string getTwoCharSignature()
        {
			// Returns the code stored at construction as is, e.g. SL for SELECT.
			return m_twoCharSignature;
        }

        // Debug Support
        //======================================================================================
        public string _Debug
        {
            get
            {
                // Routes the DebuggerDisplay text through GetDebugString so both show the constant
                // name.
                return GetDebugString();
            }
        }

        public string GetDebugString()
        {
            return m_constant;
        }
        //======================================================================================

    }
}
