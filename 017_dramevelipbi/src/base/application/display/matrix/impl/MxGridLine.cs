/*
 * Holds the state of one grid line: type code, index, selection and focus flags, extent, context,
 * accessible reference ids and a custom object. The parameterless constructor calls reset, and the
 * other constructors chain to it before they set type, index, selection and focus, so every new
 * line starts from the reset defaults. Reference ids go into a lazily created list, and
 * getAccessibleReferences joins them with spaces. The joined string is cached, and any change to
 * the list drops the cache so the next call rebuilds it.
 */
using System.Text;

using StringBuilder = System.Text.StringBuilder;

using java.util;

using dramevel.ip.bi.@base.application.display.list;
using dramevel.ip.bi.@base.application.display.list.impl;
using dramevel.ip.bi.util.builder.bi;

namespace dramevel.ip.bi.@base.application.display.matrix.impl
{
	public class MxGridLine : LineElementDefaultBase, IMxGridLine
	{
		/// <summary>
		/// reset sets this to -1, so getExtend returns -1 until setExtend is called.
		/// </summary>
		private int m_extend;

		private bool m_isSelected;

		private bool m_isFocused;

		private IMxGridLine.Context m_context;

		private bool m_hasPredefinedExtend;

		/// <summary>
		/// Created on the first addAccessibleReference call; while it is null,
		/// getAccessibleReferences returns null.
		/// </summary>
		private List m_accessibleReferenceList;

		/// <summary>
		/// Cached join of the list; null means it must be rebuilt on the next read.
		/// </summary>
		private string m_accessibleReferenceString;

		private int m_index;

		private byte m_type;

		private object m_customObject;

		/// <summary>
		/// reset leaves index, type and custom object as they are. It clears the list rather than
		/// dropping it, so once ids have been added, getAccessibleReferences afterwards builds a
		/// string from no ids instead of returning null.
		/// </summary>
		public virtual void reset()
		{
			m_extend = -1;
			m_isSelected = false;
			m_isFocused = false;
			m_context = IMxGridLine.Context.DEFAULT;
			m_hasPredefinedExtend = false;
			if (m_accessibleReferenceList != null)
			{
				m_accessibleReferenceList.clear();
			}
			m_accessibleReferenceString = null;
		}

		/// <summary>
		/// Chaining to the parameterless constructor puts the reset defaults in place first, so
		/// only these four values differ from a fresh line.
		/// </summary>
		public MxGridLine(byte type, int index, bool isSelected, bool isFocused)
			: this()
		{
			int typeCode = ((int)type);
			int selected = (isSelected ? 1 : 0);
			int focused = (isFocused ? 1 : 0);
			setTypeSignature((byte)typeCode);
			setIndex(index);
			setIsSelected(selected != 0);
			setIsFocused(focused != 0);
		}

		public MxGridLine()
		{
			reset();
		}

		public sealed override void setTypeSignature(byte type)
		{
			int typeCode = ((int)type);
			m_type = (byte)typeCode;
		}

		public sealed override void setIndex(int index)
		{
			m_index = index;
		}

		public void setIsSelected(bool isSelected)
		{
			m_isSelected = isSelected;
		}

		public void setIsFocused(bool isFocused)
		{
			m_isFocused = isFocused;
		}

		/// <summary>
		/// Copies only type, index, selection and focus; extent, context, references and custom
		/// object keep the reset or field defaults.
		/// </summary>
		public MxGridLine(IMxGridLine rowLine)
			: this((byte)rowLine.getTypeSignature(), rowLine.getIndex(), rowLine.isSelected(), rowLine.isFocused())
		{
		}

		public sealed override int getIndex()
		{
			return m_index;
		}

		public sealed override byte getTypeSignature()
		{
			return m_type;
		}

		public int getExtend()
		{
			return m_extend;
		}

		public void setExtend(int extend)
		{
			m_extend = extend;
		}

		public bool isSelected()
		{
			return m_isSelected;
		}

		public bool isFocused()
		{
			return m_isFocused;
		}

		public IMxGridLine.Context getContext()
		{
			return m_context;
		}

		public void setContext(IMxGridLine.Context context)
		{
			m_context = context;
		}

		/// <summary>
		/// Duplicate ids are kept. Clearing the cached string makes the next read include the new
		/// id.
		/// </summary>
		public void addAccessibleReference(string id)
		{
			if (m_accessibleReferenceList == null)
			{
				m_accessibleReferenceList = new ArrayList();
			}
			m_accessibleReferenceList.add(id);
			m_accessibleReferenceString = null;
		}

		public void clearAccessibleReferences()
		{
			if (m_accessibleReferenceList != null)
			{
				m_accessibleReferenceList.clear();
			}
			m_accessibleReferenceString = null;
		}

		/// <summary>
		/// For ids "a" and "b" the loop appends "a", then " " and "b", giving "a b". The size * 2
		/// value is only a capacity hint for the builder.
		/// </summary>
		public string getAccessibleReferences()
		{
			if (m_accessibleReferenceList != null)
			{
				if (m_accessibleReferenceString == null)
				{
					BiStringBuilder nextAvailable = BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(MxGridLine).TypeHandle), m_accessibleReferenceList.size() * 2);
					for (int i = 0; i < m_accessibleReferenceList.size(); i++)
					{
						if (i > 0)
						{
							nextAvailable.append(" ");
						}
						nextAvailable.append((string)m_accessibleReferenceList.get(i));
					}
					// The built string is cached until the list changes.
					m_accessibleReferenceString = nextAvailable.resolveAndRelease();
				}
				return m_accessibleReferenceString;
			}
			return null;
		}

		public override void setCustomObject(object obj)
		{
			m_customObject = obj;
		}

		public override object getCustomObject()
		{
			return m_customObject;
		}

		public virtual void setHasPredefinedExtend(bool hasPredefinedExtend)
		{
			m_hasPredefinedExtend = hasPredefinedExtend;
		}

		public virtual bool hasPredefinedExtend()
		{
			return m_hasPredefinedExtend;
		}
	}
}
