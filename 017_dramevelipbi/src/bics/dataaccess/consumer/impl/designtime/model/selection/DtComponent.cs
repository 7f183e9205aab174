/*
 * Abstract base for one selection component of a design-time info object, holding that info object
 * and the matching provider component. It turns the component's single selection-option line into
 * text and back. getInputString wraps the line that a subclass supplies through getInputSelOptLine
 * in a one-line table and renders it. setInputString parses text, accepts exactly one line, turns
 * an SK operator into EQ when needed and hands the line to the subclass's setInput. Special-key
 * awareness is fixed in the constructor, and destroy drops both references, so methods that use
 * them fail afterwards.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.bics.dataaccess.consumer.designtime.model;
using dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.parser;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.exceptions;
using dramevel.ip.bi.bics.dataaccess.provider.designtime.selection;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using ikvm.@internal;
using ikvm.runtime;


namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.selection
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection.IDtComponent" })]
	[Signature("<T::Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/selection/IProviderDtComponent" +
		";>Ljava/lang/Object;Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/model" +
		"/selection/IDtComponent;")]
	public abstract class DtComponent : global::java.lang.Object, dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection.IDtComponent, dramevel.ip.bi.@base.application.@base.impl.IDestructible
	{
		[LineNumberTable(new byte[]
		{
			159, 184, 104, 103, 103, 116
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/designtime/model/IDtInfoObject" +
			"Internal;TT;)V")]
		internal DtComponent(IDtInfoObjectInternal infoObject, IProviderDtComponent providerObject)
		{
			this.infoObject = infoObject;
			this.providerComponent = providerObject;
			// Computed once, from whether the info object's provider object implements
			// IProviderSpecialKeyMembersAccessor; a later change of provider object is not
			// reflected here.
			this.isSpecialKeyAware = infoObject.getProviderObject() is IProviderSpecialKeyMembersAccessor;
		}

		[HideFromReflection]
		public abstract bool isSingleMemberSelection(bool allowNode);

		[LineNumberTable(55)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType getType()
		{
			return this.providerComponent.getType();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(60)]
		public virtual bool isSingleMemberSelection()
		{
			// Overload that does not accept hierarchy nodes as a single member.
			return this.isSingleMemberSelection(false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			53, 107, 171, 103, 120, 127, 1, 103
		})]
		public virtual string getInputString()
		{
			// Callers should check hasInputString first; without an input line this throws
			// UnsupportedOperationException instead of returning null.
			if (!this.hasInputString())
			{
				object exception = new global::java.lang.UnsupportedOperationException();
				throw global::java.lang.Throwable.__unmap((Exception)exception);
			}
			ISelOptLine inputSelOptLine = this.getInputSelOptLine();
			// This changes the line the subclass returned: when the component is not special-key
			// aware, the line ignores the hash character when escaping.
			inputSelOptLine.setIgnoreHashWhenEscaping(!this.isSpecialKeyAware);
			// A new table is made on each call from the session anchor's factory; it holds only
			// this one line, so the table's own rendering yields the text.
			ISelOptTable selOptTable = (ISelOptTable)ISelOptTable.FACTORY.instantiateObject(this.infoObject.getApplication().getSessionAnchor());
			selOptTable.add(inputSelOptLine);
			return selOptTable.getInputString();
		}

		protected internal abstract ISelOptLine getInputSelOptLine();

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(98)]
		public virtual bool hasInputString()
		{
			// Whether there is input depends only on the subclass returning a non-null line.
			bool result = this.getInputSelOptLine() != null;
			return result;
		}

		public virtual IDtInfoObjectInternal getInfoObject()
		{
			return this.infoObject;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			66, 102, 162, 124, 194, 127, 1, 119, 167, 98,
			135, 127, 0, 102, 162, 255, 12, 59, 235, 72,
			102, 123, 139, 191, 39, 98, 97, 127, 34
		})]
		public virtual bool setInputString(string @string)
		{
			// Null text changes nothing and reports false.
			if (@string == null)
			{
				return false;
			}
			// Text equal to the current rendering returns false before any parsing, so setInput is
			// not called and no message is raised.
			if (this.hasInputString() && global::java.lang.String.instancehelper_equals(@string, this.getInputString()))
			{
				return false;
			}
			try
			{
				// The parser is set up with the same session anchor and the raw text; a malformed
				// string surfaces as a ParseException from here or from getInput.
				ISelOptParser selOptParser = (ISelOptParser)ISelOptParser.FACTORY.instantiateObject(this.infoObject.getApplication().getSessionAnchor());
				selOptParser.setup(this.infoObject.getApplication().getSessionAnchor(), @string);
				ISelOptTable input = selOptParser.getInput();
				ISelOptLine selOptLine = null;
				global::java.util.Iterator iterator = input.iterator();
				// Only single-line input is accepted: with two lines, the first pass stores line
				// one and the second pass finds it set and returns false. With no lines the
				// variable stays null and the method returns false below.
				while (iterator.hasNext())
				{
					if (selOptLine != null)
					{
						return false;
					}
					selOptLine = (ISelOptLine)iterator.next();
				}
				if (selOptLine != null)
				{
					// An SK line is kept only when the component is special-key aware; otherwise
					// it is downgraded to a plain EQ before being applied.
					if (selOptLine.getOperator() == dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptOperator.SK && !this.isSpecialKeyAware)
					{
						selOptLine.setOperator(dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptOperator.EQ);
					}
					// The outcome is whatever the subclass's setInput reports.
					return this.setInput(selOptLine);
				}
				return false;
			}
			catch (ParseException)
			{
				// A parse failure is not rethrown: it becomes an ERROR message with key
				// InvalidFormat and arguments (info object text, raw string), and the method
				// returns false. Other exception types still propagate.
				this.infoObject.getApplication().getMessageManagerBase().addMessage(dramevel.ip.bi.@base.application.message.Level.ERROR, ClassLiteral<RequestedObjects>.Value, "InvalidFormat", new object[]
				{
					this.getInfoObject().getText(),
					@string
				});
				return false;
			}
		}

		[HideFromReflection]
		public abstract string getDisplayString(bool isLongTextMode);

		[LineNumberTable(157)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string getDisplayString()
		{
			// Overload that uses short text mode.
			return this.getDisplayString(false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			118, 130, 112, 108, 135, 140, 153, 144, 153, 103,
			115, 102, 229, 55, 232, 81
		})]
		protected internal virtual IDtInfoObjectMember getHierarchyNodeForInput(ISelOptLine selOptLine)
		{
			// Finds the hierarchy node that an ND line names. The lookup runs only when the info
			// object is a characteristic with at least one hierarchy. In each hierarchy the line's
			// high value picks the node type, and its low value picks the member in key display.
			// The first hit wins; otherwise the result is null. Example: with an ND line of low X
			// and high T, a hierarchy lacking node type T is skipped, and the next hierarchy whose
			// type T holds X returns that member.
			IDtInfoObjectMember result = null;
			if (this.infoObject is IDtCharacteristic)
			{
				IDtCharacteristic dtCharacteristic = (IDtCharacteristic)this.infoObject;
				dramevel.ip.bi.@base.application.@base.IUnmodifiableList hierarchies = dtCharacteristic.getHierarchies();
				if (hierarchies.size() > 0)
				{
					for (global::java.util.Iterator iterator = hierarchies.iterator(); iterator.hasNext(); )
					{
						IDtHierarchy dtHierarchy = (IDtHierarchy)iterator.next();
						if (selOptLine.getOperator() == SelOptOperator.ND)
						{
							IDtNodeType dtNodeType = (IDtNodeType)dtHierarchy.getNodeTypes().get(selOptLine.getHigh());
							if (dtNodeType != null)
							{
								result = dtNodeType.getMember(selOptLine.getLow(), dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY);
								if (result != null)
								{
									break;
								}
							}
						}
					}
				}
			}
			return result;
		}

		public virtual void destroy()
		{
			// isSpecialKeyAware is kept, but anything that reaches infoObject or providerComponent
			// fails after this call.
			this.infoObject = null;
			this.providerComponent = null;
		}

		[LineNumberTable(1)]
		[HideFromJava]
		[Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
		[NameSig("getInfoObject", "()Ldramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObject;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual IDtInfoObject __n39dcf82789b5465d2b75d667()
		{
			// Bridge that returns the same object as getInfoObject, typed as IDtInfoObject for the
			// interface.
			return this.getInfoObject();
		}

		[HideFromJava]
		IDtInfoObject dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection.IDtComponent.getInfoObject()
		{
			return this.__n39dcf82789b5465d2b75d667();
		}

		protected internal abstract bool setInput(ISelOptLine selectOptLine);

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private bool isSpecialKeyAware;

		protected internal IDtInfoObjectInternal infoObject;

		[Signature("TT;")]
		protected internal IProviderDtComponent providerComponent;

		protected internal abstract void prepareSetInput(ISelOptLine selOptLine, IDtComponentList components);

		[HideFromReflection]
		public abstract bool isOnlySingleMembersSelection(bool allowNode);

		[HideFromReflection]
		public abstract IDtInfoObjectMember getSingleMember();

		[HideFromReflection]
		public abstract global::java.util.List getSingleMembers();

		[Signature("()TT;")]
		public virtual IProviderDtComponent getProviderObject()
		{
			return this.providerComponent;
		}

		[LineNumberTable(new byte[]
		{
			159, 125, 163, 151, 112, 162, 118, 194, 144, 103,
			135, 124, 226, 69
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual bool isSingleMember(IDtInfoObjectMember member, bool allowNode)
		{
			// allowNode as a flag; nonzero means node members also count as single members.
			int value = allowNode ? 1 : 0;
			// The member must be the very same info object instance (reference comparison); a null
			// member or a member of another info object gives false.
			if (member != null && member.getInfoObject() == this.getInfoObject())
			{
				// Checks run in order: a single-member type is accepted outright, a node only when
				// nodes are allowed, and a literal member only when its presentation is a key
				// presentation that is not for compounding only. Example: a node with allowNode
				// false matches none of these and yields false.
				if (member.getType().isSingleMember())
				{
					return true;
				}
				if (value != 0 && member.getType().isNode())
				{
					return true;
				}
				if (member.getType() == dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.LITERAL_MEMBER)
				{
					IDtLiteralMember literalMember = (IDtLiteralMember)member;
					dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation = literalMember.getPresentation();
					if (presentation != null && presentation.isKeyPresentation() && !presentation.forCompoundmentOnly())
					{
						return true;
					}
				}
			}
			return false;
		}
	}
}
