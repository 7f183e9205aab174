/*
 * Presents one virtual line element of a table design, such as an added tuple line, as a
 * query-view characteristic member, so that result-set consumers can handle it like an ordinary
 * member. The member's identity comes from the id of the operation behind the virtual element. Its
 * texts come from the text property of the first grid point that a point address resolves to
 * through the table design manager's engine. Most value, selection, document, key-figure and RRI
 * queries answer with fixed empty results such as null, false, zero or NOT_CONTAINED. Equality and
 * hashing use only the manager and the virtual element.
 */
namespace dramevel.ip.bi.bicsmodules.tabledesign.api.resultset
{


using ICharacteristicMemberBase = dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.ICharacteristicMemberBase;
using ITableDesignOperationAddLineTuple = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperationAddLineTuple;
using ITableDesignProperty = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignProperty;
using ITableDesignQvCharacteristicMemberVirtual = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignQvCharacteristicMemberVirtual;
using ITableDesignSemanticPoint = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticPoint;
using IObjectProviderAccess = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess;
using TdPoint = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint;
using IQueryView = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView;
using IQvCharacteristic = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic;
using IQvCharacteristicMember = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember;
using IQvDataCell = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvDataCell;
using IQvInfoObject = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvInfoObject;
using IQvCharacteristicMemberVirtual = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMemberVirtual;
using IQvAttributeMember = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttributeMember;
using IQvContext = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext;
using IQvNode = dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvNode;
using IProviderInfoObjectMember = dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember;
using Date = global::java.util.Date;
using List = global::java.util.List;
using IAttribute = dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttribute;
using IAttributeMember = dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttributeMember;
using ICharacteristic = dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic;
using ICharacteristicMember = dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember;
using ICustomTextModifiable = dramevel.ip.bi.bics.dataaccess.consumer.selector.ICustomTextModifiable;
using ICustomTextSupport = dramevel.ip.bi.bics.dataaccess.consumer.selector.ICustomTextSupport;
using ICustomTextSupportability = dramevel.ip.bi.bics.dataaccess.consumer.selector.ICustomTextSupportability;
using IInfoObject = dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject;
using IInfoObjectMember = dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember;
using INode = dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INode;
using ISelector = dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector;
using ISelection = dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ISelection;
using ISingleMember = dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.ISingleMember;
using IComponent = dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent;
using StructureMember = dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.StructureMember;
using SingleMember = dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection.SingleMember;
using IBIResourceList = dramevel.ip.bi.bics.dataaccess.consumer.km.IBIResourceList;
using IDocumentsEnabled = dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled;
using IMdKeyfigure = dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdKeyfigure;
using Presentation = dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation;
using PresentationType = dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType;
using MemberType = dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType;
using MemberKeyType = dramevel.ip.bi.bics.dataaccess.@base.constants.MemberKeyType;
using IntersectionType = dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.IntersectionType;
using TableDesignManager = dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager;
using ITdCharacteristicNatural = dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural;
using TdPointAddress = dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.TdPointAddress;
using ITdPointAddress = dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.ITdPointAddress;
using TdCharacteristicPresentation = dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.presentation.TdCharacteristicPresentation;
using TdOperationAddLineTupleElement = dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.TdOperationAddLineTupleElement;
using ITdOperationAddLine = dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.ITdOperationAddLine;
using ITdVirtualTupleElement = dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.ITdVirtualTupleElement;
using ITdTupleElementNatural = dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElementNatural;
using TableDesignSemanticPoint = dramevel.ip.bi.bicsmodules.tabledesign.api.address.TableDesignSemanticPoint;
using TableDesignSemanticPointModifiable = dramevel.ip.bi.bicsmodules.tabledesign.api.address.cell.TableDesignSemanticPointModifiable;
using TableDesignOperationAddLineTuple = dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperationAddLineTuple;
using IDomWriter = dramevel.ip.bi.@base.service.xml.IDomWriter;
using ModifiableList = dramevel.ip.bi.@base.application.@base.impl.ModifiableList;
using IUnmodifiableList = dramevel.ip.bi.@base.application.@base.IUnmodifiableList;
using IBIRRISender = dramevel.ip.bi.@base.application.rri.ISender;
using IRRIReceiver = dramevel.ip.bi.@base.application.rri.IReceiver;
using IRRIResult = dramevel.ip.bi.@base.application.rri.IResult;
using ISessionAnchor = dramevel.ip.bi.@base.service.session.ISessionAnchor;
using Object = global::java.lang.Object;
using UnsupportedOperationException = global::java.lang.UnsupportedOperationException;
using IObject = dramevel.ip.bi.@base.application.@base.IObject;
using IDestructible = dramevel.ip.bi.@base.application.@base.impl.IDestructible;
using IStateDomWriter = dramevel.ip.bi.@base.service.xml.IStateDomWriter;
using ISessionBoundObject = dramevel.ip.bi.@base.service.session.ISessionBoundObject;
using SemanticValueType = dramevel.ip.bi.@base.application.@base.SemanticValueType;

/// <summary>
/// The three references are set once in the constructor and never reassigned, so every method reads
/// the same manager, characteristic and element for the whole lifetime of the instance.
/// </summary>
public class TableDesignQvCharacteristicMemberVirtual : Object, ITableDesignQvCharacteristicMemberVirtual, IObjectProviderAccess, ICharacteristicMemberBase
{
    /// <summary>
    /// The element this member stands for. It supplies the operation id, the point address and the
    /// public operation, and it is one of the two fields compared in equals.
    /// </summary>
    private ITdVirtualTupleElement virtualElement;
    /// <summary>
    /// Supplies the engine, both query views and the session anchor. It is the other field compared
    /// in equals and hashCode.
    /// </summary>
    private TableDesignManager tdm;
    /// <summary>
    /// Used only for texts and for resolving the characteristic. It is left out of equals and
    /// hashCode, so two instances that differ only in this field compare equal.
    /// </summary>
    private ITdCharacteristicNatural characteristic;

    /// <summary>
    /// Arguments are stored without checks; a null virtualElement or tdm surfaces later as a
    /// NullReferenceException in the methods that dereference them.
    /// </summary>
    public TableDesignQvCharacteristicMemberVirtual(TableDesignManager tdm, ITdCharacteristicNatural characteristic, ITdVirtualTupleElement virtualElement)
    {

        this.virtualElement = virtualElement;
        this.tdm = tdm;
        this.characteristic = characteristic;
    }

    public virtual ITdVirtualTupleElement getVirtualElement()
    {
        return virtualElement;
    }

    public virtual ITdPointAddress toPointAddress()
    {
        // The cast requires the virtual element to also implement ITdOperationAddLine, otherwise
        // an InvalidCastException is thrown; the engine's matrix information turns the operation
        // into a grid address.
        return ((ITdOperationAddLine)virtualElement).toPoint(tdm.getEngine().getMatrixInformation());
    }

    public virtual TableDesignSemanticPoint getSemanticPoint()
    {
        // The semantic point is derived from the public operation object, so it carries the same
        // cast requirement as getOperation.
        return getOperation().toPoint();
    }

    public virtual TableDesignOperationAddLineTuple getOperation()
    {
        // The manager converts the internal element into its public operation; the cast throws if
        // that operation is not an add-line-tuple operation.
        return (TableDesignOperationAddLineTuple)getVirtualElement().toTableDesignOperation(tdm);
    }

    public virtual string getName()
    {
        // The name is the string form of the operation id; the member identifier, the global
        // member identifier and, through GetHashCode, the internal id all derive from this same
        // id.
        return virtualElement.getOperation().getId().ToString();
    }


    public virtual string getMemberIdentifier()
    {
        return getName();
    }


    /// <summary>
    /// Resolves the address to grid points through the engine and reads the text property of only
    /// the first point. An empty point list or a missing text property yields an empty string; a
    /// null property value yields null, and a non-string value throws on the cast.
    /// </summary>
    private string getText(ITdPointAddress pointAddress)
    {
        List pointLocations = pointAddress.getPointLocations(tdm.getEngine());
        if (pointLocations.isEmpty())
        {
            return "";
        }
        // For example, if the address resolves to points (2,5) and (2,6), only the cell at x=2,
        // y=5 supplies the text.
        TdPoint point = (TdPoint) pointLocations.get(0);
        ITableDesignProperty property = TableDesignSemanticPointModifiable.getInstance(tdm, point.getX(), point.getY()).getTextProperties();
        if (property == null)
        {
            return "";
        }
        return (string) property.getValue();
    }

    public virtual string getText()
    {
        // The address is built from the characteristic itself plus the element, which differs from
        // the operation-based address that toPointAddress produces.
        return getText(new TdPointAddress(characteristic, virtualElement));
    }

    public virtual string getValue(Presentation presentation)
    {
        // Wrapping the characteristic with the presentation lets each presentation address its own
        // text cell for the same element.
        return getText(new TdPointAddress(new TdCharacteristicPresentation(characteristic, presentation), virtualElement));
    }

    public virtual IQvCharacteristic getCharacteristic()
    {
        // Resolved against the legacy query view, whereas getSelector and getQueryView return
        // tdm.getQueryView().
        return characteristic.getQvCharacteristic(tdm.getLegacyQueryView());
    }

    public virtual IQvNode getNode()
    {
        // A virtual member has no hierarchy node.
        return null;
    }



    /// <summary>
    /// The member serves as its own perma object even though isPermaObject reports false.
    /// </summary>
    public virtual IQvCharacteristicMember getPermaObject()
    {
        return this;
    }

    public virtual IQvAttributeMember getAttributeMember(IAttribute attribute)
    {
        return null;
    }

    public virtual IQvCharacteristicMember retrievePermaObject()
    {
        return this;
    }

    public virtual IQueryView getSelector()
    {
        return tdm.getQueryView();
    }

    public virtual IQvInfoObject getInfoObject()
    {
        return getCharacteristic();
    }

    public virtual IQvCharacteristicMember getCreatorMember()
    {
        // Only a TdOperationAddLineTupleElement has a creator; its address is cast to a natural
        // tuple element and mapped to a member of the legacy query view. Any other element type
        // returns null.
        if (getVirtualElement() is TdOperationAddLineTupleElement)
        {
            return ((ITdTupleElementNatural)((TdOperationAddLineTupleElement)getVirtualElement()).getAddress()).getQvCharacteristicMember(tdm.getLegacyQueryView());
        }
        else
        {
            return null;
        }
    }

    public virtual object getProviderObject()
    {
        return null;
    }

    public virtual List getPointLocations()
    {
        // Uses the operation-based address from toPointAddress, not the characteristic-based
        // address that the text methods build.
        return toPointAddress().getPointLocations(tdm.getEngine());
    }

    public virtual MemberType getType()
    {
        return MemberType.MEMBER;
    }

    public virtual SemanticValueType getSubType()
    {
        return SemanticValueType.UNKNOWN;
    }

    public virtual bool hasSubType()
    {
        return false;
    }


    public virtual int getInternalId()
    {
        // Equal operation ids give equal internal ids, and different ids can still collide because
        // this is only a hash code.
        return virtualElement.getOperation().getId().GetHashCode();
    }

    public virtual string getGlobalMemberIdentifier()
    {
        return getMemberIdentifier();
    }

    public virtual bool hasAlternativeName()
    {
        return false;
    }


    /// <summary>
    /// Returns the member text even though hasAlternativeName reports false.
    /// </summary>
    public virtual string getAlternativeName()
    {
        return getText();
    }

    public virtual string getValue(Presentation presentation, PresentationType presentationType)
    {
        // The presentation type is ignored; values and base values all come from the
        // presentation-specific text cell.
        return getValue(presentation);
    }

    public virtual string getBaseValue(Presentation presentation)
    {
        return getValue(presentation);
    }

    public virtual string getBaseValue(Presentation presentation, PresentationType presentationType)
    {
        return getValue(presentation);
    }

    public virtual int getInt()
    {
        // The typed getters return zero, false or null because a virtual member carries no typed
        // value.
        return 0;
    }

    public virtual double getDouble()
    {
        return 0;
    }

    public virtual Date getDate()
    {
        return null;
    }

    public virtual long getTimeSpan()
    {
        return 0;
    }

    public virtual bool getBoolean()
    {
        return false;
    }

    public virtual long getLong()
    {
        return 0;
    }

    public virtual string getDisplayString()
    {
        // Every display-string overload ignores its arguments and returns the plain member text.
        return getText();
    }

    public virtual string getDisplayString(PresentationType presentationType)
    {
        return getText();
    }

    public virtual string getDisplayString(bool omitAttributes)
    {
        return getText();
    }

    public virtual string getDisplayString(PresentationType presentationType, bool omitAttributes)
    {
        return getText();
    }

    public virtual ISingleMember createSelection()
    {
        // The new selection has no member data set on it and is flagged to ignore its component.
        SingleMember selection = new SingleMember();
        selection.setShouldIgnoreComponent(true);
        return selection;
    }

    public virtual IntersectionType containedInSelection(IComponent component, string memberPath)
    {
        // A virtual member is reported as outside every selection, whatever the component or
        // member path.
        return IntersectionType.NOT_CONTAINED;
    }

    public virtual IntersectionType containedInSelection(IComponent component)
    {
        return IntersectionType.NOT_CONTAINED;
    }

    public virtual bool isPermaObject()
    {
        return false;
    }

    public virtual bool hasInputStringForSelection()
    {
        return false;
    }

    public virtual string getInputStringForSelection()
    {
        return null;
    }

    public virtual bool hasDocuments()
    {
        // The document and RRI queries below report no documents, no receivers and no result.
        return false;
    }

    public virtual IBIResourceList getDocuments()
    {
        return null;
    }

    public virtual bool isRRISender()
    {
        return false;
    }

    public virtual List getRRIReceivers()
    {
        return null;
    }

    public virtual bool isGenericRRISender()
    {
        return false;
    }

    public virtual IRRIResult processGenericRRI()
    {
        return null;
    }

    public virtual bool subComponentsHaveDifferentRRIReceivers()
    {
        return false;
    }

    public virtual IQueryView getQueryView()
    {
        return tdm.getQueryView();
    }

    public virtual IQvCharacteristic getQvCharacteristic()
    {
        return getCharacteristic();
    }

    public virtual bool isHighlighted()
    {
        return false;
    }

    public virtual bool hasSelection()
    {
        return false;
    }

    public virtual ISelection getSelection()
    {
        return null;
    }

    public virtual bool hasKeyfigure()
    {
        return false;
    }

    public virtual IMdKeyfigure getKeyfigure()
    {
        return null;
    }

    public virtual IUnmodifiableList getDataCells()
    {
        // An empty list rather than null, so callers can iterate it without a null check.
        return ModifiableList.createEmptyUnmodifiableList();
    }

    public override int hashCode()
    {
        // Combines the two equality fields with prime 31, and a null field contributes 0. For
        // example, hashes 7 and 3 give 31*1+7=38, then 31*38+3=1181.
        int prime = 31;
        int result = 1;
        result = prime * result + ((tdm != null) ? tdm.GetHashCode() : 0);
        result = prime * result + ((virtualElement != null) ? virtualElement.GetHashCode() : 0);
        return result;
    }

    public override bool equals(object obj)
    {
        // Reference match short-cuts; then null and type checks run (instances of subclasses pass
        // the is test), followed by null-aware comparisons of tdm and virtualElement.
        if (this == obj)
            return true;
        if (obj == null)
            return false;
        if (!(obj is TableDesignQvCharacteristicMemberVirtual))
            return false;
        TableDesignQvCharacteristicMemberVirtual other = (TableDesignQvCharacteristicMemberVirtual) obj;
        if (tdm == null)
        {
            if (other.tdm != null)
                return false;
        }
        else if (!tdm.Equals(other.tdm))
            return false;
        if (virtualElement == null)
        {
            if (other.virtualElement != null)
                return false;
        }
        else if (!virtualElement.Equals(other.virtualElement))
            return false;
        return true;
    }

    public virtual IProviderInfoObjectMember getProviderMember()
    {
        return null;
    }

    /// <summary>
    /// No resources or state are owned, so destroying and writing state have nothing to do.
    /// </summary>
    public virtual void destroy()
    {
    }

    public virtual void writeStateIntoDom(IDomWriter domWriter, long mode)
    {
    }

    public virtual ISessionAnchor getSessionAnchor()
    {
        // The session anchor is the one belonging to the owning manager.
        return tdm.getSessionAnchor();
    }

    public virtual bool setCustomText(string customText)
    {
        // Custom texts are not supported, as supportsCustomText and hasCustomText also report.
        throw new UnsupportedOperationException();
    }

    public virtual bool hasCustomText()
    {
        return false;
    }

    public virtual bool supportsCustomText()
    {
        return false;
    }

    public virtual MemberKeyType getKeyType()
    {
        // The key type is always regular, with no alternative key types.
        return MemberKeyType.REGULAR_KEY;
    }

    // The interfaces declare the more general return types; these hand on to the typed methods.
    global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember.getCharacteristic()
    {
        // Each explicit implementation forwards to its public counterpart, so changing a public
        // method also changes what callers see through the interface view.
        return getCharacteristic();
    }

    global::dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INode global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember.getNode()
    {
        return getNode();
    }

    global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember.getPermaObject()
    {
        return getPermaObject();
    }

    global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember.retrievePermaObject()
    {
        return retrievePermaObject();
    }

    global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext.getSelector()
    {
        // Through the IContext view the selector is the same non-legacy query view that
        // getQueryView returns.
        return getSelector();
    }

    global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttributeMember global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember.getAttributeMember(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttribute attribute)
    {
        return getAttributeMember(attribute);
    }

    global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember.getInfoObject()
    {
        return getInfoObject();
    }

    global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember.getPermaObject()
    {
        return getPermaObject();
    }

    global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember.retrievePermaObject()
    {
        return retrievePermaObject();
    }

    global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperationAddLineTuple global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignQvCharacteristicMemberVirtual.getOperation()
    {
        // Returns the typed operation, so it carries the same cast requirement as the public
        // getOperation.
        return getOperation();
    }

    global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticPoint global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignQvCharacteristicMemberVirtual.getSemanticPoint()
    {
        return getSemanticPoint();
    }
} // end of class TableDesignQvCharacteristicMemberVirtual
} // end of namespace dramevel.ip.bi.bicsmodules.tabledesign.api.resultset
