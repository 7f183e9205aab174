using System;
using System.Collections.Generic;

using java;
using java.lang;
using java.util;

using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using EventTypes = dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes;
using dramevel.ip.bi.bics.dataaccess.provider.@base;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.hierarchy;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy;
using dramevel.ip.bi.bics.dataaccess.provider.metadata.optional;
using dramevel.ip.bi.bics.json.api;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy
{
    /// <summary>
    /// The IProviderQvHierarchy describes a hierarchy in the query view. 
    /// As hierarchies differentiate a lot,
    /// this interface is as rudimentary as possible. It provides access
    /// to name, sorting behavior and node alignment.
    /// Please notice that a list of member restrictions is not needed as it belongs to the query
    /// data area.
    /// </summary>
    /// <seealso cref= dramevel.ip.bi.bics.dataaccess.provider.selector.hierarchy.IProviderHierarchy </seealso>
    /// <seealso cref= dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.hierarchy.IProviderQvHierarchyNodesSorting </seealso>
    /// <seealso cref= dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.hierarchy.IProviderQvHierarchySorting </seealso>
    /// <seealso cref= dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderHierarchyNode </seealso>
    public partial class INAQvStructureHierarchy : EventSource, IProviderQvHierarchy
    {
        internal dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvStructure structure;

        /// <summary>
        /// Alignment starts as TOP and can be changed only through setNodeAlignment, which raises
        /// STATE_CHANGED.
        /// </summary>
        private Alignment alignment;
        private string name;
        private bool active;
        /// <summary>
        /// Filled by callers through getRootNodes, since the constructor only creates an empty
        /// list.
        /// </summary>
        private List rootNodes;
        /// <summary>
        /// Index i holds the level with number i. getNewLevel keeps this list dense.
        /// </summary>
        private List levels;
        /// <summary>
        /// Created lazily by getSupportedCapabilities and handed out only in read-only form.
        /// </summary>
        private List capabilities;
        private int initialDrillLevel;
        private INAQvSorting hierarchySorting;

        /// <summary>
        /// The constructor which requires json and the value set.
        /// </summary>
        /// <param name="structure"> the structure </param>
        /// <param name="json"> the json </param>
        public INAQvStructureHierarchy(INAQvStructure structure, IJsonObject json)
        {
            // Set before any listener could see the object, so the first setNodeAlignment(TOP)
            // raises no event.
            alignment = Alignment.TOP; // default for initialisation
            this.structure = structure;
            // The hierarchy name is read from the "Name" member of the JSON passed in. No other
            // member is read here.
            name = json.getString("Name");
            active = true;

            rootNodes = new ArrayList();
            levels = new ArrayList();
        }

        public virtual List getRootNodes()
        {
            return rootNodes;
        }

        #region IProviderMdHierarchy Members

        /// <summary>
        /// The method to retrieve the name of the hierarchy.
        /// </summary>
        /// <returns> the name of the Provider </returns>
        /// <seealso cref= dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchy#getName() </seealso>
        public virtual string getName()
        {
            return name;
        }

        /// <summary>
        /// The method to retrieve the hierarchies state if the hierarchy is used. It is used for
        /// drilling operations or a change of alignment.
        /// </summary>
        /// <returns> <code>true</code> if the hierarchy is active/ used, else <code>false</code> </returns>
        public virtual bool isActive()
        {
            return active;
        }

        /// <summary>
        /// The supported capabilities for IProviderMdHierarchy.
        /// </summary>
        /// <returns> the supported capabilities </returns>
        public virtual List getSupportedCapabilities()
        {
            if (capabilities == null)
            {
                capabilities = new ArrayList();
                capabilities.add(ProviderMdHierarchyCapability.NODE_ALIGNMENT_TOP);
                capabilities.add(ProviderMdHierarchyCapability.NODE_ALIGNMENT_BOTTOM);
            }
            // Callers get a read-only view, so supports() always checks the same two alignment
            // capabilities.
            return Collections.unmodifiableList(capabilities);
        }

        /// <summary>
        /// The method to retrieve the Provider's level for a particular nodetype.
        /// If the hierarchy is recursive, the same HierarchyLevel will be returned,
        /// regardless of whether different NodeTypes or the same NodeType is used.
        /// </summary>
        /// <param name="number"> the number of the level </param>
        /// <returns> the hierarchy level </returns>
        public virtual INAQvStructureHierarchyLevel getLevel(int number)
        {
            // Throws for a number outside the levels already created. Use getNewLevel to create
            // missing levels.
            return (INAQvStructureHierarchyLevel)levels.get(number);
        }

        #endregion

        #region IProviderHierarchyNodeAlignment Members

        /// <summary>
        /// Returns the minimum level of the hierarchy. The minimum level has the number 0.
        /// </summary>
        public virtual INAQvStructureHierarchyLevel getMinimumLevel()
        {
            // Throws while no level has been created yet.
            return (INAQvStructureHierarchyLevel)levels.get(0);
        }

        /// <summary>
        /// Returns the maximum possible level of this hierarchy.
        /// </summary>
        public virtual INAQvStructureHierarchyLevel getMaximumLevel()
        {
            // Throws while no level has been created yet, because the index would be -1.
            return (INAQvStructureHierarchyLevel)levels.get(levels.size() - 1);
        }

        #endregion

        #region IProviderHierarchySorting Members

        /// <summary>
        /// Returns the resultset sorting settings
        /// </summary>
        public virtual INAQvSorting getResultSetSorting()
        {
            if (hierarchySorting == null)
            {
                // Called every time before the sorting object is first created.
                INAQvSorting.isw();
                hierarchySorting = new INAQvSorting(structure, Sorting.Type.HIERARCHY, PresentationType.RESULT_SET);
                // Changes to the hierarchy sorting are reported to the structure as STATE_CHANGED,
                // so the structure sees them without polling.
                hierarchySorting.registerEventListener(EventTypes.STATE_CHANGED, structure);
            }
            return hierarchySorting;
        }
        #endregion
        #region IProviderHierarchy Members

        /// <summary>
        /// The method to retrieve the name of the hierarchy.
        /// </summary>
        /// <returns> the name of the Provider </returns>
        /// <seealso cref= dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.hierarchy.IProviderHierarchy#getHierarchyName() </seealso>
        public virtual string getHierarchyName()
        {
            return getName();
        }

        /// <summary>
        /// The method to get the version of hierarchy. If no version specified, null will be returned.
        /// </summary>
        /// <returns> the version of the hierarchy </returns>
        /// <seealso cref= dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.hierarchy.IProviderHierarchy#getVersion() </seealso>
        public virtual string getVersion()
        {
            return null;
        }

        /// <summary>
        /// The method to get the valid from date of hierarchy version. If no version is used,
        /// meaning null is returned in getVersion(), this method will return null as well.
        /// </summary>
        /// <returns> the date valid from </returns>
        /// <seealso cref= dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.hierarchy.IProviderHierarchy#getVersionValidFrom() </seealso>
        public virtual Date getValidFrom()
        {
            return null;
        }

        /// <summary>
        /// The method to get the valid to date of hierarchy version. If no version is used,
        /// meaning null is returned in getVersion(), this method will return null as well.
        /// </summary>
        /// <returns> the date valid to </returns>
        /// <seealso cref= dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.hierarchy.IProviderHierarchy#getVersionValidTo() </seealso>
        public virtual Date getValidTo()
        {
            return null;
        }

        /// <summary>
        /// The method to get the default drill level. Default value for trees is 0.
        /// </summary>
        /// <returns> the default drill level </returns>
        /// <seealso cref= dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.hierarchy.IProviderHierarchy#getDefaultDrillLevel() </seealso>
        public virtual int getDefaultDrillLevel()
        {
            return 0;
        }

        /// <summary>
        /// The method to retrieve the information, whether one or more alternative name(s) exist
        /// </summary>
        /// <returns> <code>true</code> if there are alternative names, else <code>false</code> </returns>
        /// <seealso cref= dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.hierarchy.IProviderHierarchy#hasAlternativeName() </seealso>
        public virtual bool hasAlternativeName()
        {
            return false;
        }

        /// <summary>
        /// The method to retrieves the hierarchy's alternative name. 
        /// If not available <code>null</code> will be returned.
        /// </summary>
        /// <returns> the hierarchies alternative name </returns>
        /// <seealso cref= dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.hierarchy.IProviderHierarchy#getAlternativeName() </seealso>
        public virtual string getAlternativeName()
        {
            return null;
        }

        /// <summary>
        /// The method to retrieves the hierarchy's text if available. 
        /// If not available <code>null</code> will be returned.
        /// </summary>
        /// <returns> the hierarchies text </returns>
        /// <seealso cref= dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.hierarchy.IProviderHierarchy#getText() </seealso>
        public virtual string getText()
        {
            return null;
        }

        /// <summary>
        /// Method to check whether the concerned <code>ProviderMdHierarchy</code> supports a specified
        /// ProviderMdHierarchyCapability.
        /// </summary>
        /// <param name="capability"> the ProviderMdHierarchyCapability to check with </param>
        /// <returns> <code>true</code>, if the <code>ProviderMdHierarchy</code> supports the
        ///    <code>ProviderMdHierarchyCapability</code> or <code>false</code> otherwise </returns>
        /// <seealso cref= dramevel.ip.bi.bics.dataaccess.provider.selector.hierarchy.IProviderHierarchy#supports(dramevel.ip.bi.bics.dataaccess.provider.@base.CapabilityBase) </seealso>
        public virtual bool supports(CapabilityBase capability)
        {
            return getSupportedCapabilities().contains(capability);
        }

        #endregion

        #region IProviderState Members

        /// <summary>
        /// Set the state of the Provider.
        /// </summary>
        /// <param name="active"> the state as required </param>
        /// <seealso cref= dramevel.ip.bi.bics.dataaccess.provider.@base.IProviderState#setActive(boolean) </seealso>
        public virtual void setActive(bool active)
        {
            this.active = active;
        }

        /// <summary>
        /// The method to retrieve the due date of validity for the Provider object.
        /// If <code>null</code> is retrieved, the validity is unrestricted.
        /// </summary>
        /// <returns> the due date of validity for the Provider object </returns>
        /// <seealso cref= dramevel.ip.bi.bics.dataaccess.provider.@base.IProviderState#getDueDate() </seealso>
        public virtual Date getDueDate()
        {
            return null;
        }

        #endregion

        #region IProviderHierarchyDrilling Members

        /// <summary>
        /// Provides the expanded nodes of the hierarchy. When a hierarchy is expanded
        /// from top to bottom, it returns a collection of HierarchyNodes. As the hierarchy
        /// was not drilled in detail, not yet expanded subnodes are not part of the 
        /// response. The second case is a left to right expanded hierarchy. In this case
        /// the result represents a snapshot of all expanded and not yet expanded
        /// hierarchy nodes including attributes.
        /// </summary>
        /// <param name="drillLevel"> the drill level up to which the return value shall be created
        /// @throws ProviderException in case an error occurs that is caused by the provider </param>
        /// <returns> a <code>Collection</code> containing <code>IProviderHierarchyNode</code>s representing the expanded hierarchy </returns>
        public virtual List getNodes(int drillLevel)
        {
            // The drill level is ignored, and the same list object as getRootNodes is returned.
            return getRootNodes();
        }

        #endregion

        public virtual INAQvStructureHierarchyLevel getNewLevel(int number)
        {
            // Creates every missing level up to and including number, each numbered by its
            // position. For example, calling with 2 on an empty list adds levels 0, 1 and 2.
            while (levels.size() < number + 1)
            {
                levels.add(new INAQvStructureHierarchyLevel(structure, levels.size()));
            }

            return getLevel(number);
        }

        public virtual List getLevels()
        {
            return levels;
        }

        public virtual IProviderNodeType getNodeType(string name)
        {
            // The structure is the only node type, so every name maps to it.
            return structure;
        }

        public virtual List getNodeTypes()
        {
            return Collections.singletonList(structure);
        }

        public virtual int getInitialDrillLevel()
        {
            return initialDrillLevel;
        }

        public virtual void setInitialDrillLevel(int level)
        {
            // An event is raised only on a real change, so setting the same level again does not
            // notify listeners.
            if (level != initialDrillLevel)
            {
                initialDrillLevel = level;
                raiseEvent(EventTypes.STATE_CHANGED);
            }
        }

        public virtual Alignment getNodeAlignment()
        {
            return alignment;
        }

        public virtual void setNodeAlignment(Alignment newAlignment)
        {
            // Same rule as for the drill level: unchanged values raise no STATE_CHANGED.
            if (newAlignment != this.alignment)
            {
                alignment = newAlignment;
                raiseEvent(EventTypes.STATE_CHANGED);
            }
        }

        public virtual IProviderNode getParent(IProviderCharacteristicMember @member)
        {
            // Only structure members have a parent here. Any other member type gives null.
            if (member is INAQvStructureMember)
            {
                return ((INAQvStructureMember)member).getParent();
            }

            return null;
        }

        public override ISessionAnchor getSessionAnchor()
        {
            return structure.getSessionAnchor();
        }

        #region IProviderQvHierarchy Members

        /// <summary>
        /// Explicit interface members pass through to the typed public methods, so both views
        /// return the same objects.
        /// </summary>
        IProviderQvHierarchySorting IProviderQvHierarchy.getResultSetSorting()
        {
            return this.getResultSetSorting();
        }

        #endregion

        #region IProviderHierarchy Members

        IProviderLevel IProviderHierarchy.getMinimumLevel()
        {
            return this.getMinimumLevel();
        }

        IProviderLevel IProviderHierarchy.getMaximumLevel()
        {
            return this.getMaximumLevel();
        }

        IProviderLevel IProviderHierarchy.getLevel(int number)
        {
            return this.getLevel(number);
        }

        #endregion
    }
}
