/*
 * A design-time member of an info object wraps a provider member, held as providerObject by the
 * base class, and passes type, value, date, int, double and time-span reads straight to it. It
 * builds a global identifier from the type name, the info object name and the member name on first
 * request, then keeps it in a field. Its display string comes from member access presentations:
 * node members use their node type as the source and other members use their info object. The
 * non-empty values are joined with spaces, attribute text from a subclass hook can be appended,
 * and getText is the fallback when nothing was collected. Subclasses supply the info object
 * through getInternalInfoObject, and the public and interface forms of getInfoObject both lead
 * there.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using java.lang;
using java.util;
using dramevel.ip.bi.bics.dataaccess.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.@base.impl;
using dramevel.ip.bi.bics.dataaccess.consumer.designtime.model;
using dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.hierarchy;
using dramevel.ip.bi.bics.dataaccess.provider.designtime;
using dramevel.ip.bi.util.builder.bi;
using IKVM.Attributes;

 namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model
{
[Implements(new string[] {"dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMember"})]
[Signature(
                                                            "<E::Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDtInfoObjectMember;>Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/designtime/DtObject<TE;>;Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/model/IDtInfoObjectMember;")]
public abstract class DtInfoObjectMember : DtObject, IDtInfoObjectMember
{
    // Null until getGlobalMemberIdentifier first runs; after that the stored value is returned
    // unchanged.
    protected internal string globalIdentifier;

    [LineNumberTable(45)]
    public virtual MemberType getType()
    {
        // The cast relies on providerObject being the IProviderDtInfoObjectMember passed to the
        // constructor; the same holds for every provider read below.
        return ((IProviderDtInfoObjectMember) providerObject).getType();
    }

    [LineNumberTable(new byte[]
                     {
                         159, 174, 103
                     })]
    [Signature("(TE;)V")]
    protected internal DtInfoObjectMember(IProviderDtInfoObjectMember providerMember) : base(providerMember)
    {
    }

    [LineNumberTable(new byte[]
                     {
                         159, 179, 107, 159, 8
                     })]
    public virtual string getGlobalMemberIdentifier()
    {
        // The identifier is computed once, so later calls skip serialization.
        if (this.globalIdentifier == null)
        {
            // The parts go in a fixed order: type name, info object name, member name.
            this.globalIdentifier = ComponentSerializer.serialize(getType().getName(), getInfoObject().getName(),
                                                                  getName());
        }

        return this.globalIdentifier;
    }

    // Subclasses name their info object with its own type under getInfoObject; through this
    // class it is reached by way of getInternalInfoObject.
    public virtual IDtInfoObjectInternal getInfoObject()
    {
        return getInternalInfoObject();
    }

    // Each subclass must supply the info object that owns this member; getInfoObject and
    // getInputStringForSelection both depend on it.
    public abstract IDtInfoObjectInternal getInternalInfoObject();

    [LineNumberTable(55)]
    public virtual string getDisplayString()
    {
        // The parameterless form always includes attribute text.
        return getDisplayString(false);
    }

    [LineNumberTable(new byte[]
                     {
                         159, 127, 99, 176, 112, 108, 101, 167, 191, 1,
                         124, 138, 116, 107, 105, 101, 243, 57, 233, 77,
                         102, 199, 107, 137
                     })]
    public virtual string getDisplayString(bool omitAttributes)
    {
        BiStringBuilder stringBuilder =
                BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof (DtInfoObjectMember).TypeHandle));
        object presentationSource;
        // Nodes take their presentations from the node type and other members from their info
        // object; the cast requires that node members implement IDtNode.
        if (getType().isNode())
        {
            presentationSource = ((IDtNode) this).getNodeType();
        }
        else
        {
            presentationSource = getInfoObject();
        }

        IDtInfoObject infoObject = presentationSource as IDtInfoObject;
        // A source that is not an IDtInfoObject is rejected with IncompatibleClassChangeError
        // before any presentation is read.
        if (!(presentationSource is IDtInfoObject) && presentationSource != null)
        {
            throw new IncompatibleClassChangeError(
                    "dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObject");
        }

        IRestrictedModifiableList presentations = infoObject.getMemberAccessPresentations();
        {
            Iterator iterator = ((List) presentations).iterator();
            while (iterator.hasNext())
            {
                Presentation presentation = (Presentation) iterator.next();
                string presentationValue = getValue(presentation);
                // Null and empty values are skipped; for values "A", "", "B" the builder ends up
                // holding "A B".
                if (presentationValue != null && java.lang.String.instancehelper_length(presentationValue) > 0)
                {
                    // The space goes in only between values, so the result has no leading or
                    // doubled separator.
                    if (stringBuilder.length() == 0)
                    {
                        stringBuilder.append(presentationValue);
                    }
                    else
                    {
                        stringBuilder.append(" ").append(presentationValue);
                    }
                }
            }
        }
        // Attribute text is added after the presentation values through the hook, which adds
        // nothing in this class.
        if (!omitAttributes)
        {
            getAttributeDisplayString(stringBuilder);
        }

        // When no presentation produced text and no attributes were added, the member's plain text
        // is returned instead.
        if (stringBuilder.length() == 0)
        {
            return getText();
        }

        return stringBuilder.resolveAndRelease();
    }

    [LineNumberTable(50)]
    public virtual string getValue(Presentation presentation)
    {
        return ((IProviderDtInfoObjectMember) providerObject).getValue(presentation);
    }

    // The hook is empty here; subclasses override it to append attribute text to the shared
    // builder.
    protected internal virtual void getAttributeDisplayString(BiStringBuilder stringBuilder)
    {
    }

    public virtual bool hasInputStringForSelection()
    {
        return true;
    }

    [LineNumberTable(114)]
    public virtual string getInputStringForSelection()
    {
        // The info object formats the input string and receives this member as the argument.
        return getInfoObject().getInputStringForMember(this);
    }

    [LineNumberTable(122)]
    public virtual Date getDate()
    {
        return ((IProviderDtInfoObjectMember) providerObject).getDate();
    }

    [LineNumberTable(127)]
    public virtual int getInt()
    {
        return ((IProviderDtInfoObjectMember) providerObject).getInt();
    }

    [LineNumberTable(132)]
    public virtual double getDouble()
    {
        return ((IProviderDtInfoObjectMember) providerObject).getDouble();
    }

    [LineNumberTable(137)]
    public virtual long getTimeSpan()
    {
        return ((IProviderDtInfoObjectMember) providerObject).getTimeSpan();
    }

    // This public bridge exposes the info object under the interface's return type, so overrides
    // of getInfoObject are honoured.
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
    [LineNumberTable(1)]
    [NameSig("getInfoObject", "()Ldramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObject;")]
    public virtual IDtInfoObject getDtInfoObject()
    {
        return getInfoObject();
    }

    // Interface callers go through getDtInfoObject and so get the same object as getInfoObject.
    [HideFromJava]
    IDtInfoObject IDtInfoObjectMember.getInfoObject()
    {
        return getDtInfoObject();
    }
}
}
