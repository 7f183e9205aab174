/*
 * Builds and serializes the blend setup of a blended query view from the blend specification in
 * its service description. The constructor calls initialize, which clones the primary source and
 * then picks a flat layout for at most one provider mapping or a nested chain for more. In the
 * nested chain, each earlier mapping becomes its own intermediate blended view, and the last
 * becomes the one mapping held here. The source list and the mapping list, filled during
 * initialization, then feed the JSON builders for the blending request and the lookups of mapped
 * characteristics.
 */
using System;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.blending;
using java.lang;
using java.util;
using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.bics.service.connection.ina.impl;
using dramevel.ip.bi.@base.application.message;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.@base.impl;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.application.service.@base;
using dramevel.ip.bi.bics.dataaccess.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using EventTypes = dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.blending
{
    /// <summary>
    /// Holds one two-way blend level: a primary source (possibly a nested blended view), its
    /// partner sources and the mappings between them, all tied to the owning blendedQuery.
    /// </summary>
    public class INAQvBlendSpecification : java.lang.Object
    {
        /// <summary>
        /// In the architectural scenario of blending of three or more queries, 
        /// this is the widget during one of (n-1) two-way blends that is to the *left* of the new right widget.
        /// </summary>
        private INABlendedQueryView blendedQuery;

        /// <summary>
        /// in left-to-right order
        /// </summary>
        private List sourceQueries;

        /// <summary>
        /// Wrapped blend mappings, created with the blended view's session anchor; after
        /// initialization this holds the one mapping in the nested case, or one per provider
        /// mapping in the flat case.
        /// </summary>
        private IModifiableListBase mappings;

        /// <summary>
        /// The left side of this blend: a clone of the described primary in a 2-way blend, or the
        /// last nested blended view in an n-way blend.
        /// </summary>
        private INAQueryView primaryQuery;

        /// <summary>
        /// Copied into every "None" link as PreserveMembers, and pushed down to a nested primary by
        /// setPreserveMembers.
        /// </summary>
        private bool preserveMembers = false;

        internal virtual List getSources()
        {
            return this.sourceQueries;
        }

        /// <summary>
        /// Get the master characteristics involved in this mapping.
        /// </summary>
        public virtual Collection getMappedCharacteristics(INAQueryView query, bool validate)
        {
            int validateInt = validate ? 1 : 0;

            ArrayList masters = new ArrayList();

            // For the primary, every mapping contributes its source side; for any other query,
            // only mappings whose target is that same instance (compared by reference) contribute
            // their target side.
            if (query == this.primaryQuery)
            {
                Iterator it = this.mappings.iterator();
                while (it.hasNext())
                {
                    INAQvBlendMapping m = (INAQvBlendMapping)it.next();
                    masters.addAll(m.getSourceCharacteristics());
                }
            }
            else
            {
                Iterator it = this.mappings.iterator();
                while (it.hasNext())
                {
                    INAQvBlendMapping m = (INAQvBlendMapping)it.next();
                    if ((object)m.getTarget() == (object)query)
                    {
                        masters.addAll(m.getTargetCharacteristics());
                    }
                }
            }

            // No validation requested, return all
            if (validateInt == 0)
            {
                // Without validation, characteristics of mappings not shown on any axis are still
                // returned.
                return masters;
            }

            // Only characteristics whose blended counterpart is on rows or columns
            ArrayList chars = new ArrayList(masters.size());
            Iterator it2 = masters.iterator();
            while (it2.hasNext())
            {
                INAQvAbstractCharacteristic ch = (INAQvAbstractCharacteristic)it2.next();
                INAQvBlendedCharacteristic bc = this.blendedQuery.getBlendedCharacteristicBySourceCharacteristic(ch);
                // Keeps a source characteristic only when its blended counterpart sits on rows or
                // columns, so free or unused characteristics are dropped.
                if (this.blendedQuery.getAxis(Axis.ROWS).getCharacteristics().contains(bc) || this.blendedQuery.getAxis(Axis.COLUMNS).getCharacteristics().contains(bc))
                {
                    chars.add(ch);
                }
            }

            return chars;
        }

        public virtual INAQueryView getPrimarySource()
        {
            return this.primaryQuery;
        }

        internal virtual INAQueryView cloneQueryView(INAQueryView existing, QvMappingType mappingTypeForNewInstance)
        {
            // A view that is already blended is reused as is, with its blending source pointed at
            // this blend's owner, rather than copied.
            if (existing.isBlended())
            {
                existing.setBlendingSource(this.blendedQuery);
                return existing;
            }

            INAQueryView cloned = existing.isBlended() ? new INABlendedQueryView() : new INAQueryView();

            cloned.setBlendingSource(this.blendedQuery);
            // The clone reports its state changes to the blended view, which makes the blended
            // view its listener.
            cloned.registerEventListener(EventTypes.STATE_CHANGED, this.blendedQuery);

            // Setup comes before copyMetadata, and initialization before postInitialization; the
            // clone takes its service context from the blended view, not from the existing query.
            cloned.setupService((IServiceDescription)this.blendedQuery.getServiceDescription(), this.blendedQuery.getServiceManager(), this.blendedQuery.getApplication(), this.blendedQuery.getSystemDescription());
            cloned.copyMetadata(existing);
            cloned.initialization();
            cloned.postInitialization();

            // initialize passes null here for the primary, so only callers with a target give the
            // clone a mapping type.
            cloned.setMappingType(mappingTypeForNewInstance);

            if (existing.hasVariables())
            {
                // Variable values are copied only when the source has variables, so the clone
                // starts from the same variable state.
                cloned.getVariableProcessorInternal().copyContent(existing.getVariableProcessorInternal());
            }

            return cloned;
        }

        internal INAQvBlendSpecification(INABlendedQueryView query)
        {
            IProviderBlendedQueryViewServiceDescription description = (IProviderBlendedQueryViewServiceDescription)query.getServiceDescription();

            this.blendedQuery = query;
            this.sourceQueries = new ArrayList();
            // Mappings must exist before initialize runs, since both init paths add to them.
            this.mappings = ModifiableList.createModifiableList(this.blendedQuery.getSessionAnchor());

            this.initialize(description);
        }

        internal virtual bool isValid(bool displayMessage)
        {
            int displayMessageInt = displayMessage ? 1 : 0;
            // Despite its name, this flag also turns false when no mappings exist; with
            // displayMessage set, each missing part adds its own error message, so both may be
            // reported together.
            int hasPrimary = 1;
            if (this.primaryQuery == null)
            {
                hasPrimary = 0;
                if (displayMessageInt != 0)
                {
                    this.blendedQuery.getMessageManagerBase().addMessage(Level.ERROR, typeof(INAQueryView), "blending_primary_missing");
                }
            }

            // Empty mappings happen when the provider gave no mapping tasks to the flat path; a
            // missing primary leaves both lists empty.
            if (this.mappings.isEmpty())
            {
                hasPrimary = 0;
                if (displayMessageInt != 0)
                {
                    this.blendedQuery.getMessageManagerBase().addMessage(Level.ERROR, typeof(INAQueryView), "blending_mapping_missing");
                }
            }

            return hasPrimary != 0;
        }

        internal virtual bool isPreserveMembers()
        {
            return this.preserveMembers;
        }

        internal virtual void setPreserveMembers(bool p)
        {
            int pInt = p ? 1 : 0;
            this.preserveMembers = pInt != 0;
            // In an n-way blend the primary is a nested blended view, so the flag is pushed down
            // the chain to keep all levels consistent.
            if (this.primaryQuery != null && this.primaryQuery is INABlendedQueryView)
            {
                ((INABlendedQueryView)this.primaryQuery).setPreserveMembers(pInt != 0);
            }
        }

        internal virtual List getMappings()
        {
            return this.mappings;
        }

        internal virtual IJsonArray getMappingsJson(bool ideFormat)
        {
            int ideFormatInt = ideFormat ? 1 : 0;

            IJsonArray arr = JsonService.newJsonArray();

            // The measures link always comes first, before the characteristic mappings.
            arr.put(this.getMeasuresMappingJson());

            Iterator it = this.mappings.iterator();
            while (it.hasNext())
            {
                INAQvBlendMapping m = (INAQvBlendMapping)it.next();
                m.addMappingToJSONArray(this.blendedQuery, arr, ideFormatInt != 0);
            }

            // IDE format also lists each plain, non-blended characteristic on rows or columns that
            // no mapping uses, as a "None" link.
            if (ideFormatInt != 0)
            {
                List usedChars = getActiveMappedCharacteristics();
                addNoneMappingsForAxis(this.blendedQuery.getAxis(Axis.ROWS), usedChars, arr);
                addNoneMappingsForAxis(this.blendedQuery.getAxis(Axis.COLUMNS), usedChars, arr);
            }

            return arr;
        }

        /// <summary>
        /// Builds a JSON array containing all of the query views that need to be blended.
        /// </summary>
        /// <returns> JSON array containing the query views to be blended </returns>
        internal virtual IJsonArray getBlendingSourcesJson(INAQueryView.DataSourceRequestPurpose blendRequestPurpose)
        {
            IJsonArray arr = JsonService.newJsonArray();
            // The primary is written first, and the loop below skips it by reference so it appears
            // only once, since sourceQueries also holds it at index 0.
            arr.put(this.getBlendingSourceJson(this.getPrimarySource(), blendRequestPurpose));

            Iterator it = this.getSources().iterator();
            while (it.hasNext())
            {
                INAQueryView qv = (INAQueryView)it.next();
                if ((object)qv == this.getPrimarySource())
                {
                    continue;
                }

                arr.put(this.getBlendingSourceJson(qv, blendRequestPurpose));
            }

            return arr;
        }

        private void initialize(IProviderBlendedQueryViewServiceDescription description)
        {
            IProviderQvBlendSpecification blend = description.getBlendSpecification();

            INAQueryView info = (INAQueryView)blend.getPrimaryBlendingSource();
            if (info != null)
            {
                // Even when nested, the primary is first cloned here; initializeNested then uses
                // it as the base of the chain and replaces it with the last nested view.
                this.primaryQuery = this.cloneQueryView(info, null);

                List tasks = blend.getMappings();

                // N-way blend, n>2
                if (tasks.size() > 1)
                {
                    this.initializeNested(description, blend, tasks);
                }
                else // 2-way blend
                {
                    this.initializeFlat(tasks);
                }
            }
        }

        private void initializeNested(IProviderBlendedQueryViewServiceDescription nextSingleLinkDescription, IProviderQvBlendSpecification firstSpec, List tasks)
        {
            INABlendedQueryView nested = null;

            // Every task except the last builds one nested blended view, each taking the previous
            // nested view (or the primary for i = 0) as its primary. With tasks A, B and C, A
            // gives N1 over primary, B gives N2 over N1, and C stays for this level.
            for (int i = 0; i < tasks.size() - 1; i++)
            {
                IProviderQvMapping task = (IProviderQvMapping)tasks.get(i);

                // Service Descriptions can only be locked once and this function is called 
                // when only the primary is blending. We need to clone the service
                // descriptions and their blend definitions.
                IProviderBlendedQueryViewServiceDescription description = this.cloneServiceDescription(nextSingleLinkDescription);
                IProviderQvBlendSpecification nextSingleLinkSpec = description.getBlendSpecification();

                // The first has the real definition, the rest are blended to form a tree
                nextSingleLinkSpec.setPrimaryBlendingSource((object)nested == null ? this.primaryQuery : nested);

                // The mapping is created from the first spec's factory but added to the cloned
                // description's spec.
                IProviderQvMapping nextTask = firstSpec.createMapping(task.getSecondaryQueryView(), task.getType());

                Iterator it2 = task.getCharacteristicMappings().iterator();
                while (it2.hasNext())
                {
                    IProviderQvCharacteristicMapping ch = (IProviderQvCharacteristicMapping)it2.next();

                    // for the 2nd to nth mapping, we have to get the derived/translated characteristic from primaryQuery.
                    // since the filter information (such as DATASOURCES and DISPLAY_LEVEL) of ch and the result of translated filter are not guaranteed to be compatible with each other

                    object master = ch.getPrimaryCharacteristic();
                    if (nested != null)
                    {
                        // From the second level on, the primary characteristic is looked up by
                        // name on the nested view's primary, so the mapping refers to that view's
                        // own translated characteristic and not the one in the provider task.
                        master = nested.getPrimarySource().getCharacteristicByName(((IProviderQvCharacteristic)master).getName());
                    }

                    nextTask.addCharacteristicMapping((IProviderQvCharacteristic)master, (IProviderQvCharacteristic)ch.getSecondaryCharacteristic());
                }

                nextSingleLinkSpec.getMappings().add(nextTask);

                // This spec is passed to createService, and the result is cast to a blended view;
                // each later level is pointed at the previous one as its blending source.
                INABlendedQueryView results = (INABlendedQueryView)description.createService(this.blendedQuery.getServiceManager(), this);
                if ((object)nested != null)
                {
                    results.setBlendingSource(nested);
                }

                nested = results;
            }

            if (nested != null)
            {
                // push final back into top-level INABlendedQueryView
                this.primaryQuery = nested;
                // The last nested view becomes this level's primary and points at the top-level
                // blended view, so the tree ends here.
                this.primaryQuery.setBlendingSource(this.blendedQuery);

                this.sourceQueries.add(this.primaryQuery);

                // Only the last task is wrapped here; together with the nested primary it forms
                // the two entries of sourceQueries.
                INAQvBlendMapping map = new INAQvBlendMapping(this, (IProviderQvMapping)tasks.get(tasks.size() - 1));

                this.mappings.add(map);
                this.sourceQueries.add(map.getTarget());
            }
        }

        private void initializeFlat(List tasks)
        {
            // The order is primary first, then each mapping's target, which is the left-to-right
            // order sourceQueries documents. An empty task list leaves just the primary and no
            // mappings.
            this.sourceQueries.add(this.primaryQuery);

            Iterator it = tasks.iterator();
            while (it.hasNext())
            {
                IProviderQvMapping task = (IProviderQvMapping)it.next();
                INAQvBlendMapping map = new INAQvBlendMapping(this, task);

                this.mappings.add(map);
                this.sourceQueries.add(map.getTarget());
            }
        }

        private IProviderBlendedQueryViewServiceDescription cloneServiceDescription(IProviderBlendedQueryViewServiceDescription orig)
        {
            // The clone is a new, unlocked description for the same session, copying only the
            // system alias and variable container; its blend specification is filled in by
            // initializeNested.
            IProviderBlendedQueryViewServiceDescription clone = (IProviderBlendedQueryViewServiceDescription)IProviderBlendedQueryView.SERVICE_TYPE_BLENDED_QUERY_VIEW.createServiceDescription(orig.getSessionAnchor());
            clone.setSystemAlias(orig.getSystemAlias());
            clone.setVariableContainer(orig.getVariableContainer());

            return clone;
        }

        private IJsonObject getMeasuresMappingJson()
        {
            IJsonObject o = JsonService.newJsonObject();
            o.put("DimensionName", ((INAQvStructure)this.blendedQuery.getKeyFigureStructure()).getInaName());
            // Measures are always linked as "Coexist" across all sources under the blended view's
            // key figure structure name; sources without a key figure structure are left out of
            // the array.
            o.put("LinkType", "Coexist");

            IJsonArray arr = JsonService.newJsonArray();

            Iterator it = this.sourceQueries.iterator();
            while (it.hasNext())
            {
                INAQueryView qv = (INAQueryView)it.next();
                if (qv.getKeyFigureStructure() != null)
                {
                    arr.put(qv.getKeyFigureStructure().getMappingDefinition());
                }
            }

            o.put("Mapping", arr);
            return o;
        }

        /// <summary>
        /// Gets the characteristics that are actively mapped by the blend mappings.
        /// </summary>
        /// <returns> the characteristics actively mapped </returns>
        private List getActiveMappedCharacteristics()
        {
            ArrayList c = new ArrayList();

            Iterator it = this.mappings.iterator();
            while (it.hasNext())
            {
                INAQvBlendMapping m = (INAQvBlendMapping)it.next();
                // Collects every characteristic each mapping references, which
                // addNoneMappingsForAxis then uses to exclude mapped ones.
                c.addAll(m.getAllMappedCharacteristics());
            }
            return c;
        }

        /// <summary>
        /// Adds none mapping for each characteristic not in the set of used characteristics.
        /// </summary>
        private void addNoneMappingsForAxis(INAQvAxis curAxis, List usedChars, IJsonArray jsonArray)
        {
            ModifiableList characteristics = curAxis.getCharacteristics();

            Iterator it = characteristics.iterator();
            while (it.hasNext())
            {
                INAQvAbstractCharacteristic aChar = (INAQvAbstractCharacteristic)it.next();
                // Structures and blended characteristics never get a None link, and neither does
                // any characteristic already in a mapping.
                if (!aChar.isStructure() && !aChar.isBlended() && !usedChars.contains(aChar))
                {
                    jsonArray.put(getNoneMappingJson(aChar));
                }
            }
        }

        private IJsonObject getNoneMappingJson(INAQvAbstractCharacteristic ch)
        {
            IJsonObject mapping = JsonService.newJsonObject();
            mapping.put("DimensionName", ch.getName());
            mapping.put("LinkType", "None");

            IJsonArray arr = JsonService.newJsonArray();
            arr.put(ch.getMappingDefinition());
            mapping.put("Mapping", arr);

            mapping.put("PreserveMembers", this.preserveMembers);

            return mapping;
        }

        private IJsonObject getBlendingSourceJson(INAQueryView qv, INAQueryView.DataSourceRequestPurpose blendRequestPurpose)
        {
            IJsonObject o = JsonService.newJsonObject();
            o.put("Type", "Query");

            // Each source is wrapped as Type "Query", with its definition carrying its data source
            // and qualified name, and the same qualified name used as AliasName and ObjectName.
            IJsonObject def = qv.getQueryDefinitionJson(null, blendRequestPurpose);
            def.put("DataSource", qv.getDataSourceJson(blendRequestPurpose));
            def.put("Name", qv.getQualifiedName());

            IJsonObject context = JsonService.newJsonObject();
            context.put("Definition", def);

            o.put("DefiningContext", context);

            o.put("AliasName", qv.getQualifiedName());
            o.put("ObjectName", qv.getQualifiedName());

            return o;
        }
    }
}
