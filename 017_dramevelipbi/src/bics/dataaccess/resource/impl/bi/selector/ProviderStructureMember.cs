/*
 * Represents one member of a structure, built from an RFC metadata row, and answers name, text,
 * value, hierarchy and key-figure questions from that row and the owning ProviderStructure. Parent
 * links go through the parent ID and structure.getMember, while children are added only through
 * addChild. Level number, level and key figure are computed lazily and cached in fields.
 * setRfcValues later rewrites the member ID and name from an RFC result into both the fields and
 * the metadata row, and the typed value getters throw UnsupportedOperationException.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector
{
	using System;
	using global::java.util;
	using global::dramevel.ip.bi.@base.application.@base;
	using global::dramevel.ip.bi.@base.application.service.rfcproxy;
	using global::dramevel.ip.bi.bics.dataaccess.@base.constants;
	using global::dramevel.ip.bi.bics.dataaccess.provider.metadata;
	using global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional;
	using global::dramevel.ip.bi.bics.dataaccess.provider.selector;
	using global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
	using global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy;
	using global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection;
	using global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base;
	using global::dramevel.ip.bi.km.@base;
	using Object = global::java.lang.Object;

	public class ProviderStructureMember : Object, IBIProviderObject, IObjectExt, IObject, IProviderStructureMember, IProviderCharacteristicMember, IProviderInfoObjectMember, IProviderInfoObjectMemberBase, IProviderNode, IProviderPresentationMemberSupport, IProviderStructureMemberDetails
	{
		protected internal string name;

		protected internal string text;

		/// <summary>
		/// Member ID and hash code. It stays -1 until read from the ID field or set by setSid or
		/// setRfcValues.
		/// </summary>
		protected internal int sid;

		/// <summary>
		/// getParent treats 0 or the member's own ID as no parent. It stays -1 when the metadata
		/// has no ID field.
		/// </summary>
		private int parentId;

		internal IRfcStructure metaDataField;

		internal ProviderStructure structureField;

		private IProviderLevel level;

		/// <summary>
		/// A value of -1 means the depth has not been computed yet.
		/// </summary>
		private int levelNumber;

		/// <summary>
		/// Read from the metadata only when an ID field exists; while it is null,
		/// getRestrictionAllowedCharacteristics returns an empty list.
		/// </summary>
		private IRfcTable restrictionAllowedCharacteristics;

		private string alternativeName;

		private IProviderMetaObject keyfigure;

		private List children;

		protected internal IRfcStructure metaData
		{
			get
			{
				return metaDataField;
			}
			internal set
			{
				metaDataField = value;
			}
		}

		protected internal ProviderStructure structure
		{
			get
			{
				return structureField;
			}
			internal set
			{
				structureField = value;
			}
		}

		public ProviderStructureMember(IRfcStructure metaData, ProviderStructure structure)
		{
			// sid and parentId keep -1 when the metadata lacks an ID field, because every
			// ID-dependent read below is skipped in that case.
			level = null;
			levelNumber = -1;
			alternativeName = null;
			keyfigure = null;
			sid = -1;
			parentId = -1;
			metaDataField = metaData;
			structureField = structure;
			name = metaData.getString("NAME");
			text = metaData.getString("TEXT");
			if (metaData.hasField("ID"))
			{
				sid = metaData.getInt("ID");
				parentId = metaData.getInt("PARENT_ID");
				if (alternativeName == null)
				{
					if (metaData.hasField("ALTERNATIVE_NAME"))
					{
						alternativeName = metaData.getString("ALTERNATIVE_NAME");
					}
					if (alternativeName != null)
					{
						// An empty alternative name is stored as null, so hasAlternativeName
						// reports false for it.
						if (alternativeName.Length == 0)
						{
							alternativeName = null;
						}
					}
				}
				if (metaData.hasField("AllowedCharactersitics"))
				{
					restrictionAllowedCharacteristics = metaData.getTable("AllowedCharactersitics");
				}
			}
		}

		public virtual MemberType getType()
		{
			// A member becomes a hierarchy node only after addChild has given it at least one
			// child.
			if (children != null && children.size() > 0)
			{
				return MemberType.HIERARCHY_NODE;
			}
			return MemberType.MEMBER;
		}

		public virtual bool hasAlternativeName()
		{
			if (alternativeName != null)
			{
				return true;
			}
			return false;
		}

		public virtual string getAlternativeName()
		{
			if (hasAlternativeName())
			{
				return alternativeName;
			}
			return null;
		}

		public virtual string getName()
		{
			return name;
		}

		public virtual string getText()
		{
			return text;
		}

		public virtual string getValue(Presentation presentation)
		{
			// A key presentation shows the alternative name only if it is also a display
			// presentation and an alternative name exists; otherwise it shows the technical name.
			// Any non-key presentation shows the text.
			if (presentation.isKeyPresentation())
			{
				if (presentation.isDisplayPresentation() && hasAlternativeName())
				{
					return getAlternativeName();
				}
				return getName();
			}
			return getText();
		}

		public virtual string getValue(Presentation presentation, PresentationType presentationType)
		{
			// The presentation type is ignored.
			return getValue(presentation);
		}

		public virtual IProviderInfoObject getInfoObject()
		{
			return structure;
		}

		public override int hashCode()
		{
			return sid;
		}

		public virtual bool isLeaf()
		{
			// Checks only whether addChild was ever called, not the list's size.
			if (children == null)
			{
				return true;
			}
			return false;
		}

		public virtual bool hasParent()
		{
			// Only a parent ID of 0 counts as no parent here; getParent also treats a parent ID
			// equal to the member's own ID as none.
			if (parentId != 0)
			{
				return true;
			}
			return false;
		}

		public virtual int getId()
		{
			return sid;
		}

		public virtual IProviderLevel getLevel()
		{
			if (level == null)
			{
				// The hierarchy level is looked up by the computed level number and cached after
				// the first call.
				level = structure.getHierarchy().getLevel(getLevelNumber());
			}
			return level;
		}

		public virtual IProviderNodeType getNodeType()
		{
			return structure;
		}

		public virtual int getLevelNumber()
		{
			// Depth in the parent chain, computed recursively and cached. A root gets 0, and a
			// member whose parent's parent is a root gets 0+1+1 = 2. The cast requires
			// structure.getMember to return ProviderStructureMember instances.
			if (levelNumber == -1)
			{
				ProviderStructureMember parent = (ProviderStructureMember)getParent();
				if (parent == null)
				{
					levelNumber = 0;
				}
				else
				{
					levelNumber = parent.getLevelNumber() + 1;
				}
			}
			return levelNumber;
		}

		public virtual IProviderNode getParent()
		{
			if (parentId == 0 || parentId == getId())
			{
				return null;
			}
			return (IProviderNode)structure.getMember(parentId);
		}

		public virtual bool hasKeyfigure()
		{
			// A key figure exists when BASED_ON_NAME is neither null nor empty.
			string basedOnName = metaData.getString("BASED_ON_NAME");
			if (basedOnName == null || basedOnName.Length == 0)
			{
				return false;
			}
			return true;
		}

		public virtual List getChildren()
		{
			return children;
		}

		internal virtual void addChild(ProviderStructureMember child)
		{
			if (children == null)
			{
				children = new ArrayList();
			}
			children.add(child);
		}

		public virtual IProviderMetaObject getKeyfigure()
		{
			// Built once from the BASED_ON fields, with the type resolved by name from
			// BASED_ON_TLOGO, then reused. It stays null while hasKeyfigure is false.
			if (keyfigure == null && hasKeyfigure())
			{
				string tlogo = metaData.getString("BASED_ON_TLOGO");
				string basedOnName = metaData.getString("BASED_ON_NAME");
				string basedOnText = metaData.getString("BASED_ON_TEXT");
				keyfigure = new ProviderMetaObject(basedOnName, basedOnText, MetaObjectType.getByName(tlogo));
			}
			return keyfigure;
		}

		public virtual Date getDate()
		{
			throw new global::java.lang.UnsupportedOperationException();
		}

		public virtual long getTimeSpan()
		{
			throw new global::java.lang.UnsupportedOperationException();
		}

		public virtual double getDouble()
		{
			throw new global::java.lang.UnsupportedOperationException();
		}

		public virtual int getInt()
		{
			throw new global::java.lang.UnsupportedOperationException();
		}

		public virtual long getLong()
		{
			throw new global::java.lang.UnsupportedOperationException();
		}

		public virtual bool hasSelection()
		{
			return false;
		}

		public virtual IProviderSelection getSelection()
		{
			return null;
		}

		public override bool equals(object obj)
		{
			// Equality is identity, except that a ProviderInfoObjectMemberMapRetriever argument
			// decides through its own Equals. hashCode uses sid alone.
			if (obj == (object)this)
			{
				return true;
			}
			if (obj is ProviderInfoObjectMemberMapRetriever)
			{
				return obj.Equals(this);
			}
			return false;
		}

		public virtual List getChildren(int drillLevel)
		{
			return getChildren();
		}

		public virtual List getRestrictionAllowedCharacteristics()
		{
			ArrayList arrayList = new ArrayList();
			// A new list is built on every call; with no table it is empty rather than null.
			if (restrictionAllowedCharacteristics == null)
			{
				return arrayList;
			}
			// The cursor is reset before iterating. Each ID is read from the current row through
			// the table's IRfcStructure view and boxed as an Integer.
			restrictionAllowedCharacteristics.firstRow();
			while (restrictionAllowedCharacteristics.hasNext() && restrictionAllowedCharacteristics.nextRow())
			{
				arrayList.add(global::java.lang.Integer.valueOf(((IRfcStructure)restrictionAllowedCharacteristics).getInt("CharacteristicId")));
			}
			return arrayList;
		}

		public virtual bool getBoolean()
		{
			throw new global::java.lang.UnsupportedOperationException();
		}

		public virtual void setSid(int sid)
		{
			this.sid = sid;
		}

		public virtual void setRfcValues(IRfcStructure rfcStructure)
		{
			// The new ID goes into both the field and the metadata ID entry before anything in the
			// try block can fail.
			sid = rfcStructure.getInt("E_MEMBER_ID");
			metaData.set("ID", sid);
			string memberName = "";
			IRfcStructure dataCells;
			// Any exception inside is discarded, leaving whatever was already written to metaData
			// and name in place.
			try
			{
				// The member name prefers STRUCTURE_MEMBER_NAME_1 and falls back to
				// STRUCTURE_MEMBER_NAME_2 when the first is missing or empty. It stays the empty
				// string if neither has text.
				if (rfcStructure.hasField("E_T_DATA_CELLS"))
				{
					dataCells = rfcStructure.getStructure("E_T_DATA_CELLS");
					if (dataCells.hasField("STRUCTURE_MEMBER_NAME_1") && dataCells.getString("STRUCTURE_MEMBER_NAME_1").Length > 0)
					{
						memberName = dataCells.getString("STRUCTURE_MEMBER_NAME_1");
					}
					else if (dataCells.hasField("STRUCTURE_MEMBER_NAME_2") && dataCells.getString("STRUCTURE_MEMBER_NAME_2").Length > 0)
					{
						memberName = dataCells.getString("STRUCTURE_MEMBER_NAME_2");
					}
					metaData.set("NAME", memberName);
					// Query-view candidates keep their current name field, even though the
					// metadata NAME is still overwritten.
					if (!(this is IProviderQvStructureMemberCandidate))
					{
						name = metaData.getString("NAME");
					}
				}
				// For candidates, ELTUID receives the member name, which is the empty string when
				// the result has no E_T_DATA_CELLS.
				if (this is IProviderQvStructureMemberCandidate)
				{
					metaData.set("ELTUID", memberName);
				}
			}
			catch (Exception)
			{
			}
		}
	}
}
