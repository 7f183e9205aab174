/*
 * Represents the node type of a parent-child hierarchy by forwarding every call to one of two
 * objects given at construction. Name, text, alternative name, value types and the technical flag
 * come from the parent-child dimension. Member lists, sorting, selection components, compatibility
 * and capabilities come from the hierarchy. getMember is the one mixed case: a dimension produces
 * a new upgradable literal member tied to this node type, and anything else asks the hierarchy.
 * Several methods cast these objects to wider interfaces, so both objects must implement those
 * interfaces.
 */
using java.lang;
using java.util;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.@base;
using dramevel.ip.bi.bics.dataaccess.provider.metadata;
using dramevel.ip.bi.bics.dataaccess.provider.metadata.optional;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.hierarchy;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members;
using dramevel.ip.bi.bics.poly.api.types;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable;
using dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.literal;

namespace dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy
{
    public class MokuNodeTypeParentChild : Object, IMokuNodeType, IProviderQvNodeType,
        IProviderQvInfoObject, IProviderInfoObject, IProviderMdInfoObject, IObject, 
        IProviderNodeType, IProviderMemberAccessSupport, IProviderMdMemberAccessSupport, IProviderCapability
    {
        /// <summary>
        /// Target of member access, selection and capability calls.
        /// </summary>
        private IMokuHierarchy hierarchy;
        /// <summary>
        /// Source of the name and text values; getPolyValueType also needs it to be an
        /// IMokuNodeType.
        /// </summary>
        private IMokuDrillableWithHierarchy parentChildDimension;

        /// <summary>
        /// Neither argument is checked, so a null only fails on the first call forwarded to it.
        /// </summary>
        public MokuNodeTypeParentChild(IMokuHierarchy hierarchy, IMokuDrillableWithHierarchy parentChildDimension)
        {
            this.hierarchy = hierarchy;
            this.parentChildDimension = parentChildDimension;
        }

        public virtual string getName()
        {
            return parentChildDimension.getName();
        }

        public virtual IMokuHierarchy getHierarchy()
        {
            return hierarchy;
        }

        /// <summary>
        /// The id is the dimension's name, so two node types over dimensions with the same name
        /// report the same id.
        /// </summary>
        public virtual string getId()
        {
            return getName();
        }

        public virtual IProviderInfoObjectMember getMember(string name)
        {
            // A member is built here only when the dimension is also an IMokuDimension. The new
            // literal keeps this node type, the hierarchy and the requested name.
            if (parentChildDimension is IMokuDimension)
            {
                return new MokuDimensionMemberNodeLiteralUpgradable((IMokuDimension)parentChildDimension, hierarchy, name, this);
            }

            // Otherwise the hierarchy resolves the name itself.
            return hierarchy.getMember(name);
        }

        public virtual List getMembers(List names)
        {
            // Every getMembers overload casts the hierarchy to IProviderMemberAccessSupport, so a
            // hierarchy without that interface throws InvalidCastException here.
            return ((IProviderMemberAccessSupport)hierarchy).getMembers(names);
        }

        public virtual List getMembers()
        {
            return ((IProviderMemberAccessSupport)hierarchy).getMembers();
        }

        public virtual List getMembers(int maxMembers)
        {
            return ((IProviderMemberAccessSupport)hierarchy).getMembers(maxMembers);
        }

        public virtual List getMembers(IProviderComponent selection)
        {
            return ((IProviderMemberAccessSupport)hierarchy).getMembers(selection);
        }

        public virtual List getMembers(IProviderComponent selection, int maxMembers)
        {
            return ((IProviderMemberAccessSupport)hierarchy).getMembers(selection, maxMembers);
        }

        public virtual List getMembers(IProviderSelection spaceRestriction, IProviderComponent searchSelection)
        {
            return ((IProviderMemberAccessSupport)hierarchy).getMembers(spaceRestriction, searchSelection);
        }

        public virtual List getMembers(IProviderSelection spaceRestriction, IProviderComponent searchSelection, int maxMembers)
        {
            return ((IProviderMemberAccessSupport)hierarchy).getMembers(spaceRestriction, searchSelection, maxMembers);
        }

        /// <summary>
        /// Sorting, selection and presentation settings are taken from the hierarchy, so member
        /// access here behaves as it does on the hierarchy.
        /// </summary>
        public virtual IProviderSorting getMemberAccessSorting()
        {
            return hierarchy.getMemberAccessSorting();
        }

        public virtual IProviderSelectionCapabilities getMemberAccessSelectionCapabilities()
        {
            return hierarchy.getMemberAccessSelectionCapabilities();
        }

        public virtual IProviderComponent createSelectionComponent(Selection.ComponentType componentType)
        {
            return hierarchy.createSelectionComponent(componentType);
        }

        public virtual IProviderComponentList createSelectionComponentList()
        {
            return hierarchy.createSelectionComponentList();
        }

        public virtual IProviderLiteralMember createPresentationLiteralMember()
        {
            return hierarchy.createPresentationLiteralMember();
        }

        /// <summary>
        /// Compatibility is judged by the hierarchy, not by this node type.
        /// </summary>
        public virtual bool isCompatible(IProviderInfoObject other)
        {
            return hierarchy.isCompatible(other);
        }

        public virtual Selection.SelectionPresentationType getDefaultSelectorPresentation()
        {
            return hierarchy.getDefaultSelectorPresentation();
        }

        public virtual bool supports(CapabilityBase capability)
        {
            return hierarchy.supports(capability);
        }

        public virtual List getSupportedCapabilities()
        {
            return hierarchy.getSupportedCapabilities();
        }

        /// <summary>
        /// From here on, naming and text queries read the parent-child dimension.
        /// </summary>
        public virtual bool hasAlternativeName()
        {
            return parentChildDimension.hasAlternativeName();
        }

        public virtual string getAlternativeName()
        {
            return parentChildDimension.getAlternativeName();
        }

        public virtual string getText()
        {
            return parentChildDimension.getText();
        }

        public virtual ValueType getMemberValueType()
        {
            return parentChildDimension.getMemberValueType();
        }

        public virtual bool haveMembersText()
        {
            return parentChildDimension.haveMembersText();
        }

        public virtual string getBaseInfoObjectName()
        {
            return parentChildDimension.getBaseInfoObjectName();
        }

        public virtual bool isTechnicalNodeType()
        {
            return parentChildDimension.isTechnicalNodeType();
        }

        /// <summary>
        /// The dimension is cast to IMokuNodeType; a dimension that does not implement it throws
        /// InvalidCastException.
        /// </summary>
        public virtual PolyValueType getPolyValueType()
        {
            return ((IMokuNodeType)parentChildDimension).getPolyValueType();
        }

        /// <summary>
        /// The explicit IProviderNodeType member returns the same hierarchy as the public getter,
        /// typed as IProviderHierarchy.
        /// </summary>
        IProviderHierarchy IProviderNodeType.getHierarchy()
        {
            return getHierarchy();
        }
    }
}
