/*
 * Wraps a provider-side design-time query in a consumer model and builds consumer objects for its
 * characteristics, structures, dimensions, data cells, axes, variables and cube only when first
 * asked for them. Each lazy getter reads the matching list from the provider object held by the
 * base class, wraps every entry, and keeps the result in a list created from the application's
 * session anchor. Several caches depend on each other: structures are filled only while building
 * characteristics, dimensions reuse the characteristic instances by name, and data cells need the
 * structure order to compute each cell's slot in a positional index. destroy tears down the cube,
 * the provider and the cached lists.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model
{
    /// <summary>
    /// Consumer view over the IProviderDtQuery given to the constructor; every read goes through
    /// providerObject, and the wrapped children built from it are kept and reused until destroy.
    /// </summary>
    [IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtQuery" })]
    [IKVM.Attributes.SignatureAttribute("Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/designtime/DtObject<Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDtQuery;>;Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/model/IDtQuery;")]
    public class DtQuery : dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.DtObject, dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtQuery, dramevel.ip.bi.bics.dataaccess.@base.ILifeCycleObject, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.bics.dataaccess.@base.ILifeCycleInformation, dramevel.ip.bi.@base.application.@base.impl.IDestructible
    {
        // Source of the session anchor for every list this class creates; it is also passed to the
        // DtCube built in getCube.
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private dramevel.ip.bi.@base.application.IApplicationBase application;
        // Holds the FREE, COLUMNS and ROWS axes at indices 0, 1 and 2 once getAxis first runs;
        // null before that and after destroy.
        private dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.DtAxis[] axes;
        // Created on first getCube call and shared by structures, variables and the
        // ordered-variable list built later.
        private dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.cube.DtCube cube;
        [IKVM.Attributes.SignatureAttribute("Lcom/sap/ip/bi/base/application/base/IModifiableListBase<Lcom/sap/ip/bi/bics/dataaccess" +
            "/consumer/impl/designtime/model/cube/DtDimension;>;")]
        private dramevel.ip.bi.@base.application.@base.IModifiableListBase dimensions;
        [IKVM.Attributes.SignatureAttribute("Lcom/sap/ip/bi/base/application/base/IModifiableListBase<Lcom/sap/ip/bi/bics/dataaccess" +
            "/consumer/impl/designtime/model/DtCharacteristic;>;")]
        private dramevel.ip.bi.@base.application.@base.IModifiableListBase characteristics;
        [IKVM.Attributes.SignatureAttribute("Lcom/sap/ip/bi/base/application/base/IModifiableListBase<Lcom/sap/ip/bi/bics/dataaccess" +
            "/consumer/impl/designtime/model/DtStructure;>;")]
        private dramevel.ip.bi.@base.application.@base.IModifiableListBase structures;
        [IKVM.Attributes.SignatureAttribute("Lcom/sap/ip/bi/base/application/base/IModifiableListBase<Lcom/sap/ip/bi/bics/dataaccess" +
            "/consumer/impl/designtime/model/DtCharacteristic;>;")]
        private dramevel.ip.bi.@base.application.@base.IModifiableListBase drillDownCharacteristics;
        [IKVM.Attributes.SignatureAttribute("Lcom/sap/ip/bi/base/application/base/IModifiableListBase<Lcom/sap/ip/bi/bics/dataaccess" +
            "/consumer/impl/designtime/model/DtDataCell;>;")]
        private dramevel.ip.bi.@base.application.@base.IModifiableListBase dataCells;
        // Positional lookup for getDataCell; its length equals the provider's cell count and each
        // cell sits at the slot computed from its two structure members.
        private dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.DtDataCell[] dataCellIndex;
        [IKVM.Attributes.SignatureAttribute("Lcom/sap/ip/bi/base/application/base/IModifiableListBase<Lcom/sap/ip/bi/bics/dataaccess" +
            "/consumer/designtime/model/variable/IDtVariable;>;")]
        private dramevel.ip.bi.@base.application.@base.IModifiableListBase variables;
        [IKVM.Attributes.SignatureAttribute("Lcom/sap/ip/bi/base/application/base/IModifiableList<Lcom/sap/ip/bi/bics/dataaccess/c" +
            "onsumer/designtime/model/variable/IDtVariableDependency;>;")]
        private dramevel.ip.bi.@base.application.@base.IModifiableList variablesOrderedByDependingOnInformation;
        
        
        internal virtual dramevel.ip.bi.@base.application.IApplicationBase getApplication()
        {
            return this.application;
        }
        
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(165)]
        public virtual DtCharacteristic getCharacteristic(string characteristicName)
        {
            // Name lookup in the characteristics list, which getCharacteristics builds first if
            // needed; the found entry is cast to DtCharacteristic.
            return ((DtCharacteristic)(object)this.getCharacteristics().get(characteristicName));
        }
        
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.cube.DtCube getCube()
        {
            // The cube wraps the provider's cube and is created once; later calls return the same
            // instance until destroy clears the field.
            if ((this.cube == null))
            {
                this.cube = new dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.cube.DtCube(this.application, ((dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtQuery)(object)this.providerObject).getCube());
            }
            return this.cube;
        }
        
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal virtual dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.cube.DtDimension getDimension(dramevel.ip.bi.bics.dataaccess.provider.designtime.cube.IProviderDtDimension dimension)
        {
            // Called only for its side effect of building the dimensions list, because the loop
            // below reads the field directly.
            this.getDimensions();
            java.util.Iterator it = this.dimensions.iterator();
            while (it.hasNext())
            {
                dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.cube.DtDimension @object = ((dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.cube.DtDimension)(object)it.next());
                // Matches by reference identity with the provider dimension, not by name or
                // equals; the first match wins and null comes back when none matches.
                if ((((object)@object.getProviderObject()) == ((object)dimension)))
                {
                    return @object;
                }
            }
            return null;
        }
        
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DtQuery(dramevel.ip.bi.@base.application.IApplicationBase application, dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtQuery providerQuery) : 
                base(providerQuery)
        {
            // Only stores the application; every child object is built lazily by the getters.
            this.application = application;
        }
        
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.SignatureAttribute("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/" +
            "consumer/designtime/model/variable/IDtVariable;>;")]
        public virtual dramevel.ip.bi.@base.application.@base.IUnmodifiableList getVariables()
        {
            // The list is built only when the provider returns a non-null variable list; otherwise
            // the field stays null, null is returned, and the provider is asked again on the next
            // call.
            if (((this.variables == null) 
                        && this.hasVariables()))
            {
                java.util.List vars = ((dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtQuery)(object)this.providerObject).getVariables();
                this.variables = dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createModifiableList(((dramevel.ip.bi.@base.service.session.ISessionBoundObject)(object)this.application).getSessionAnchor(), vars.size());
                java.util.Iterator it = vars.iterator();
                while (it.hasNext())
                {
                    dramevel.ip.bi.bics.dataaccess.provider.designtime.variable.IProviderDtVariable providerVariable = ((dramevel.ip.bi.bics.dataaccess.provider.designtime.variable.IProviderDtVariable)(object)it.next());
                    // Each variable is wrapped with the query's cube, so this also forces getCube
                    // to create the cube.
                    this.variables.add(((object)dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.variable.DtVariable.createVariable(this.getCube(), providerVariable)));
                }
                // Locked only after every wrapper has been added, like the other lazily built
                // lists.
                this.variables.setLocked(true);
            }
            return this.variables;
        }
        
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.SignatureAttribute("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/" +
            "consumer/impl/designtime/model/DtStructure;>;")]
        public virtual dramevel.ip.bi.@base.application.@base.IUnmodifiableList getStructures()
        {
            // The structures field is only assigned inside getCharacteristics, so that call must
            // come first or this could return null.
            this.getCharacteristics();
            return this.structures;
        }
        
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.SignatureAttribute("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/" +
            "consumer/impl/designtime/model/DtCharacteristic;>;")]
        public virtual dramevel.ip.bi.@base.application.@base.IUnmodifiableList getCharacteristics()
        {
            // Both characteristics and structures are built in this single pass; neither is ever
            // built on its own.
            if ((this.characteristics == null))
            {
                java.util.List chars = ((dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtQuery)(object)this.providerObject).getCharacteristics();
                this.characteristics = dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createModifiableList(((dramevel.ip.bi.@base.service.session.ISessionBoundObject)(object)this.application).getSessionAnchor(), chars.size());
                // Sized from the provider's structure count, but filled from the characteristics
                // whose isStructure flag is set.
                this.structures = dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createModifiableList(((dramevel.ip.bi.@base.service.session.ISessionBoundObject)(object)this.application).getSessionAnchor(), ((dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtQuery)(object)this.providerObject).getStructures().size());
                java.util.Iterator it = chars.iterator();
                while (it.hasNext())
                {
                    dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtCharacteristic characteristic = ((dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtCharacteristic)(object)it.next());
                    // A structure characteristic becomes one DtStructure instance that goes into
                    // both lists; every other characteristic becomes a plain DtCharacteristic
                    // whose parent is this query.
                    if (characteristic.isStructure())
                    {
                        DtStructure structure = new DtStructure(this.getCube(), (dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtStructure)(object)characteristic);
                        this.addStructure(structure);
                        this.characteristics.add(((object)(structure)));
                    }
                    else
                    {
                        this.characteristics.add(((object)(new DtCharacteristic(this, characteristic))));
                    }
                }
                // Both lists are locked together once the loop has placed every characteristic.
                this.characteristics.setLocked(true);
                this.structures.setLocked(true);
            }
            return this.characteristics;
        }
        
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.SignatureAttribute("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/" +
            "consumer/impl/designtime/model/cube/DtDimension;>;")]
        public virtual dramevel.ip.bi.@base.application.@base.IUnmodifiableList getDimensions()
        {
            if ((this.dimensions == null))
            {
                // Built once; for each provider dimension, its characteristics are mapped onto the
                // consumer characteristics.
                java.util.List dims = ((dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtQuery)(object)this.providerObject).getDimensions();
                this.dimensions = dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createModifiableList(((dramevel.ip.bi.@base.service.session.ISessionBoundObject)(object)this.application).getSessionAnchor(), dims.size());
                java.util.Iterator it = dims.iterator();
                while (it.hasNext())
                {
                    dramevel.ip.bi.bics.dataaccess.provider.designtime.cube.IProviderDtDimension dimension = ((dramevel.ip.bi.bics.dataaccess.provider.designtime.cube.IProviderDtDimension)(object)it.next());
                    java.util.List chars = dimension.getCharacteristics();
                    dramevel.ip.bi.@base.application.@base.IModifiableListBase charList = dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createModifiableList(((dramevel.ip.bi.@base.service.session.ISessionBoundObject)(object)this.application).getSessionAnchor(), chars.size());
                    java.util.Iterator it2 = chars.iterator();
                    while (it2.hasNext())
                    {
                        dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtCharacteristic characteristic = ((dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtCharacteristic)(object)it2.next());
                        // Looks each characteristic up by name in getCharacteristics, so a
                        // dimension and the characteristics list share the same consumer
                        // instances.
                        charList.add(((object)(((dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.DtCharacteristic)(object)this.getCharacteristics().get(characteristic.getName())))));
                    }
                    // The DtDimension keeps the provider dimension, which getDimension later
                    // compares by reference.
                    this.dimensions.add(((object)(new dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.cube.DtDimension(dimension, charList))));
                }
            }
            return this.dimensions;
        }
        
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void  addStructure(DtStructure member)
        {
            // The first structure is always appended; a later structure that contains key figures
            // goes to the front. Example: A without key figures, then B with them, gives [B, A]; A
            // with key figures, then B without, gives [A, B].
            if (((this.structures.size() > 0) 
                        && member.containsKeyFigures()))
            {
                this.structures.add(0, ((object)(member)));
            }
            else
            {
                this.structures.add(((object)(member)));
            }
        }
        
        
        // Maps a pair of structure members to a slot in dataCellIndex, or returns -1 when the pair
        // does not fit the query's structure count. Internal ids start at 1, so each id is shifted
        // down by one; the member from the first structure supplies the offset, and the member
        // from the other structure supplies a multiplier of the first structure's largest member
        // id.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private int  computeDataCellIndex(IDtStructureMemberInternal member1, IDtStructureMemberInternal member2)
        {
            int structOffset = 0;
            int key = 0;
            this.getStructures();
            // With no structures at all, every cell maps to slot 0.
            if (((this.structures == null) 
                        || (this.structures.size() < 1)))
            {
                return 0;
            }
            // With two or more structures, both members are needed, and they must belong to
            // different structures (compared by reference on their info objects); otherwise the
            // result is -1.
            if ((this.structures.size() >= 2))
            {
                if (((member1 == null) 
                            || ((member2 == null) 
                            || (((object)member1.getInfoObject()) == ((object)member2.getInfoObject())))))
                {
                    return -1;
                }
            }
            else if (((member2 != null) 
                        || (member1 == null)))
            {
                return -1;
            }
            // Whichever member belongs to the first structure sets structOffset; the other member
            // sets key. If neither does, the later assignment to key wins and structOffset stays
            // 0.
            if ((((object)member1.getInfoObject()) == this.structures.get(0)))
            {
                structOffset = (member1.getInternalId() - 1);
            }
            else
            {
                key = (member1.getInternalId() - 1);
            }
            if (member2 != null)
            {
                if ((((object)member2.getInfoObject()) == this.structures.get(0)))
                {
                    structOffset = (member2.getInternalId() - 1);
                }
                else
                {
                    key = (member2.getInternalId() - 1);
                }
            }
            // Example: the first structure's max internal id is 4, a member of it has id 3 (offset
            // 2), and the other member has id 2 (key 1), giving 2 + 4 × 1 = 6. A key of 0 adds
            // nothing.
            if ((key > 0))
            {
                structOffset = (structOffset + (((DtStructure)(object)this.structures.get(0)).getMaxInternalMemberId() * key));
            }
            return structOffset;
        }
        
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtDataCell getDataCell(dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtStructureMember member1, dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMember member2)
        {
            // Ensures dataCells and dataCellIndex exist before the index lookup.
            this.getDataCells();
            int index = this.computeDataCellIndex(((IDtStructureMemberInternal)(object)member1), ((IDtStructureMemberInternal)(object)member2));
            // A -1 or an index not below the count of stored cells returns null instead of reading
            // the array.
            if (((index >= 0) 
                        && (index < this.dataCells.size())))
            {
                return this.dataCellIndex[index];
            }
            else
            {
                return null;
            }
        }
        
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.SignatureAttribute("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/" +
            "consumer/impl/designtime/model/DtDataCell;>;")]
        public virtual dramevel.ip.bi.@base.application.@base.IUnmodifiableList getDataCells()
        {
            if ((this.dataCells == null))
            {
                // Built once from the provider cells; each cell is wrapped, placed by its
                // structure members, and kept only if it gets a valid slot.
                java.util.List cells = ((dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtQuery)(object)this.providerObject).getDataCells();
                this.dataCells = dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createModifiableList(((dramevel.ip.bi.@base.service.session.ISessionBoundObject)(object)this.application).getSessionAnchor(), cells.size());
                // The array length equals the provider's cell count, including any cells dropped
                // later.
                this.dataCellIndex = new dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.DtDataCell[cells.size()];
                // Structures must exist before indices are computed, since their order decides
                // which member gives the offset.
                this.getStructures();
                java.util.Iterator it = cells.iterator();
                while (it.hasNext())
                {
                    dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtDataCell cell = ((dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtDataCell)(object)it.next());
                    dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.DtDataCell dataCell = new dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.DtDataCell(this, cell);
                    // The cell's structure members at positions 0 and 1 are the same pair that
                    // getDataCell later receives from callers.
                    IDtStructureMemberInternal member1 = dataCell.getStructureMember(0);
                    IDtStructureMemberInternal member2 = dataCell.getStructureMember(1);
                    int index = this.computeDataCellIndex(member1, member2);
                    // Cells that get -1 are left out of both the list and the array. If two cells
                    // compute the same slot, the later one replaces the earlier in the array while
                    // both stay in the list.
                    if ((index >= 0))
                    {
                        this.dataCells.add(((object)(dataCell)));
                        this.dataCellIndex[index] = dataCell;
                    }
                }
                this.dataCells.setLocked(true);
            }
            return this.dataCells;
        }
        
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual bool hasVariables()
        {
            // True for any non-null provider list, including an empty one; the provider is asked
            // on each call.
            if ((((dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtQuery)(object)this.providerObject).getVariables() != null))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual DtAxis getAxis(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis name)
        {
            // A null axis name is rejected with IllegalArgumentException before anything is built.
            if ((name == null))
            {
                throw java.lang.Throwable.__unmap(new java.lang.IllegalArgumentException());
            }
            if ((this.axes == null))
            {
                // All three axes are built together on the first call, each from the provider axis
                // of the same name.
                this.axes = new dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.DtAxis[3];
                this.axes[0] = new dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.DtAxis(this, ((dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtQuery)(object)this.providerObject).getAxis(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.FREE));
                this.axes[1] = new dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.DtAxis(this, ((dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtQuery)(object)this.providerObject).getAxis(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.COLUMNS));
                this.axes[2] = new dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.DtAxis(this, ((dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtQuery)(object)this.providerObject).getAxis(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.ROWS));
            }
            // Any Axis value other than FREE or COLUMNS gets the ROWS axis.
            if ((name == dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.FREE))
            {
                return this.axes[0];
            }
            else
            {
                if ((name == dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.COLUMNS))
                {
                    return this.axes[1];
                }
                else
                {
                    return this.axes[2];
                }
            }
        }
        
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual string getCreatedBy()
        {
            // This and the following metadata getters pass straight through to the provider with
            // no caching, so their values reflect the provider's current state.
            return ((dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtQuery)(object)this.providerObject).getCreatedBy();
        }
        
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual java.util.Date getCreatedOn()
        {
            return ((dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtQuery)(object)this.providerObject).getCreatedOn();
        }
        
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual string getUpdatedBy()
        {
            return ((dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtQuery)(object)this.providerObject).getUpdatedBy();
        }
        
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual java.util.Date getUpdatedOn()
        {
            return ((dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtQuery)(object)this.providerObject).getUpdatedOn();
        }
        
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual java.util.Properties getProperties()
        {
            return ((dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtQuery)(object)this.providerObject).getProperties();
        }
        
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual java.util.Date getDueDate()
        {
            return ((dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtQuery)(object)this.providerObject).getDueDate();
        }
        
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.SignatureAttribute("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/" +
            "consumer/impl/designtime/model/DtCharacteristic;>;")]
        public virtual dramevel.ip.bi.@base.application.@base.IUnmodifiableList getCharacteristicsForDrillDown()
        {
            // Built once from the full characteristics list, which this also forces to exist.
            if ((this.drillDownCharacteristics == null))
            {
                this.drillDownCharacteristics = dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createModifiableList(((dramevel.ip.bi.@base.service.session.ISessionBoundObject)(object)this.application).getSessionAnchor(), this.getCharacteristics().size());
                java.util.Iterator it = this.getCharacteristics().iterator();
                while (it.hasNext())
                {
                    dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.DtCharacteristic dtCharacteristicConsumer = ((dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.DtCharacteristic)(object)it.next());
                    // Only characteristics reporting drill-down support are kept, in
                    // characteristics-list order.
                    if (dtCharacteristicConsumer.supportsDrillDown())
                    {
                        this.drillDownCharacteristics.add(((object)(dtCharacteristicConsumer)));
                    }
                }
                java.util.List selectionStateSorting = ((dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtQuery)(object)this.providerObject).getSelectionStateSorting();
                dramevel.ip.bi.@base.application.@base.impl.ObjectSorter objectSorter = new dramevel.ip.bi.@base.application.@base.impl.ObjectSorter(((dramevel.ip.bi.@base.service.session.ISessionBoundObject)(object)this.application).getSessionAnchor(), this.drillDownCharacteristics);
                // With no provider sorting, or an empty one, the sorter uses DEFAULT ordering.
                if (((selectionStateSorting == null) 
                            || (selectionStateSorting.size() == 0)))
                {
                    objectSorter.setSortingType(dramevel.ip.bi.@base.application.@base.ObjectSortingType.DEFAULT);
                }
                else
                {
                    // Otherwise the sorter uses OBJECT_LIST, and its sort list is filled in the
                    // provider's name order with entries looked up by name in the drill-down list.
                    objectSorter.setSortingType(dramevel.ip.bi.@base.application.@base.ObjectSortingType.OBJECT_LIST);
                    java.util.Iterator it2 = selectionStateSorting.iterator();
                    while (it2.hasNext())
                    {
                        string dtCharacteristicName = ((string)(object)it2.next());
                        objectSorter.getSortList().add(((object)(((dramevel.ip.bi.@base.application.@base.IObject)(object)this.drillDownCharacteristics.get(dtCharacteristicName)))));
                    }
                }
                // The sorter is attached to the list, which, unlike the other caches, is not
                // locked here.
                this.drillDownCharacteristics.setObjectSorter(objectSorter);
            }
            return this.drillDownCharacteristics;
        }
        
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtDataCell getDataCell()
        {
            // With no structures this finds slot 0; with one or more structures the index is -1,
            // so null is returned.
            return this.getDataCell(null, null);
        }
        
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtDataCell getDataCell(dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtStructureMember member)
        {
            // A single member can only resolve on a query with exactly one structure; with two or
            // more, a missing second member gives null.
            return this.getDataCell(member, null);
        }
        
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.SignatureAttribute("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/" +
            "consumer/designtime/model/variable/IDtVariable;>;")]
        public virtual dramevel.ip.bi.@base.application.@base.IUnmodifiableList getInputVariables()
        {
            // A fresh list is built on each call and never cached, so its result always reflects
            // each variable's current isInputEnabled flag.
            if ((this.getVariables() != null))
            {
                dramevel.ip.bi.@base.application.@base.IModifiableListBase var = dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createModifiableList(((dramevel.ip.bi.@base.service.session.ISessionBoundObject)(object)this.application).getSessionAnchor(), this.variables.size());
                java.util.Iterator it = this.variables.iterator();
                while (it.hasNext())
                {
                    dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.variable.IDtVariable variable = ((dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.variable.IDtVariable)(object)it.next());
                    if (variable.isInputEnabled())
                    {
                        var.add(((object)(variable)));
                    }
                }
                // An empty result is returned as null rather than an empty list, just as when the
                // query has no variables.
                if (!var.isEmpty())
                {
                    var.setLocked(true);
                    return var;
                }
            }
            return null;
        }
        
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void  destroy()
        {
            // The axes and structures are only dropped; the cube is destroyed before the provider,
            // and then the cached lists are destroyed.
            this.axes = null;
            this.structures = null;
            if ((this.cube != null))
            {
                this.cube.destroy();
                this.cube = null;
            }
            ((dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtQuery)(object)this.providerObject).destroy();
            this.providerObject = null;
            // characteristics, variables and dataCells each get their own destroy call, guarded
            // because any of them may never have been built.
            if ((this.characteristics != null))
            {
                this.characteristics.destroy();
            }
            if ((this.variables != null))
            {
                this.variables.destroy();
            }
            if ((this.dataCells != null))
            {
                this.dataCells.destroy();
            }
        }
        
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.SignatureAttribute("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<+Lcom/sap/ip/bi/bics/dataaccess" +
            "/consumer/designtime/model/variable/IDtVariableDependency;>;")]
        public virtual dramevel.ip.bi.@base.application.@base.IUnmodifiableList getVariablesOrderedByDependency()
        {
            java.util.ArrayList list = new java.util.ArrayList();
            // Since && binds tighter than ||, a rebuild happens when the cache is null, or when it
            // is empty while the provider reports variables; any other cached list is returned as
            // it is.
            if (this.variablesOrderedByDependingOnInformation == null || this.variablesOrderedByDependingOnInformation.isEmpty() && hasVariables())
            {
                // Fills this.variables so provider variables can be matched to consumer variables
                // by name below.
                this.getVariables();
                this.variablesOrderedByDependingOnInformation = new dramevel.ip.bi.@base.application.@base.impl.ModifiableList();
                // The provider decides the dependency order; this method keeps that order and only
                // maps the entries to consumer objects.
                java.util.List orderedVariables = ((dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtQuery)(object)this.providerObject).getVariablesOrderedByDependency();
                java.util.Iterator iterator = orderedVariables.iterator();
                while (iterator.hasNext())
                {
                    dramevel.ip.bi.bics.dataaccess.provider.designtime.variable.IProviderDtVariable dtVariablePro = ((dramevel.ip.bi.bics.dataaccess.provider.designtime.variable.IProviderDtVariable)(object)iterator.next());
                    // Looked up by name in the variables list; this can be null when the
                    // provider's ordered list names a variable missing there.
                    dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.variable.IDtVariable dtVariableCon = ((dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.variable.IDtVariable)(object)this.variables.get(dtVariablePro.getName()));
                    // Dependencies are linked only when both the dependent and the named variable
                    // exist among the consumer variables; each rebuild links them again.
                    if (dtVariablePro.isDependingOn())
                    {
                        java.util.Iterator dependingOnIterator = dtVariablePro.getDependingOnList().iterator();
                        while (dependingOnIterator.hasNext())
                        {
                            string name = ((string)(object)dependingOnIterator.next());
                            dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.variable.IDtVariable tmpVariable = ((dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.variable.IDtVariable)(object)this.variables.get(name));
                            if (tmpVariable != null && dtVariableCon != null)
                            {
                                ((dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.variable.DtVariable)(object)dtVariableCon).addDependingOnVariable(((dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.variable.IDtVariable)(object)this.variables.get(name)));
                            }
                        }
                    }
                    // A provider variable with no consumer match gets a new wrapper that goes only
                    // into this ordered list, not into the variables list.
                    if (dtVariableCon == null)
                    {
                        list.add(((object)(((dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.variable.IDtVariableDependency)(object)dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.variable.DtVariable.createVariable(this.getCube(), dtVariablePro)))));
                    }
                    else
                    {
                        list.add(((object)(((dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.variable.IDtVariableDependency)(object)dtVariableCon))));
                    }
                }
                // Replaces the empty placeholder assigned before the loop with the finished list,
                // built with the application's session anchor.
                this.variablesOrderedByDependingOnInformation = dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createModifiableList(((dramevel.ip.bi.@base.service.session.ISessionBoundObject)(object)this.getApplication()).getSessionAnchor(), list);
            }
            return this.variablesOrderedByDependingOnInformation;
        }
        
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual bool isVariableHavingDependency()
        {
            // Reads the provider's ordered list on every call with no caching, and is true if any
            // variable has a non-empty depending-on list.
            int hasDependency = 0;
            java.util.List orderedVariables = ((dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtQuery)(object)this.providerObject).getVariablesOrderedByDependency();
            java.util.Iterator iterator = orderedVariables.iterator();
            while (iterator.hasNext())
            {
                dramevel.ip.bi.bics.dataaccess.provider.designtime.variable.IProviderDtVariable dtVariablePro = ((dramevel.ip.bi.bics.dataaccess.provider.designtime.variable.IProviderDtVariable)(object)iterator.next());
                if (((dtVariablePro.getDependingOnList() != null) 
                            && (dtVariablePro.getDependingOnList().size() > 0)))
                {
                    hasDependency = 1;
                }
            }
            return hasDependency != 0;
        }
        
        
        // Explicit interface members forward to the public methods, which return the concrete
        // consumer types.
        dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.cube.IDtCube dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtQuery.getCube()
        {
            return this.getCube();
        }
        
        
        dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtAxis dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtQuery.getAxis(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis name)
        {
            return this.getAxis(name);
        }
        
        
        dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtCharacteristic dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtQuery.getCharacteristic(string characteristicName)
        {
            return this.getCharacteristic(characteristicName);
        }
    }
}
