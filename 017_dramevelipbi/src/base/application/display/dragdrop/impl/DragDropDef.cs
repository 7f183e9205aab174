/*
 * Holds the settings for how one display element takes part in drag and drop and in clicks. These
 * settings cover whether it can be dragged or dropped onto, its left-click, right-click and
 * key-down actions, its context-menu factory, target data provider names, an extension mask and
 * smart-hover tags. reset clears everything and runs from the default constructor, while the
 * second constructor copies each value from another IDragDropDef. setContextMenuFactory also sets
 * the context-menu flag, and setElement checks that flag against the factory, so the factory
 * should be in place before a non-null element is set while the flag is on. Smart-hover tags live
 * in a four-slot array created on first write, and reading one before any write throws.
 */
using System;
using dramevel.ip.bi.@base.application.display.attributes;
using dramevel.ip.bi.@base.application.display.contextmenu;
using dramevel.ip.bi.@base.application.display.dragdrop;
using dramevel.ip.bi.@base.application.display.features;
using dramevel.ip.bi.@base.command;
using dramevel.ip.bi.@base.parameter;
using java;
using IKVM.Attributes;

namespace dramevel.ip.bi.@base.application.display.dragdrop.impl
{
	[Implements(new string[] {"dramevel.ip.bi.base.application.display.dragdrop.IDragDropDef"})]
	public class DragDropDef : global::java.lang.Object, dramevel.ip.bi.@base.application.display.attributes.IAttributeOnClick, dramevel.ip.bi.@base.application.display.dragdrop.IDragDropDef, dramevel.ip.bi.@base.application.display.features.IFeatureReset
	{
		private object m_element;

		private string m_elementAspect;

		private dramevel.ip.bi.@base.application.display.contextmenu.IContextMenuFactory m_contextMenuFactory;

		// Kept in step with m_contextMenuFactory by setContextMenuFactory, but setHasContextMenu
		// and the copy constructor can set it on its own.
		private bool m_hasContextMenu;

		private bool m_isDropTarget;

		private bool m_isDragSource;

		private bool m_canDragIntoFreeSpace;

		private bool m_forceArea;

		private dramevel.ip.bi.@base.application.display.contextmenu.IContextMenuAction m_rightClickAction;

		private dramevel.ip.bi.@base.parameter.IAction m_leftClickAction;

		// getTargetDataproviders hands this out only as a clone, while setTargetDataproviders
		// stores the array it is given.
		private string[] m_targetDataProviders;

		// Read and written only through getExtensionMask and setExtensionMask, and copied as-is by
		// the copy constructor.
		private int m_smartHoverAreas;

		private dramevel.ip.bi.@base.command.ICommandAction m_onKeyDownAction;

		// Null until the first setSmartHoverTag call; hasSmartHoverTags is exactly this null
		// check, and getSmartHoverTag throws while it is null.
		private int[] m_smartHoverTags;

		// Shared by the default constructor; clears every field, the key-down action included.
		public virtual void reset()
		{
			m_element = null;
			m_elementAspect = null;
			m_contextMenuFactory = null;
			m_hasContextMenu = false;
			m_isDropTarget = false;
			m_isDragSource = false;
			m_canDragIntoFreeSpace = false;
			m_forceArea = false;
			m_rightClickAction = null;
			m_leftClickAction = null;
			m_targetDataProviders = null;
			m_smartHoverAreas = 0;
			m_onKeyDownAction = null;
			m_smartHoverTags = null;
		}

		// Creates the four-slot array on first use, so slots never written read back as 0. For
		// example, setting only END leaves BEGIN, TOP and BOTTOM at 0 but already makes
		// hasSmartHoverTags true. The slot comes from the extension's getIndex.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160,
			186,
			107,
			172,
			110
		})]
		public virtual void setSmartHoverTag(dramevel.ip.bi.@base.application.display.dragdrop.IDragDropDef.Extension smartHoverElement, int tag)
		{
			if (m_smartHoverTags == null)
			{
				m_smartHoverTags = new int[4];
			}
			m_smartHoverTags[smartHoverElement.getIndex()] = tag;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			48,
			104,
			102
		})]
		public DragDropDef()
		{
			reset();
		}

		// Reads each value through origin's getters and writes the fields directly, so
		// setElement's context-menu check does not run here. When origin is a DragDropDef,
		// getTargetDataproviders returns a clone, so the copy does not share that array with
		// origin.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			57,
			136,
			108,
			108,
			108,
			108,
			108,
			140,
			108,
			108,
			108,
			108,
			108,
			108,
			140,
			107,
			118,
			118,
			118,
			118,
			101,
			135
		})]
		public DragDropDef(dramevel.ip.bi.@base.application.display.dragdrop.IDragDropDef origin)
		{
			m_element = origin.getElement();
			m_elementAspect = origin.getElementAspect();
			m_contextMenuFactory = origin.getContextMenuFactory();
			m_hasContextMenu = origin.hasContextMenu();
			m_isDropTarget = origin.isDropTarget();
			m_isDragSource = origin.isDragSource();
			m_canDragIntoFreeSpace = origin.getDraggingIntoFreeSpace();
			m_forceArea = origin.getForceArea();
			m_rightClickAction = origin.getOnRightClickAction();
			m_leftClickAction = origin.getOnClick();
			m_targetDataProviders = origin.getTargetDataproviders();
			m_smartHoverAreas = origin.getExtensionMask();
			m_onKeyDownAction = origin.getOnKeyDownAction();
			// Checked first because getSmartHoverTag throws on an origin that has no tags. When
			// tags exist, all four extensions are copied, including slots origin never set, which
			// come across as 0.
			if (origin.hasSmartHoverTags())
			{
				setSmartHoverTag(dramevel.ip.bi.@base.application.display.dragdrop.IDragDropDef.Extension.BEGIN, origin.getSmartHoverTag(dramevel.ip.bi.@base.application.display.dragdrop.IDragDropDef.Extension.BEGIN));
				setSmartHoverTag(dramevel.ip.bi.@base.application.display.dragdrop.IDragDropDef.Extension.END, origin.getSmartHoverTag(dramevel.ip.bi.@base.application.display.dragdrop.IDragDropDef.Extension.END));
				setSmartHoverTag(dramevel.ip.bi.@base.application.display.dragdrop.IDragDropDef.Extension.TOP, origin.getSmartHoverTag(dramevel.ip.bi.@base.application.display.dragdrop.IDragDropDef.Extension.TOP));
				setSmartHoverTag(dramevel.ip.bi.@base.application.display.dragdrop.IDragDropDef.Extension.BOTTOM, origin.getSmartHoverTag(dramevel.ip.bi.@base.application.display.dragdrop.IDragDropDef.Extension.BOTTOM));
			}
			else
			{
				// Keeps hasSmartHoverTags on the copy matching origin.
				m_smartHoverTags = null;
			}
		}

		public virtual void setIsDragSource(bool isDragSource)
		{
			m_isDragSource = isDragSource;
		}

		public virtual bool isDragSource()
		{
			return m_isDragSource;
		}

		public virtual void setIsDropTarget(bool isDropTarget)
		{
			m_isDropTarget = isDropTarget;
		}

		public virtual bool isDropTarget()
		{
			return m_isDropTarget;
		}

		public virtual bool hasContextMenu()
		{
			return m_hasContextMenu;
		}

		public virtual void setHasContextMenu(bool hasContextMenu)
		{
			m_hasContextMenu = hasContextMenu;
		}

		public virtual object getElement()
		{
			return m_element;
		}

		// Throws IllegalStateException when a non-null element arrives while hasContextMenu is
		// true but no factory is set, as after setHasContextMenu(true) alone.
		// setContextMenuFactory(null) clears the flag, so that path never trips the check, and a
		// null element is always accepted.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160,
			79,
			124,
			176,
			103
		})]
		public virtual void setElement(object element)
		{
			if (element != null && m_contextMenuFactory == null && m_hasContextMenu)
			{
				throw global::java.lang.Throwable.__unmap(new global::java.lang.IllegalStateException("Assertion: context menu factory must be set"));
			}
			m_element = element;
		}

		public virtual string getElementAspect()
		{
			return m_elementAspect;
		}

		public virtual void setElementAspect(string aspect)
		{
			m_elementAspect = aspect;
		}

		public virtual void setDraggingIntoFreeSpace(bool dragIntoFreeSpace)
		{
			m_canDragIntoFreeSpace = dragIntoFreeSpace;
		}

		public virtual bool getDraggingIntoFreeSpace()
		{
			return m_canDragIntoFreeSpace;
		}

		public virtual bool getForceArea()
		{
			return m_forceArea;
		}

		public virtual void setForceArea(bool forceArea)
		{
			m_forceArea = forceArea;
		}

		public virtual void setOnRightClickAction(global::dramevel.ip.bi.@base.application.display.contextmenu.IContextMenuAction action)
		{
			m_rightClickAction = action;
		}

		public virtual global::dramevel.ip.bi.@base.application.display.contextmenu.IContextMenuAction getOnRightClickAction()
		{
			return m_rightClickAction;
		}

		public virtual void setOnClick(global::dramevel.ip.bi.@base.parameter.IAction action)
		{
			m_leftClickAction = action;
		}

		public virtual global::dramevel.ip.bi.@base.parameter.IAction getOnClick()
		{
			return m_leftClickAction;
		}

		// Returns null when nothing was set; otherwise it returns a clone, so changing the
		// returned array leaves this definition unchanged.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(271)]
		public virtual string[] getTargetDataproviders()
		{
			if (m_targetDataProviders == null)
			{
				return null;
			}
			return (string[])global::java.lang.Object.instancehelper_clone(m_targetDataProviders);
		}

		public virtual void setTargetDataproviders(string[] targetDataproviders)
		{
			this.m_targetDataProviders = targetDataproviders;
		}

		public virtual int getExtensionMask()
		{
			return m_smartHoverAreas;
		}

		public virtual void setExtensionMask(int smartHoverCode)
		{
			m_smartHoverAreas = smartHoverCode;
		}

		// Throws IllegalStateException until some setSmartHoverTag call has created the array, so
		// callers should check hasSmartHoverTags first.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160,
			177,
			107,
			171
		})]
		public virtual int getSmartHoverTag(dramevel.ip.bi.@base.application.display.dragdrop.IDragDropDef.Extension smartHoverElement)
		{
			if (m_smartHoverTags == null)
			{
				throw global::java.lang.Throwable.__unmap(new global::java.lang.IllegalStateException());
			}
			return m_smartHoverTags[smartHoverElement.getIndex()];
		}

		public virtual bool hasSmartHoverTags()
		{
			if (m_smartHoverTags != null)
			{
				return true;
			}
			return false;
		}

		public virtual global::dramevel.ip.bi.@base.application.display.contextmenu.IContextMenuFactory getContextMenuFactory()
		{
			return m_contextMenuFactory;
		}

		public virtual void setContextMenuFactory(global::dramevel.ip.bi.@base.application.display.contextmenu.IContextMenuFactory contextMenuFactory)
		{
			m_contextMenuFactory = contextMenuFactory;
			// A non-null factory turns the context-menu flag on and null turns it off, overriding
			// any earlier setHasContextMenu.
			m_hasContextMenu = ((contextMenuFactory != null) ? 1 : 0) != 0;
		}

		public virtual global::dramevel.ip.bi.@base.command.ICommandAction getOnKeyDownAction()
		{
			return m_onKeyDownAction;
		}

		public virtual void setOnKeyDownAction(global::dramevel.ip.bi.@base.command.ICommandAction action)
		{
			m_onKeyDownAction = action;
		}
	}
}
