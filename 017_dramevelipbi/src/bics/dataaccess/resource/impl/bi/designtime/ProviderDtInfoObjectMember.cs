/*
 * Holds a member's presentation strings (key, texts and so on) in a fixed slot array and loads
 * them lazily. The requested presentation is first simplified to a slot index, by the member type
 * for result and artificial members and by the info object otherwise. When a slot is null,
 * getValue asks the info object to retrieve a set of presentations for this member, then reads the
 * slot again and applies fallbacks: "#" for an empty display key, the display key for an empty
 * text. A bitmask records which slots setValue has filled. The typed getters parse the key name
 * according to the info object's member value type.
 */
using System;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime
{
	using MemberType = dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType;
	using Presentation = dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation;
	using ValueType = dramevel.ip.bi.@base.application.@base.ValueType;
	using IProviderDtInfoObject = dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObject;
	using IProviderDtInfoObjectMember = dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMember;
	using IBIProviderObject = dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.IBIProviderObject;
	using RsbolConverter = dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.RsbolConverter;
	using ProviderDtNode = dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtNode;
	using ProviderDtNodeType = dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtNodeType;
	
	/// <summary>
	/// An abstract root class for MEMBER, HIERARCHY_NODE, FORMULA, CURRENCY, WEIGHT_UNIT, AMOUNT objects.
	/// </summary>
	public abstract class ProviderDtInfoObjectMember : global::java.lang.Object, IProviderDtInfoObjectMember, IBIProviderObject
	{
		/// <summary>
		/// One slot per simplified presentation index; null means not yet loaded.
		/// </summary>
		private readonly string[] presentations;
		/// <summary>
		/// Bit i is set once setValue has assigned slot i, even when the assigned value is empty.
		/// </summary>
		private int availablePresentationMask = 0;
		protected internal ProviderDtInfoObject infoObject;
	
		public abstract int getId();
		public abstract MemberType getType();
	
		internal virtual bool hasPresentation(Presentation presentation, int attributeId)
		{
			// A negative index counts as not available. An empty string counts as absent here, and
			// attributeId is not used at this level.
			int index = simplifyPresentation(presentation).getIndex();
			if (index >= 0)
			{
				if (presentations[index] != null && global::java.lang.String.instancehelper_length(presentations[index]) > 0)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			else
			{
				return false;
			}
		}
	
		internal virtual void setValue(Presentation presentation, string value, int attributeId)
		{
	
			if (value == null)
			{
				return;
			}
	
			presentation = simplifyPresentation(presentation);
	
			// A key of "#" is stored as empty; getValue turns an empty display key back into "#".
			if ((object)(presentation) == Presentation.KEY && global::java.lang.String.instancehelper_equals("#", value))
			{
				value = "";
			}
			// An empty text never replaces a text already stored. It does fill a null slot, which
			// makes the slot non-null, so getValue will not retrieve that slot again.
			if (presentation.isTextPresentation() && global::java.lang.String.instancehelper_length(value) == 0 && presentations[presentation.getIndex()] != null)
			{
				return;
			}
	
			presentations[presentation.getIndex()] = value;
			availablePresentationMask = addPresentationToPresentationMask(availablePresentationMask, presentation);
		}
	
		internal virtual bool checkAvailabilityOfPresentations(int presentationMask)
		{
	
			// Result members report every presentation as available, whatever the mask says.
			if (getType().isResult())
			{
				return true;
			}
	
			// Every requested bit must be set. For example, requested 0b0110 against available
			// 0b0111 gives true, but against 0b0011 gives false.
			return (availablePresentationMask & presentationMask) == presentationMask;
		}
	
		public virtual string getName()
		{
			return presentations[Presentation.KEY.getIndex()];
		}
	
		protected internal virtual Presentation simplifyPresentation(Presentation presentation)
		{
			// Result and artificial members collapse every presentation into just the TEXT or the
			// KEY slot.
			if (getType().isResult() || getType().isArtificial())
			{
				if (presentation.isTextPresentation())
				{
					return Presentation.TEXT;
				}
				else
				{
					return Presentation.KEY;
				}
			}
			return infoObject.simplifyPresentation(presentation);
		}
	
		private static int addPresentationToPresentationMask(int presentationMask, Presentation presentation)
		{
			// Example: a presentation with index 3 sets bit 8.
			return presentationMask | (1 << presentation.getIndex());
		}
	
		public virtual string getValue(Presentation presentation)
		{
	
			int index = simplifyPresentation(presentation).getIndex();
			if (index >= 0)
			{
				// Only a null slot triggers retrieval. After the call the slot is read again, and
				// if it is still null the fallbacks below apply.
				if (presentations[index] == null)
				{
					if (getType().isNode())
					{
						// Node types must be ProviderDtNode instances, or this cast throws.
						ProviderDtNodeType nodeType = ((ProviderDtNode)this).getNodeType();
	
						// Works on a copy, so the removals below do not alter the node type's own
						// list. The non-compound key variants are fetched only when they are the
						// presentation requested.
						global::java.util.List nodeTypePresentation = new global::java.util.ArrayList(nodeType.getPresentations());
	
						// if key presentation is not compounded then noNode is present at nodeType at this position
						// there is no need to call retreive presentation for this
						if ((object)(presentation) != Presentation.KEY_NOT_COMPOUND)
						{
							nodeTypePresentation.remove(Presentation.KEY_NOT_COMPOUND);
						}
	
						// if display key presentation is not compounded then noNode is present at nodeType at this position
						// there is no need to call retreive presentation for this
						if ((object)(presentation) != Presentation.DISPLAY_KEY_NOT_COMPOUND)
						{
							nodeTypePresentation.remove(Presentation.DISPLAY_KEY_NOT_COMPOUND);
						}
	
						infoObject.retrievePresentationForMember(nodeTypePresentation, this, nodeType);
					}
					else
					{
						global::java.util.List infoObjectPresentation = new global::java.util.ArrayList(infoObject.getPresentations());
	
						if ((object)(presentation) != Presentation.KEY_NOT_COMPOUND)
						{
							infoObjectPresentation.remove(Presentation.KEY_NOT_COMPOUND);
						}
	
						if ((object)(presentation) != Presentation.DISPLAY_KEY_NOT_COMPOUND)
						{
							infoObjectPresentation.remove(Presentation.DISPLAY_KEY_NOT_COMPOUND);
						}
	
						// A request for the mixed-compoundment display key leaves the plain
						// DISPLAY_KEY out of the fetch list.
						if ((object)(presentation) == Presentation.DISPLAY_KEY_MIXED_COMPOUNDMENT)
						{
							infoObjectPresentation.remove(Presentation.DISPLAY_KEY);
						}
	
						infoObject.retrievePresentationForMember(infoObjectPresentation, this);
					}
				}
	
				string value = presentations[index];
	
				// The fallbacks test the requested presentation, not the simplified one. An empty
				// or missing display key yields "#".
				if (presentation.isKeyPresentation() && presentation.isDisplayPresentation())
				{
					if (value == null || global::java.lang.String.instancehelper_length(value) == 0)
					{
						return "#";
					}
				}
				if (presentation.isTextPresentation())
				{
					if (value == null || global::java.lang.String.instancehelper_length(value) == 0)
					{
						// An empty text falls back to the display key, which may itself trigger
						// retrieval and yield "#".
						return getValue(Presentation.DISPLAY_KEY);
					}
				}
	
				return value;
			}
	
			return null;
		}
	
		public virtual IProviderDtInfoObject getInfoObject()
		{
			return infoObject;
		}
	
		public virtual int getInt()
		{
			if ((object)getInfoObject().getMemberValueType() != ValueType.INTEGER)
			{
				throw global::java.lang.Throwable.__unmap(new global::java.lang.UnsupportedOperationException());
			}
			// Text after the first space is parsed when that space is not the first character; for
			// example, "A 12" gives 12. Parse failures propagate here, unlike in getDouble.
			string name = global::java.lang.String.instancehelper_trim(getName());
			int index = global::java.lang.String.instancehelper_indexOf(name, ' ');
			if (index > 0)
			{
				name = global::java.lang.String.instancehelper_substring(name, index + 1);
			}
			return global::java.lang.Integer.parseInt(name);
		}
	
	
		public virtual string getText()
		{
			// Reads the slots directly, with no simplification or retrieval. An empty string
			// counts as present here, unlike in getValue.
			if (presentations[Presentation.TEXT.getIndex()] != null)
			{
				return presentations[Presentation.TEXT.getIndex()];
			}
			if (presentations[Presentation.LONG_TEXT.getIndex()] != null)
			{
				return presentations[Presentation.LONG_TEXT.getIndex()];
			}
			if (presentations[Presentation.MIDDLE_TEXT.getIndex()] != null)
			{
				return presentations[Presentation.MIDDLE_TEXT.getIndex()];
			}
			if (presentations[Presentation.SHORT_TEXT.getIndex()] != null)
			{
				return presentations[Presentation.SHORT_TEXT.getIndex()];
			}
			if (presentations[Presentation.DISPLAY_KEY.getIndex()] != null)
			{
				return presentations[Presentation.DISPLAY_KEY.getIndex()];
			}
	
			// we don't have any text presentation we return Name
			return getName();
		}
	
		internal ProviderDtInfoObjectMember(ProviderDtInfoObject infoObject)
		{
			// Every presentation index used must be below 11, or array access throws.
			this.presentations = new string[11];
			this.infoObject = infoObject;
		}
	
		public virtual bool hasAlternativeName()
		{
			return false;
		}
	
		public virtual string getAlternativeName()
		{
			return null;
		}
	
		public virtual global::java.util.Date getDate()
		{
			if (!getInfoObject().getMemberValueType().isDateBased())
			{
				throw global::java.lang.Throwable.__unmap(new global::java.lang.UnsupportedOperationException());
			}
			// Both an empty key and an unparsable key give null rather than an exception.
			if (getName() == null || global::java.lang.String.instancehelper_length(getName()) == 0)
			{
				return null;
			}
	
			try
			{
				return RsbolConverter.intToDate(global::java.lang.Integer.parseInt(getName()));
			}
			catch (global::java.lang.NumberFormatException)
			{
			}
			return null;
		}
	
		public virtual long getTimeSpan()
		{
			if ((object)getInfoObject().getMemberValueType() != ValueType.TIMESPAN)
			{
				throw global::java.lang.Throwable.__unmap(new global::java.lang.UnsupportedOperationException());
			}
			// Both an empty key and an unparsable key give 0.
			if (getName() == null || global::java.lang.String.instancehelper_length(getName()) == 0)
			{
				return 0;
			}
			try
			{
				return RsbolConverter.intToTimeSpan(global::java.lang.Integer.parseInt(getName()));
			}
			catch (global::java.lang.NumberFormatException)
			{
			}
			return 0;
		}
	
		/// <returns> Supports integer, Double, Double as Percent </returns>
		public virtual double getDouble()
		{
			if ((object)getInfoObject().getMemberValueType() == ValueType.INTEGER)
			{
				// Integer members delegate to getInt, so its exceptions propagate from here.
				return getInt();
			}
	
			if ((object)getInfoObject().getMemberValueType() != ValueType.DOUBLE && (object)getInfoObject().getMemberValueType() != ValueType.PERCENT)
			{
				throw global::java.lang.Throwable.__unmap(new global::java.lang.UnsupportedOperationException());
			}
			// ignore leading char(*)
			string name = global::java.lang.String.instancehelper_trim(getName());
			// Uses the same prefix stripping as getInt, but an unparsable name gives 0.0 instead
			// of throwing.
			int index = global::java.lang.String.instancehelper_indexOf(name, ' ');
			if (index > 0)
			{
				name = global::java.lang.String.instancehelper_substring(name, index + 1);
			}
			try
			{
				return global::java.lang.Double.parseDouble(name);
			}
			catch (global::java.lang.NumberFormatException)
			{
			}
			return 0.0;
		}
	
		public override string ToString()
		{
			// Produces "name (text)", using getText's fallback chain for the part in parentheses.
			return new global::java.lang.StringBuilder(global::java.lang.String.valueOf((object)getName())).append(" (").append(getText()).append(")").ToString();
		}
	}
	
}
