/*
 * Declares the contract for a display element that can be a drag source, a drop target and a
 * context-menu holder, carrying the dragged element, its aspect, target data providers, a
 * force-area flag and smart-hover tags per Extension zone. The nested Extension type is a fixed
 * set of five drop zones, each with a smart-hover bit, a resize bit and an index. Each zone
 * registers itself in a lookup map keyed by its smart-hover bit, so a flag value can be turned
 * back into its zone.
 */
using System;

namespace dramevel.ip.bi.@base.application.display.dragdrop {
	
	public interface IDragDropDef : dramevel.ip.bi.@base.application.display.attributes.IAttributeOnClick, dramevel.ip.bi.@base.application.display.features.IFeatureReset {
		
		/// <summary>
		/// The expansion flags use bits 256 and 512, which overlap none of the Extension
		/// smart-hover flags (16 to 128) or resize flags (1024 to 8192).
		/// </summary>
		const int SMART_HOVER_EXPAND_TO_BOTTOM = 256;
		
		const int SMART_HOVER_EXPAND_TO_RIGHT = 512;
		
		const int TAG_NONE = 0;
		
		const int TAG_ABSOLUTE_START_ROWS = 1;
		
		const int TAG_ABSOLUTE_START_COLS = 2;
		
		void setIsDragSource(bool b);
		
		bool isDragSource();
		
		void setIsDropTarget(bool b);
		
		bool isDropTarget();
		
		void setHasContextMenu(bool b);
		
		bool hasContextMenu();
		
		object getElement();
		
		void setElement(object o);
		
		string getElementAspect();
		
		void setElementAspect(string s);
		
		void setDraggingIntoFreeSpace(bool b);
		
		bool getDraggingIntoFreeSpace();
		
		bool getForceArea();
		
		void setForceArea(bool b);
		
		string[] getTargetDataproviders();
		
		void setTargetDataproviders(string[] sarr);
		
		void setExtensionMask(int i);
		
		int getExtensionMask();
		
		void setSmartHoverTag(Extension iddde, int i);
		
		int getSmartHoverTag(Extension iddde);
		
		bool hasSmartHoverTags();
		
		void setOnRightClickAction(dramevel.ip.bi.@base.application.display.contextmenu.IContextMenuAction icma);
		
		dramevel.ip.bi.@base.application.display.contextmenu.IContextMenuAction getOnRightClickAction();
		
		void setContextMenuFactory(dramevel.ip.bi.@base.application.display.contextmenu.IContextMenuFactory icmf);
		
		dramevel.ip.bi.@base.application.display.contextmenu.IContextMenuFactory getContextMenuFactory();
		
		void setOnKeyDownAction(dramevel.ip.bi.@base.command.ICommandAction ica);
		
		dramevel.ip.bi.@base.command.ICommandAction getOnKeyDownAction();
		
		/// <summary>
		/// Closed set of five zones: the constructor is private and the static constructor is its
		/// only caller.
		/// </summary>
		public class Extension : java.lang.Object {
			
			internal static Extension end;
			
			internal static Extension bottom;
			
			/// <summary>
			/// Maps a boxed smart-hover flag to its zone; every constructor call adds an entry, so
			/// the map must exist before the first zone is built.
			/// </summary>
			private static java.util.Map s_lookupMap;
			
			internal static Extension center;
			
			internal static Extension begin;
			
			internal static Extension top;
			
			private int m_smartHoverFlag;
			
			private int m_resizeFlag;
			
			/// <summary>
			/// Zero-based position of the four edge zones; center uses -1.
			/// </summary>
			private int m_index;
			
			public static Extension END {
				get {
					return end;
				}
			}
			public virtual int getSmartHoverFlag() {
				return m_smartHoverFlag;
			}
			public static Extension BOTTOM {
				get {
					return bottom;
				}
			}
			private Extension(int smartHoverFlag, int resizeFlag, int index) {
				m_smartHoverFlag = smartHoverFlag;
				m_resizeFlag = resizeFlag;
				m_index = index;
				s_lookupMap.put(new java.lang.Integer(smartHoverFlag), this);
			}
			public static Extension CENTER {
				get {
					return center;
				}
			}
			public static Extension BEGIN {
				get {
					return begin;
				}
			}
			public static Extension TOP {
				get {
					return top;
				}
			}
			// ===========================================================================
			
			static Extension() {
				{
					// Created first because each Extension constructor registers itself in this
					// map; building a zone before this line would hit a null map.
					s_lookupMap = new java.util.HashMap();
					// Smart-hover flags 16, 32, 64 and 128 and resize flags 1024 to 8192 are
					// distinct single bits; center has 0 for both, so it cannot be set or tested
					// as a bit.
					center = new Extension(0, 0, -1);
					begin = new Extension(16, 1024, 0);
					end = new Extension(32, 2048, 1);
					top = new Extension(64, 4096, 2);
					bottom = new Extension(128, 8192, 3);
				}
			}
			// ===========================================================================
			
			public override string ToString() {
				// Renders the smart-hover flag as decimal text, e.g. "64" for top, which is the
				// number get looks up.
				return new java.lang.StringBuilder().append(m_smartHoverFlag).ToString();
			}
			public virtual int getIndex() {
				return m_index;
			}
			public virtual int getResizeFlag() {
				return m_resizeFlag;
			}
			// ===========================================================================
			
			public static Extension get(int value) {
				// Looks up by smart-hover flag only, e.g. get(32) yields end; a resize flag or any
				// unregistered value gets null from the HashMap.
				return (Extension) Extension.s_lookupMap.get(new java.lang.Integer(value));
			}
		}
		
		/// <summary>
		/// Holds the same five constants as the interface with identical values, so a change to one
		/// must be made in both.
		/// </summary>
		public sealed class __Fields {
			
			public const int SMART_HOVER_EXPAND_TO_BOTTOM = 256;
			
			public const int SMART_HOVER_EXPAND_TO_RIGHT = 512;
			
			public const int TAG_NONE = 0;
			
			public const int TAG_ABSOLUTE_START_ROWS = 1;
			
			public const int TAG_ABSOLUTE_START_COLS = 2;
			
			private __Fields() {
			}
		}
	}
}
