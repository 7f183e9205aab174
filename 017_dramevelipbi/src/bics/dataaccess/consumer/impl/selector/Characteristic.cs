using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using java;
using ikvm.runtime;
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector
{
    /// <summary>
    /// Instances hold per-characteristic caches that start empty and fill on demand, and destroy
    /// drops the main ones. Nearly every method reads providerCharacteristic,
    /// providerHierarchySupport or the inherited selector, so an instance is only usable after
    /// setupCharacteristic has run.
    /// </summary>
    [global::IKVM.Attributes.Implements(new string[] {
        "dramevel.ip.bi.bics.dataaccess.consumer.selector.designtimeinfo.IDesignTimeCharacteristic",
        "dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.ICharacteristicBase",
        "dramevel.ip.bi.base.service.session.ISessionBoundObject"})]
    public class Characteristic : dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.AttributeContainer, dramevel.ip.bi.bics.dataaccess.consumer.selector.designtimeinfo.IDesignTimeCharacteristic, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.ICharacteristicBase, dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic, dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectAttributeContainer, dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttributeContainer, dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdAttributeContainer, dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext, dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject, dramevel.ip.bi.@base.@event.IEventSource, dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdInfoObject, dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled, dramevel.ip.bi.bics.dataaccess.consumer.km.metadata.IMetaObject, dramevel.ip.bi.bics.dataaccess.@base.ILifeCycleInformation, dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMemberAccessor, dramevel.ip.bi.bics.dataaccess.@base.ICustomParameterContainer, dramevel.ip.bi.@base.service.session.ISessionBoundObject, dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdCharacteristic, dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.ITransientHierarchyManager, dramevel.ip.bi.@base.@event.IEventListener, dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IInfoObjectBase, dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess, dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IInfoObjectMemberAccessorBase, dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IContextBase, dramevel.ip.bi.bics.dataaccess.@base.ICustomParameterContainerBase, dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IAttributeContainerBase, dramevel.ip.bi.@base.application.@base.impl.IDestructible {
        // Calling it runs the static initialization of the class first.
        public static void ckk()
        {
        }

        // Calling it runs the static initialization of the class first.
        public static void initializeClass()
        {
        }

        /*<signature>Lcom/sap/ip/bi/base/application/base/IModifiableListBase<Lcom/sap/ip/bi/bics/dataaccess/consumer/metadata/IMdHierarchy;>;</signature><modifiers>11010</modifiers>*/
        private static dramevel.ip.bi.@base.application.@base.IModifiableListBase EMPTY_UNMODIFIABLE_LIST;
        // Provider object this characteristic wraps. It is set by setupCharacteristic and nulled
        // by destroy. Transient hierarchy, selection state, GIS and dimension support are detected
        // by type tests on this object at each call rather than being recorded once.
        private dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristic providerCharacteristic;
        // The same provider object cast to its hierarchy interface, or null when the provider has
        // no hierarchy support. A null here makes getMdHierarchy and getHierarchy return null,
        // isHierarchyAssigned return false and supportsFlatMode return true.
        protected internal dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderHierarchySupport providerHierarchySupport;
        // Active consumer hierarchy, or null in flat mode or before it is first built. Whenever
        // getHierarchy or setHierarchy stores a new value here, it registers this object as that
        // hierarchy's STATE_CHANGED listener, and setHierarchy unregisters the old one first.
        protected internal dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy.IHierarchyBase hierarchy;
        // Provider object cast to its display folder interface when the provider supports it. A
        // null here makes getMdHierarchyRootDisplayFolders return one folder object per hierarchy.
        protected internal dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchyDisplayFolderSupport providerHierarchyDisplayFolderSupport;
        // Cache of hierarchy metadata. Name lookups may fill it partly, one entry at a time,
        // before getAllMdHierarchies loads the full provider list. It may also point at the shared
        // EMPTY_UNMODIFIABLE_LIST. Writers unlock it with setLocked(false) and relock it right
        // after the change.
        protected internal dramevel.ip.bi.@base.application.@base.IModifiableListBase mdHierarchies; /*<signature>Lcom/sap/ip/bi/base/application/base/IModifiableListBase<Lcom/sap/ip/bi/bics/dataaccess/consumer/metadata/IMdHierarchy;>;</signature>*/
        // Subset of mdHierarchies that is valid on the effective due date, built lazily by
        // getMdHierarchies. Setting it to null forces a rebuild; setHierarchyDueDate,
        // resetMdHierarchyCache and getTransientHierarchies(true) all rely on this.
        protected internal dramevel.ip.bi.@base.application.@base.IModifiableListBase mdHierarchiesWithDueDate; /*<signature>Lcom/sap/ip/bi/base/application/base/IModifiableListBase<Lcom/sap/ip/bi/bics/dataaccess/consumer/metadata/IMdHierarchy;>;</signature>*/
        // Dimension metadata, resolved lazily by getMdDimension. It stays null while the provider
        // reports no dimension.
        private dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdDimension mdDimension;
        // True once getAllMdHierarchies has read the whole provider list into mdHierarchies. While
        // it is false, getMdHierarchy(name, version) asks the provider for entries missing from
        // the cache. Once it is true, a cache miss is final and no provider call is made.
        protected internal bool allMdHierarchiesLoaded;
        // Hierarchy due date set on this characteristic. Null means the selector's due date
        // applies, as resolved by getDueDate.
        private java.util.Date dueDate;
        // Created on the first call to getSelectionStateCapabilities and kept afterwards.
        // setHierarchy(null) validates the selection state against it only if it already exists.
        private dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.ISelectionCapabilities selectionStateCapabilities;
        // Consumer hierarchies keyed by their provider hierarchy; the map itself is created on
        // first use. Entries are added only through putHierarchy and removed through
        // removeHierarchy. getHierarchy(IProviderHierarchy) reads the map but does not store the
        // hierarchies it creates.
        private java.util.Map hierarchies; /*<signature>Ljava/util/Map<Lcom/sap/ip/bi/bics/dataaccess/provider/selector/optional/hierarchy/IProviderHierarchy;Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/selector/hierarchy/IHierarchyBase;>;</signature>*/
        // List of display folder objects. setHierarchyDueDate clears its contents when the list is
        // non-null.
        private dramevel.ip.bi.@base.application.@base.IUnmodifiableList displayFolders; /*<signature>Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/base/IDisplayFolderObject<Lcom/sap/ip/bi/bics/dataaccess/consumer/metadata/IMdHierarchy;>;>;</signature>*/
        // Static factory. It gets an instance from the object factory for the selector's session
        // and sets it up against the provider characteristic. The public constructor leaves every
        // field unset, so this method is the path that yields a usable object.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 
        78, 103, 123, 136})]
        public static dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.ICharacteristicBase createCharacteristic(dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.ISelectorBase selectionObject, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristic providerCharacteristic) {
            dramevel.ip.bi.@base.service.session.ISessionAnchor sessionAnchor = selectionObject.getSessionAnchor();
            // The session anchor ties the new object to the selector's session. The factory
            // returns a plain object, hence the cast.
            dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.ICharacteristicBase characteristic = (dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.ICharacteristicBase)dramevel.ip.bi.@base.service.objectfactory.ObjectFactoryService.getInstance().instantiateObject(sessionAnchor, ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.Characteristic).TypeHandle));
            // Setup has to run before the object is returned, because the factory-made instance
            // has no provider object, selector or hierarchy state yet.
            characteristic.setupCharacteristic(selectionObject, providerCharacteristic);
            return characteristic;
        }
        // A characteristic is never a structure. getMember(IProviderInfoObjectMember) relies on
        // this to send node members to their hierarchy.
        public override bool isStructure() {
            return false;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(868)]
        public override dramevel.ip.bi.@base.service.session.ISessionAnchor getSessionAnchor() {
            // The session anchor comes from the owning selector, so it is only available once
            // setup has linked the selector. Every list created in this class is created with it.
            return this.selector.getSessionAnchor();
        }
        // Finds or builds the consumer hierarchy for a provider hierarchy. The map is created on
        // first use and checked first. On a miss, metadata is looked up by the provider
        // hierarchy's name; if none is found, metadata is built directly from the provider
        // hierarchy. The new hierarchy is returned without being stored in the map.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 
        162, 123, 102, 162, 107, 171, 146, 134, 173, 102, 
        104, 105, 101, 201})]
        public virtual dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy.IHierarchyBase getHierarchy(dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderHierarchy providerHierarchy) {
            // A null provider hierarchy yields null before the map is touched.
            if (providerHierarchy == null) {
                return null;
            }

            if (this.hierarchies == null) {
                this.hierarchies = new java.util.HashMap();
            }

            dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy.IHierarchyBase hierarchy = (dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy.IHierarchyBase)this.hierarchies.get(providerHierarchy);
            if (hierarchy == null) {
                dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy mdHierarchy = this.getMdHierarchy(providerHierarchy.getName());
                if (mdHierarchy == null) {
                    // No cached or provider metadata was found; with no hierarchy support, for
                    // instance, getMdHierarchy(name) returns null. Metadata is therefore derived
                    // from the provider hierarchy itself, so a hierarchy can still be built.
                    dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy.IMdHierarchyBase computedMdHierarchy = dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy.MdHierarchy.createMdHierarchy((dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.ICharacteristicBase)this, providerHierarchy);
                    hierarchy = this.createHierarchy(computedMdHierarchy, providerHierarchy);
                } else {
                    hierarchy = this.createHierarchy(mdHierarchy, providerHierarchy);
                }

            }

            return hierarchy;
        }
        // Resolves hierarchy metadata by hierarchy name and version for the effective due date. It
        // first scans the cache using the same matching rules as getMdHierarchy(Collection, ...).
        // Only if that misses and the full list has not been loaded does it ask the provider, wrap
        // the answer and append it to the cache. With the full list loaded, a cache miss returns
        // null without any provider call.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 
        160, 95, 107, 162, 98, 167, 107, 180, 150, 143, 
        102, 107, 115, 101, 136, 107, 178, 108, 109, 204})]
        public virtual dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy getMdHierarchy(string name, string version) {
            // Without hierarchy support there is no metadata to find.
            if (this.providerHierarchySupport == null) {
                return null;
            }

            object mdHierarchy = null;
            // The effective due date is read once and passed to the provider, so the provider's
            // answer uses the same date as the cache scan.
            java.util.Date d = this.getDueDate();
            if (this.mdHierarchies != null) {
                // The scan runs over an unmodifiable view of the cache rather than over the
                // modifiable list itself.
                mdHierarchy = this.getMdHierarchy((java.util.Collection)((dramevel.ip.bi.@base.application.@base.IUnmodifiableList)this.mdHierarchies).unmodifiableList(), name, version);
            }

            if ((dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy)mdHierarchy == null && !this.allMdHierarchiesLoaded) {
                dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchy providerMdHierarchy = ((dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchySupport)this.providerHierarchySupport).getMdHierarchy(name, version, d);
                if (providerMdHierarchy != null) {
                    // Transient provider entries are wrapped through createTransientHierarchy; all
                    // other entries become regular metadata.
                    if (providerMdHierarchy is dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderTransientHierarchy) {
                        mdHierarchy = this.createTransientHierarchy(providerMdHierarchy.getName(), providerMdHierarchy.getText());
                    } else {
                        mdHierarchy = dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy.MdHierarchy.createMdHierarchy((dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.ICharacteristicBase)this, providerMdHierarchy);
                    }

                    if (this.mdHierarchies == null) {
                        // The cache has never been created for this characteristic, so an empty
                        // list with initial size 0 is made here before the first append.
                        this.mdHierarchies = dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createModifiableList(this.getSessionAnchor(), 0);
                    }

                    // The cache is opened for this single add and locked again directly after, so
                    // readers outside this method see it locked.
                    this.mdHierarchies.setLocked(false);
                    ((dramevel.ip.bi.@base.application.@base.IModifiableList)this.mdHierarchies).add(mdHierarchy);
                    this.mdHierarchies.setLocked(true);
                }
            }

            // The result is type-checked before it is returned. Null and IMdHierarchy instances
            // pass. Any other non-null object raises IncompatibleClassChangeError rather than
            // silently becoming null through the as-cast.
            object __result = mdHierarchy;
            dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy __retVal = __result as dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy;
            if (!(__result is dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy) && __result != null) {
                throw new java.lang.IncompatibleClassChangeError("dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy");
            }
            return __retVal;
        }
        // Effective due date: this characteristic's own date when it is set, otherwise the
        // selector's.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(308)]
        private java.util.Date getDueDate() {
            return (object)this.dueDate != null ? this.dueDate : this.selector.getDueDate();
        }
        // Linear scan for the first entry whose hierarchy name equals name exactly and whose
        // version matches by extendedEquals. If a due date is in effect and the entry has a
        // validity span, the date must fall inside that span, bounds included. Otherwise the name
        // and version match alone decides. Returns null when no entry qualifies.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 
        160, 140, 135, 103, 168, 101, 140, 113, 114, 115, 
        127, 3, 162, 226, 54, 232, 80})]
        public virtual dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy getMdHierarchy(java.util.Collection hierarchies, string name, string version) {
            java.util.Iterator it = hierarchies.iterator();
            java.util.Date d = this.getDueDate();
            // dl is 0 when there is no due date, and 0 then means no filtering by validity.
            long dl = this.getDueDateTime(d);
            while (it.hasNext()) {
                dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy mdh = (dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy)it.next();
                // Matching uses getHierarchyName, not getName. Version comparison treats null and
                // the empty string as equal.
                if (java.lang.String.instancehelper_equals(mdh.getHierarchyName(), name) && this.extendedEquals(version, mdh.getVersion())) {
                    // Example: with dl = 1000, an entry valid from 500 to 1000 is returned because
                    // both bounds are inclusive. An entry valid from 1001 is skipped and the scan
                    // moves on to later entries.
                    if (dl != 0L && mdh.hasValidityTimeSpan()) {
                        if (dl >= mdh.getValidFrom().getTime() && dl <= mdh.getValidTo().getTime()) {
                            return mdh;
                        }
                    } else {
                        // Without a due date or a validity span, the first name and version match
                        // wins, so list order decides between duplicates.
                        return mdh;
                    }
                }
            }

            return null;
        }
        // Builds a consumer transient hierarchy, or returns null when transient hierarchies are
        // not supported. A support-style provider must first create its own transient hierarchy,
        // and a null from it gives null here. A manager-style provider gets a consumer object with
        // no provider object. The result is not added to the metadata cache.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 
        162, 247, 139, 98, 144, 108, 105, 102, 130, 138, 
        117, 138, 130})]
        public virtual dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.ITransientHierarchy createTransientHierarchy(string name, string text) {
            if (this.supportsTransientHierarchies()) {
                dramevel.ip.bi.bics.dataaccess.consumer.impl.metadata.transienthierarchies.TransientHierarchy transientHierarchy = null;
                // The support interface is tested before the manager interface, the same order
                // that supportsTransientHierarchies uses.
                if (this.providerCharacteristic is dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderTransientHierarchySupport) {
                    dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderTransientHierarchySupport transientHierarchySupport = (dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderTransientHierarchySupport)this.providerCharacteristic;
                    dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderTransientHierarchy providerTransientHierarchy = transientHierarchySupport.createTransientHierarchy(name, text);
                    if (providerTransientHierarchy == null) {
                        return null;
                    }

                    transientHierarchy = new dramevel.ip.bi.bics.dataaccess.consumer.impl.metadata.transienthierarchies.TransientHierarchy(name, text, providerTransientHierarchy, this);
                } else if (this.providerCharacteristic is dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderTransientHierarchyManager) {
                    transientHierarchy = new dramevel.ip.bi.bics.dataaccess.consumer.impl.metadata.transienthierarchies.TransientHierarchy(name, text, null, this);
                }

                return transientHierarchy;
            }

            return null;
        }
        // Converts the due date to milliseconds, with 0 standing for no date. Callers treat 0 as
        // "do not filter by validity".
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(304)]
        private long getDueDateTime(java.util.Date d) {
            return (object)d != null ? d.getTime() : 0L;
        }
        // String equality in which null and the empty string count as the same value. Examples:
        // (null, null) and (null, "") give true; (null, "1") gives false. Two non-null strings are
        // compared with equals, so ("", "") gives true and ("a", "b") gives false.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 
        162, 56, 108, 162, 102, 175, 102, 175})]
        internal virtual bool extendedEquals(string a, string b) {
            if (a == null && b == null) {
                return true;
            }

            if (a == null) {
                if (java.lang.String.instancehelper_length(b) == 0) {
                    return true;
                }

                return false;
            }

            if (b == null) {
                if (java.lang.String.instancehelper_length(a) == 0) {
                    return true;
                }

                return false;
            }

            return java.lang.String.instancehelper_equals(a, b);
        }
        // Returns the full metadata list, loading it from the provider when the cache is missing
        // or only partly filled. Entries already in the old cache are reused by name, so metadata
        // objects handed out earlier stay in the list. New entries become transient or regular
        // metadata depending on their provider type. After a load, later calls return the cache
        // until something resets the load flag.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 
        160, 199, 118, 107, 140, 102, 107, 101, 103, 119, 
        199, 101, 140, 102, 147, 108, 107, 116, 101, 169, 
        101, 107, 116, 101, 201, 238, 43, 235, 87, 140, 
        101, 171, 135})]
        public virtual dramevel.ip.bi.@base.application.@base.IUnmodifiableList getAllMdHierarchies() {
            // A reload happens when the cache was never built or holds only entries added one by
            // one through name lookups.
            if (this.mdHierarchies == null || !this.allMdHierarchiesLoaded) {
                if (this.providerHierarchySupport != null) {
                    java.util.List hierarchies = this.providerHierarchySupport.getMdHierarchies();
                    // A null provider list is handled like missing hierarchy support: the cache
                    // points at the shared empty list and still counts as fully loaded.
                    if (hierarchies == null) {
                        this.mdHierarchies = dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.Characteristic.EMPTY_UNMODIFIABLE_LIST;
                    } else {
                        dramevel.ip.bi.@base.application.@base.IModifiableListBase oldMdHierarchies = this.mdHierarchies;
                        // A fresh list, sized to the provider list, replaces the partial cache.
                        // The old list is kept only as a source for reuse.
                        this.mdHierarchies = dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createModifiableList(this.getSessionAnchor(), hierarchies.size());
                        java.util.Iterator it = hierarchies.iterator();
                        while (it.hasNext()) {
                            dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchy providerMdH = (dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchy)it.next();
                            object mdH;
                            if (oldMdHierarchies != null) {
                                // Reuse looks up old entries by provider name. Old entries that
                                // the provider no longer lists are dropped.
                                mdH = (dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy)((dramevel.ip.bi.@base.application.@base.IUnmodifiableList)oldMdHierarchies).get(providerMdH.getName());
                                if ((dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy)mdH == null) {
                                    if (providerMdH is dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderTransientHierarchy) {
                                        mdH = this.createTransientHierarchy(providerMdH.getName(), providerMdH.getText());
                                    } else {
                                        mdH = dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy.MdHierarchy.createMdHierarchy((dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.ICharacteristicBase)this, providerMdH);
                                    }
                                }
                            } else if (providerMdH is dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderTransientHierarchy) {
                                mdH = this.createTransientHierarchy(providerMdH.getName(), providerMdH.getText());
                            } else {
                                mdH = dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy.MdHierarchy.createMdHierarchy((dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.ICharacteristicBase)this, providerMdH);
                            }

                            ((dramevel.ip.bi.@base.application.@base.IModifiableList)this.mdHierarchies).add(mdH);
                        }

                        // The new list is locked once all provider entries have been added.
                        this.mdHierarchies.setLocked(true);
                    }
                } else {
                    this.mdHierarchies = dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.Characteristic.EMPTY_UNMODIFIABLE_LIST;
                }

                // The flag is set on every branch, including the empty ones, so an empty result is
                // not reloaded on the next call.
                this.allMdHierarchiesLoaded = true;
            }

            return this.mdHierarchies;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 
        124, 112, 179})]
        public virtual bool supportsSelectionState() {
            // Both conditions are required: the provider must implement the selection state
            // interface and must also report support through it.
            return (object)this.providerCharacteristic is dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSelectionStateSupport && ((dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSelectionStateSupport)(object)this.providerCharacteristic).supportsSelectionState();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 
        161, 219, 107, 162})]
        public virtual bool supportsFlatMode() {
            // Without hierarchy support, the characteristic can only be shown flat.
            if (this.providerHierarchySupport == null) {
                return true;
            }

            // Flat mode is refused only when the provider requires an active hierarchy.
            return !this.providerHierarchySupport.isActiveHierarchyMandatory();
        }
        // Returns this characteristic's component list in the selector's selection state, found by
        // characteristic name. If no list exists yet, a new one is created and added to the
        // selection state's components, so the first call changes the selector's state. Returns
        // null when selection state is not supported.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 
        161, 17, 107, 162, 113, 103, 146, 102, 103, 168})]
        public virtual dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList getSelectionState() {
            if (!this.supportsSelectionState()) {
                return null;
            }

            // The selector's selection state is not checked for null here. Its cartesian product
            // holds component lists that are looked up by characteristic name.
            dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ICartesianProduct cp = this.getSelector().getSelectionState().getCartesianProduct();
            dramevel.ip.bi.@base.application.@base.IModifiableList components = cp.getComponents();
            dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList mcl = (dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList)((dramevel.ip.bi.@base.application.@base.IUnmodifiableList)components).get(this.getName());
            if (mcl == null) {
                mcl = this.createSelectionComponentList();
                components.add((object)mcl);
            }

            return mcl;
        }
        // Returns the active hierarchy, building it on first access from the provider's current
        // hierarchy. When a cache exists, metadata comes from getMdHierarchy(name), which may
        // query the provider and extend the cache. Without a cache, metadata is built straight
        // from the provider metadata and not cached. If the provider has no hierarchy, null is
        // returned and the next call asks the provider again.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 
        161, 193, 107, 162, 107, 140, 102, 130, 107, 109, 
        101, 184, 127, 9, 209})]
        public virtual dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy.IHierarchyBase getHierarchy() {
            if (this.providerHierarchySupport == null) {
                return null;
            }

            // The hierarchy is built only once; later calls return the field until setHierarchy or
            // destroy replaces it.
            if (this.hierarchy == null) {
                dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderHierarchy ph = this.providerHierarchySupport.getHierarchy();
                if (ph != null) {
                    object mdh;
                    if (this.mdHierarchies != null) {
                        mdh = this.getMdHierarchy(ph.getName());
                    } else {
                        mdh = dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy.MdHierarchy.createMdHierarchy((dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.ICharacteristicBase)this, ((dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchySupport)this.providerHierarchySupport).getMdHierarchy(ph.getName()));
                    }

                    dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy mdHierarchy = mdh as dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy;
                    // Same run-time type check as in getMdHierarchy(name, version): a non-null
                    // object that is not IMdHierarchy raises IncompatibleClassChangeError.
                    if (!(mdh is dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy) && mdh != null) {
                        throw new java.lang.IncompatibleClassChangeError("dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy");
                    }
                    // Building through createHierarchy lets subclasses decide which hierarchy
                    // class is created.
                    this.hierarchy = this.createHierarchy(mdHierarchy, ph);
                    // Registration keeps this characteristic informed of the exposed hierarchy's
                    // state changes. setHierarchy unregisters before it replaces the hierarchy.
                    this.hierarchy.registerEventListener(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED, (dramevel.ip.bi.@base.@event.IEventListener)this);
                }

            }

            return this.hierarchy;
        }
        // Factory hook for consumer hierarchies that subclasses can override. Every path in this
        // class that builds a hierarchy goes through it.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(377)]
        protected internal virtual dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy.IHierarchyBase createHierarchy(dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy mdHierarchy, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderHierarchy providerHierarchy) {
            return dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy.Hierarchy.createHierarchy(this.service, (dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.ICharacteristicBase)this, mdHierarchy, providerHierarchy);
        }
        // Changes the active hierarchy, or switches to flat mode when given null. Without
        // hierarchy support, null is a no-op and any other value throws
        // UnsupportedOperationException. With support, the provider is updated first, and the
        // cached hierarchy, its listener registration and a STATE_CHANGED event follow.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 
        161, 78, 107, 102, 191, 6, 134, 107, 176, 112, 
        140, 107, 177, 103, 107, 107, 180, 165, 135, 188, 
        113, 172, 176, 107, 177, 108, 110, 177, 203})]
        public virtual void setHierarchy(dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy hierarchy) {
            if (this.providerHierarchySupport == null) {
                if (hierarchy != null) {
                    throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException((new java.lang.StringBuilder()).append("No Hierarchy Support! ").append(this.getName()).ToString()));
                }
            } else if (hierarchy == null) {
                // The provider must allow flat mode before anything changes.
                if (!this.supportsFlatMode()) {
                    throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException("Flat mode is not supported!"));
                }

                // If the provider already has no hierarchy, nothing happens and no event is
                // raised.
                if (this.providerHierarchySupport.getHierarchy() != null) {
                    this.providerHierarchySupport.setHierarchy(null);
                    if (this.hierarchy != null) {
                        // The old hierarchy is unregistered so it no longer notifies this
                        // characteristic.
                        this.hierarchy.unregisterEventListener(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED, (dramevel.ip.bi.@base.@event.IEventListener)this);
                    }

                    this.hierarchy = null;
                    // The event tells listeners that the characteristic is now flat.
                    this.raiseEvent(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED);
                    // The selection state is revalidated after leaving the hierarchy, but only
                    // when its capabilities were created earlier through
                    // getSelectionStateCapabilities.
                    if (this.selectionStateCapabilities != null) {
                        ((dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent)this.getSelectionState()).validate(this.selectionStateCapabilities, true, true);
                    }

                }
            } else {
                // Brings the cached field in line with the provider's current hierarchy before the
                // comparison below.
                this.getHierarchy();
                // This is an identity comparison. Passing the metadata object that is already
                // active does nothing, while an equal but different object still triggers a
                // switch.
                if (this.hierarchy == null || (object)this.hierarchy.getMdHierarchy() != (object)hierarchy) {
                    // The argument must also implement IObjectProviderAccess, so that its provider
                    // metadata can be handed to the provider; otherwise this cast fails.
                    dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchy providerHierarchy = (dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchy)((dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess)(object)hierarchy).getProviderObject();
                    this.providerHierarchySupport.setHierarchy(providerHierarchy);
                    // If the provider did not take the hierarchy, the old cached hierarchy and its
                    // registration stay in place. The event below is raised either way.
                    if (this.providerHierarchySupport.getHierarchy() != null) {
                        if (this.hierarchy != null) {
                            this.hierarchy.unregisterEventListener(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED, (dramevel.ip.bi.@base.@event.IEventListener)this);
                        }

                        dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderHierarchy ph = this.providerHierarchySupport.getHierarchy();
                        // The new consumer hierarchy pairs the caller's metadata with the
                        // hierarchy the provider now reports.
                        this.hierarchy = this.createHierarchy(hierarchy, ph);
                        this.hierarchy.registerEventListener(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED, (dramevel.ip.bi.@base.@event.IEventListener)this);
                    }

                    this.raiseEvent(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED);
                }
            }
        }
        // Adjusts node selections after a hierarchy switch. It examines only single-member
        // components that select a node, and only those whose node belongs to metadata not equal
        // to the new hierarchy's. DELETE_SELECTION removes them. ADAPT_SELECTION replaces the node
        // with the node of the same node-type name and node name in the new hierarchy, and removes
        // it when no such node exists. Any other validation value leaves them unchanged.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 
        161, 141, 103, 101, 140, 127, 1, 103, 108, 123, 
        107, 102, 133, 107, 136, 111, 135, 117, 135, 104, 
        165, 230, 40, 235, 94})]
        private void validateSelectionAgainstHierarchy(dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList selectionState, dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy.IHierarchyBase hierarchy, dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic.HierarchySelectionValidation selectionValidation) {
            // Removal through the iterator edits the selection state list in place.
            java.util.Iterator it = ((java.util.List)selectionState).iterator();

            while (it.hasNext()) {
                dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent component = (dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent)it.next();
                // Member selections and other component types are left as they are.
                if ((object)component.getType() == (object)dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.SINGLE_MEMBER && ((dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection.IComponentBase)(object)component).isNodeSelection()) {
                    dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.ISingleMember singleMember = (dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.ISingleMember)component;
                    dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INode node = (dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INode)singleMember.get();
                    // Equality is by equals on the metadata, so nodes that come from equal
                    // metadata are kept.
                    if (!java.lang.Object.instancehelper_equals(node.getHierarchy().getMdHierarchy(), (object)hierarchy.getMdHierarchy())) {
                        if (dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic.HierarchySelectionValidation.DELETE_SELECTION.Equals(selectionValidation)) {
                            it.remove();
                        } else if (dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic.HierarchySelectionValidation.ADAPT_SELECTION.Equals(selectionValidation)) {
                            dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INodeType nodeType = node.getNodeType();
                            // Node types are matched across hierarchies by name.
                            dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INodeType adaptedNodeType = hierarchy.getNodeType(nodeType.getName());
                            if (adaptedNodeType != null) {
                                dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INode adaptedNode = ((dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.IHierarchy)hierarchy).getNode(adaptedNodeType.getName(), node.getName());
                                if (adaptedNode != null) {
                                    singleMember.set(adaptedNode);
                                    // The continue statement skips the removal below once the node
                                    // has been replaced.
                                    continue;
                                }
                            }

                            // Reached when the new hierarchy has no node type or no node of that
                            // name.
                            it.remove();
                        }
                    }
                }
            }
        }
        // Resolves metadata by name. No hierarchy support gives null, and a cache hit by name
        // wins. Otherwise, the provider's metadata for the name supplies a hierarchy name and
        // version, which are resolved through getMdHierarchy(name, version); that call may append
        // to the cache. Example: a name missing from the cache, which the provider maps to
        // hierarchy name H and version V, becomes a scan for H and V. If that scan misses while
        // the list is not fully loaded, a second provider call follows.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 
        160, 69, 98, 139, 107, 178, 134, 141, 102, 243, 
        69})]
        public virtual dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy getMdHierarchy(string name) {
            dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy mdHierarchy = null;
            if (this.providerHierarchySupport != null) {
                if (this.mdHierarchies != null) {
                    mdHierarchy = (dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy)((dramevel.ip.bi.@base.application.@base.IUnmodifiableList)this.mdHierarchies).get(name);
                }

                if (mdHierarchy == null) {
                    dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchy providerMdHierarchy = ((dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchySupport)this.providerHierarchySupport).getMdHierarchy(name);
                    if (providerMdHierarchy != null) {
                        mdHierarchy = this.getMdHierarchy(providerMdHierarchy.getHierarchyName(), providerMdHierarchy.getVersion());
                    }
                }
            }

            return mdHierarchy;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 
        161, 67, 107, 162})]
        public virtual bool isHierarchyAssigned() {
            // Without hierarchy support, no hierarchy can be assigned.
            if (this.providerHierarchySupport == null) {
                return false;
            }

            return this.providerHierarchySupport.isHierarchyAssigned();
        }
        // Returns the metadata valid on the effective due date. The full list is loaded first,
        // then filtered once into mdHierarchiesWithDueDate, which is reused until something sets
        // it to null. An entry is kept when there is no due date, when it has no validity span, or
        // when the due date lies inside its span, bounds included.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 
        160, 167, 135, 107, 103, 104, 188, 125, 131, 127, 
        25, 238, 60, 232, 72, 172})]
        public virtual dramevel.ip.bi.@base.application.@base.IUnmodifiableList getMdHierarchies() {
            this.getAllMdHierarchies();
            // The view is built once per due date. addTransientHierarchy and
            // deleteTransientHierarchy edit it in place rather than dropping it.
            if (this.mdHierarchiesWithDueDate == null) {
                java.util.Date d = this.getDueDate();
                long dl = this.getDueDateTime(d);
                this.mdHierarchiesWithDueDate = dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createModifiableList(this.getSessionAnchor(), ((java.util.List)this.mdHierarchies).size());
                java.util.Iterator it = ((java.util.List)this.mdHierarchies).iterator();
                while (it.hasNext()) {
                    dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy h = (dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy)it.next();
                    dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy mdh = h;
                    // Example: with dl = 0 every entry is kept. With dl = 1000, an entry valid
                    // from 1000 to 2000 is kept and one valid from 1001 to 2000 is dropped.
                    if (dl == 0L || !mdh.hasValidityTimeSpan() || mdh.getValidFrom().getTime() <= dl && mdh.getValidTo().getTime() >= dl) {
                        ((dramevel.ip.bi.@base.application.@base.IModifiableList)this.mdHierarchiesWithDueDate).add((object)mdh);
                    }
                }

                // The view is locked before it is returned, so callers get a read-only list.
                this.mdHierarchiesWithDueDate.setLocked(true);
            }

            return this.mdHierarchiesWithDueDate;
        }
        // When the support interface is present, its answer alone decides, even if the provider
        // also implements the manager interface. Otherwise, the manager interface must be present
        // and must report support.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 
        163, 251, 112, 115, 112, 147})]
        public virtual bool supportsTransientHierarchies() {
            if (this.providerCharacteristic is dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderTransientHierarchySupport) {
                return ((dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderTransientHierarchySupport)(object)this.providerCharacteristic).supportsTransientHierarchies();
            }

            return this.providerCharacteristic is dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderTransientHierarchyManager && ((dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderTransientHierarchyManager)(object)this.providerCharacteristic).supportsTransientHierarchies();
        }
        // Deletes a transient hierarchy through the provider and removes it from the caches. A
        // support-style provider deletes by its own transient hierarchy object, which the argument
        // has to expose as a TransientHierarchy; if that deletion fails, the method returns false.
        // A manager-style provider deletes by name. If the deleted hierarchy is the active one, it
        // is unassigned, and any failure there becomes an UnsupportedOperationException with an
        // explanatory message.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 
        163, 40, 113, 130, 98, 139, 144, 140, 114, 102, 
        135, 108, 109, 140, 113, 108, 109, 140, 162, 144, 
        108, 103, 104, 103, 159, 8, 102, 108, 110, 172, 
        107, 182, 127, 39, 103, 255, 34, 71, 113, 108, 
        110, 172, 194})]
        public virtual bool deleteTransientHierarchy(dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.ITransientHierarchy transientHierarchy) {
            // The cache is loaded below where needed, so a missing cache does not prevent the
            // provider from being asked to delete.
            if (transientHierarchy == null) {
                return false;
            }

            // Without transient support, false is returned without contacting the provider.
            if (this.supportsTransientHierarchies()) {
                if (this.providerCharacteristic is dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderTransientHierarchySupport) {
                    dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderTransientHierarchySupport transientHierarchySupport = (dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderTransientHierarchySupport)this.providerCharacteristic;
                    // The cast to TransientHierarchy is needed to reach the provider object. Other
                    // ITransientHierarchy implementations fail here with a cast exception.
                    int ok = transientHierarchySupport.deleteTransientHierarchy(((dramevel.ip.bi.bics.dataaccess.consumer.impl.metadata.transienthierarchies.TransientHierarchy)(object)transientHierarchy).getProviderTransientHierarchy()) ? 1 : 0;
                    if (ok != 0) {
                        // Ensures the full cache exists before it is unlocked for the removal.
                        this.getAllMdHierarchies();
                        this.mdHierarchies.setLocked(false);
                        // The reported result is the removal from the full cache after the
                        // provider deletion succeeded. Removal from the due-date view does not
                        // change it.
                        ok = ((dramevel.ip.bi.@base.application.@base.IModifiableList)this.mdHierarchies).remove((object)transientHierarchy) ? 1 : 0;
                        this.mdHierarchies.setLocked(true);
                        if (ok != 0 && this.mdHierarchiesWithDueDate != null) {
                            this.mdHierarchiesWithDueDate.setLocked(false);
                            ((dramevel.ip.bi.@base.application.@base.IModifiableList)this.mdHierarchiesWithDueDate).remove((object)transientHierarchy);
                            this.mdHierarchiesWithDueDate.setLocked(true);
                        }

                        // Returns false if the provider deleted the hierarchy but the full cache
                        // did not contain the object.
                        return ok != 0;
                    }
                } else if (this.providerCharacteristic is dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderTransientHierarchyManager) {
                    dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderTransientHierarchyManager manager = (dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderTransientHierarchyManager)this.providerCharacteristic;
                    string name = transientHierarchy.getName();
                    // The provider deletion runs first; the cache loading and lookup below run
                    // even if it failed.
                    int ok = manager.deleteTransientHierarchy(name) ? 1 : 0;
                    this.getAllMdHierarchies();
                    // Metadata is looked up with the same name-plus-suffix key that
                    // getTransientHierarchy builds.
                    dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy mdHierarchy = this.getMdHierarchy((new java.lang.StringBuilder()).append(java.lang.String.valueOf(transientHierarchy.getName())).append("//99991231").ToString());
                    if (ok != 0) {
                        this.mdHierarchies.setLocked(false);
                        ((dramevel.ip.bi.@base.application.@base.IModifiableList)this.mdHierarchies).remove((object)mdHierarchy);
                        this.mdHierarchies.setLocked(true);
                        // The active hierarchy is compared by hierarchy name. Only then is an
                        // unassign attempted, and by that point the provider has already deleted
                        // the hierarchy.
                        if (this.isHierarchyAssigned() && java.lang.String.instancehelper_equals(this.getHierarchy().getHierarchyName(), name)) {
                            try {
                                // Unassigning throws when flat mode is not supported for this
                                // characteristic.
                                this.setHierarchy((dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy)null);
                            } catch (System.Exception x) {
                                java.lang.Exception causeBy = (java.lang.Exception)java.lang.Throwable.__map(x, typeof(java.lang.Exception), true);
                                // Exceptions that do not map to a java exception propagate
                                // unchanged.
                                if ((object)causeBy == null) {
                                    throw;
                                }

                                // The replacement exception carries only the message, not the
                                // caught exception.
                                throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException((new java.lang.StringBuilder()).append("Cannot delete an assigned Hierarchy and cannot unassign hierarchy because an active view hierarchy is mandatory for this characteristic. Please change active hierarchy to another hierarchy before deleting it. Hierarchy '").append(name).append("' is currently assigned to characteristic '").append(this.getBaseInfoObjectName()).append("'.").ToString()));
                            }
                        }
                    }

                    // The due-date view changes only after a successful provider deletion, and
                    // only if the view has been built.
                    if (ok != 0 && this.mdHierarchiesWithDueDate != null) {
                        this.mdHierarchiesWithDueDate.setLocked(false);
                        ((dramevel.ip.bi.@base.application.@base.IModifiableList)this.mdHierarchiesWithDueDate).remove((object)mdHierarchy);
                        this.mdHierarchiesWithDueDate.setLocked(true);
                    }

                    return ok != 0;
                }
            }

            // Also reached when a support-style provider reports a failed deletion.
            return false;
        }
        // Looks up transient hierarchy metadata under a key made of the name plus a fixed suffix.
        // A null name gives null without any lookup.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 
        164, 86, 102, 159, 4})]
        public virtual dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy getTransientHierarchy(string name) {
            if (name != null) {
                return this.getMdHierarchy((new java.lang.StringBuilder()).append(java.lang.String.valueOf(name)).append("//99991231").ToString());
            }

            return null;
        }
        // Adds a transient hierarchy and, for manager-style providers, can make it active. Null
        // input or a definition that fails validate gives false. A support-style provider adds its
        // own provider object, and the argument itself then goes into the caches. A manager-style
        // provider accepts only REGULAR definitions. It adds a new hierarchy or updates one whose
        // name already exists, then builds fresh metadata from the manager's current transient
        // hierarchy and caches that instead of the argument.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 
        158, 151, 131, 102, 162, 107, 112, 194, 98, 139, 
        176, 140, 114, 102, 103, 105, 107, 159, 25, 108, 
        109, 172, 108, 109, 108, 130, 176, 117, 130, 141, 
        173, 99, 113, 163, 135, 108, 229, 82, 110, 103, 
        108, 110, 204, 109, 175, 102, 226, 70, 143, 107, 
        146, 108, 110, 204, 107, 188, 104, 106, 127, 28, 
        108, 110, 236, 69, 102, 107, 109, 101, 168, 109, 
        173, 171, 162})]
        public virtual bool addTransientHierarchy(dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.ITransientHierarchy transientHierarchy, bool setHierarchy) {
            int sh = setHierarchy ? 1 : 0;
            if (transientHierarchy == null) {
                return false;
            }

            // A null definition passes this check; only a definition that is present gets
            // validated.
            if (transientHierarchy.getTransientHierarchyDefinition() != null && !transientHierarchy.getTransientHierarchyDefinition().validate()) {
                return false;
            }

            if (this.supportsTransientHierarchies()) {
                if (this.providerCharacteristic is dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderTransientHierarchySupport) {
                    dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderTransientHierarchySupport transientHierarchySupport = (dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderTransientHierarchySupport)this.providerCharacteristic;
                    int ok = transientHierarchySupport.addTransientHierarchy(((dramevel.ip.bi.bics.dataaccess.consumer.impl.metadata.transienthierarchies.TransientHierarchy)(object)transientHierarchy).getProviderTransientHierarchy()) ? 1 : 0;
                    // The caches change only after the provider has accepted the hierarchy.
                    if (ok != 0) {
                        java.util.Date d = this.getDueDate();
                        long dl = this.getDueDateTime(d);
                        // The due-date view gets the entry only if the view has already been built
                        // and the entry passes the same date filter as getMdHierarchies.
                        if (this.mdHierarchiesWithDueDate != null && (dl == 0L || !transientHierarchy.hasValidityTimeSpan() || transientHierarchy.getValidFrom().getTime() <= dl && transientHierarchy.getValidTo().getTime() >= dl)) {
                            this.mdHierarchiesWithDueDate.setLocked(false);
                            ((dramevel.ip.bi.@base.application.@base.IModifiableList)this.mdHierarchiesWithDueDate).add((object)transientHierarchy);
                            this.mdHierarchiesWithDueDate.setLocked(true);
                        }

                        this.mdHierarchies.setLocked(false);
                        // The return value reflects the add to the full cache.
                        ok = ((dramevel.ip.bi.@base.application.@base.IModifiableList)this.mdHierarchies).add((object)transientHierarchy) ? 1 : 0;
                        this.mdHierarchies.setLocked(true);
                        return ok != 0;
                    }
                } else if (this.providerCharacteristic is dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderTransientHierarchyManager) {
                    // Any definition type other than REGULAR is refused with false before the
                    // provider is contacted.
                    if (!dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.TransientHierarchyDefinitionType.REGULAR.Equals(transientHierarchy.getTransientHierarchyDefinition().getTransientHierarchyDefinitionType())) {
                        return false;
                    }

                    dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyDefinition hierarchyDefinition = (dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyDefinition)(object)transientHierarchy.getTransientHierarchyDefinition();
                    dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderTransientHierarchyManager manager = (dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderTransientHierarchyManager)this.providerCharacteristic;
                    int ok = 0;
                    // An existing transient hierarchy with the same name turns the add into an
                    // update.
                    if (this.getTransientHierarchy(transientHierarchy.getName()) != null) {
                        ok = 1;
                    }

                    if (ok == 0) {
                        // For a new hierarchy, the manager receives the activation flag, with
                        // false as the third argument.
                        ok = manager.addTransientHierarchy((dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.ITransientHierarchyDefinition)hierarchyDefinition, sh != 0, false) ? 1 : 0;
                    } else {
                        // The old metadata is removed from both caches before the update, because
                        // new metadata is built and cached below.
                        dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy oldHierarchy = this.getTransientHierarchy(transientHierarchy.getName());
                        if (oldHierarchy != null) {
                            this.mdHierarchies.setLocked(false);
                            ((dramevel.ip.bi.@base.application.@base.IModifiableList)this.mdHierarchies).remove((object)oldHierarchy);
                            this.mdHierarchies.setLocked(true);
                            if (this.mdHierarchiesWithDueDate != null) {
                                this.mdHierarchiesWithDueDate.setLocked(false);
                                ((dramevel.ip.bi.@base.application.@base.IModifiableList)this.mdHierarchiesWithDueDate).remove((object)oldHierarchy);
                                this.mdHierarchiesWithDueDate.setLocked(true);
                            }
                        }

                        // A null name from the update counts as failure.
                        string updatedName = manager.updateTransientHierarchy(hierarchyDefinition, false, false);
                        ok = (updatedName == null) ? 0 : 1;
                    }

                    if (ok == 0) {
                        return false;
                    }

                    // Metadata is built from whatever transient hierarchy the manager reports as
                    // current after the add or update call.
                    dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy.IMdHierarchyBase newMdH = dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy.MdHierarchy.createMdHierarchy((dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.ICharacteristicBase)this, manager.getProviderTransientHierarchy());
                    // If the cache was never loaded, an empty list is created first. The new entry
                    // may then be its only content until a full load replaces the list, reusing
                    // entries by name.
                    if (this.mdHierarchies == null) {
                        this.mdHierarchies = dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createModifiableList(this.getSessionAnchor(), 0);
                    }

                    this.mdHierarchies.setLocked(false);
                    ((dramevel.ip.bi.@base.application.@base.IModifiableList)this.mdHierarchies).add((object)newMdH);
                    this.mdHierarchies.setLocked(true);
                    // The due-date view may not exist yet. It is then built later by
                    // getMdHierarchies from the full cache.
                    java.util.Date d = this.getDueDate();
                    long dl = this.getDueDateTime(d);
                    if (this.mdHierarchiesWithDueDate != null && (dl == 0L || !newMdH.hasValidityTimeSpan() || newMdH.getValidFrom().getTime() <= dl && newMdH.getValidTo().getTime() >= dl)) {
                        this.mdHierarchiesWithDueDate.setLocked(false);
                        ((dramevel.ip.bi.@base.application.@base.IModifiableList)this.mdHierarchiesWithDueDate).add((object)newMdH);
                        this.mdHierarchiesWithDueDate.setLocked(true);
                    }

                    if (sh != 0) {
                        // The query-view subclass activates the hierarchy through
                        // setAdHocHierarchy; every other characteristic uses setHierarchy.
                        if (this is dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.QvCharacteristic) {
                            ((dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.QvCharacteristic)(object)this).setAdHocHierarchy(newMdH);
                        } else {
                            this.setHierarchy((dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy)newMdH);
                        }

                        dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyDefinition rthd = (dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyDefinition)(object)transientHierarchy.getTransientHierarchyDefinition();
                        // After activation, the definition is refreshed from the active hierarchy,
                        // and then STATE_CHANGED is raised.
                        rthd.extractDefinitionFromHierarchy((dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.IHierarchy)this.getHierarchy());
                        this.raiseEvent(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED);
                    }

                    // The manager path returns true once the provider and the caches are updated,
                    // whether or not activation was requested.
                    return true;
                }
            }

            return false;
        }
        // Name-returning variant. Null input or an invalid definition gives null. A characteristic
        // with transient support throws UnsupportedOperationException, and one without support
        // gives null. So this method returns null or throws, and never returns a name.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 
        164, 47, 102, 162, 107, 112, 226, 72, 171, 208})]
        public virtual string updateTransientHierarchy(dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.ITransientHierarchy transientHierarchy, bool setHierarchy) {
            if (transientHierarchy == null) {
                return null;
            }

            if (transientHierarchy.getTransientHierarchyDefinition() != null && !transientHierarchy.getTransientHierarchyDefinition().validate()) {
                return null;
            }

            if (this.supportsTransientHierarchies()) {
                throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException("This Operation is only supported by the BW provider currently!"));
            }

            return null;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(851)]
        public override dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember getMember(string name, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation) {
            // Narrows the base result to ICharacteristicMember; a base member of another type
            // raises a cast exception here.
            return (dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember)base.getMember(name, presentation);
        }

        dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic.getMember(string name, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation)
        {
            // Interface entry point that reuses the override above.
            return (dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember) getMember(name, presentation);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(863)]
        public override dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember lookupMember(dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember providerMember) {
            // Same narrowing as getMember: the base lookup result has to be a characteristic
            // member.
            return (dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember)base.lookupMember(providerMember);
        }

        dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.ICharacteristicBase.lookupMember(dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember providerMember)
        {
            // Interface entry point that reuses the lookupMember override above.
            return (dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember) lookupMember(providerMember);
        }
        [global::IKVM.Attributes.LineNumberTable(89)]
        static Characteristic() {
            AttributeContainer.hf();
            // A single empty list, created once, that is assigned to mdHierarchies of any
            // characteristic with no metadata, so all such instances share the same object.
            EMPTY_UNMODIFIABLE_LIST = dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createEmptyUnmodifiableList();
        }
        // The constructor sets nothing; setupCharacteristic supplies all state.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(84)]
        public  Characteristic() {
        }
        // Links this characteristic to its selector and provider object and probes the optional
        // capabilities. The provider object is stored before hierarchy support is examined. The
        // provider's hierarchy due date is set before its current hierarchy is read.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 
        91, 136, 135, 107, 108, 150, 144, 215, 107, 172})]
        public virtual void setupCharacteristic(dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.ISelectorBase selectionObject, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristic providerCharacteristic) {
            // The base setup runs first; the code below reads the inherited selector field.
            this.setupAttributeContainer(providerCharacteristic, selectionObject);
            this.providerCharacteristic = providerCharacteristic;
            // Hierarchy support is recognised by the provider object implementing the interface,
            // and the field holds that same object, cast.
            if (providerCharacteristic is dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderHierarchySupport) {
                this.providerHierarchySupport = (dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderHierarchySupport)providerCharacteristic;
                // The characteristic's own due date is still null at this point, so the selector's
                // date is the effective one pushed to the provider.
                this.providerHierarchySupport.setHierarchyDueDate(this.selector.getDueDate());
                if (this.providerHierarchySupport.getHierarchy() != null) {
                    // A hierarchy the provider already has becomes the active one, resolved
                    // through the metadata lookup in getHierarchy(IProviderHierarchy).
                    this.hierarchy = this.getHierarchy(this.providerHierarchySupport.getHierarchy());
                }
            }

            // Display folder support is probed on the same provider object in the same way.
            if (providerCharacteristic is dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchyDisplayFolderSupport) {
                this.providerHierarchyDisplayFolderSupport = (dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchyDisplayFolderSupport)providerCharacteristic;
            }

        }
        // The base teardown runs first. Then the references to the provider object, the metadata
        // caches, the active hierarchy and the dimension are dropped.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 
        113, 134, 103, 103, 103, 103, 103})]
        public override void destroy() {
            base.destroy();
            this.providerCharacteristic = null;
            this.mdHierarchies = null;
            this.mdHierarchiesWithDueDate = null;
            this.hierarchy = null;
            this.mdDimension = null;
        }
        // Drops both metadata caches and the full-load flag, so the next getAllMdHierarchies
        // reloads from the provider. Unlike getTransientHierarchies(true), it does not touch the
        // provider's own load flag.
        protected internal virtual void resetMdHierarchyCache() {
            this.mdHierarchies = null;
            this.mdHierarchiesWithDueDate = null;
            this.allMdHierarchiesLoaded = false;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(382)]
        public virtual bool isSharedCharacteristic() {
            // The answer comes from the provider object.
            return this.providerCharacteristic.isSharedCharacteristic();
        }
        // Looks up this characteristic's component list in the selector's selection space by name.
        // Returns null when the selector has no selection space or no list for this name. Unlike
        // getSelectionState, it never creates a list.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 
        161, 35, 112, 130, 118, 114})]
        public virtual dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList getSelectionSpace() {
            if (this.getSelector().getSelectionSpace() == null) {
                return null;
            }

            dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ICartesianProduct cp = this.getSelector().getSelectionSpace().getCartesianProduct();
            dramevel.ip.bi.@base.application.@base.IModifiableList components = cp.getComponents();
            dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList mcl = (dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList)((dramevel.ip.bi.@base.application.@base.IUnmodifiableList)components).get(this.getName());
            return mcl;
        }
        // Same name lookup in the selector's effective selection, without creating a missing list.
        // The effective selection itself is not checked for null.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 
        161, 45, 118, 114})]
        public virtual dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList getEffectiveSelection() {
            dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ICartesianProduct cp = this.getSelector().getEffectiveSelection().getCartesianProduct();
            dramevel.ip.bi.@base.application.@base.IModifiableList components = cp.getComponents();
            dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList mcl = (dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList)((dramevel.ip.bi.@base.application.@base.IUnmodifiableList)components).get(this.getName());
            return mcl;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(422)]
        [global::IKVM.Attributes.NameSig("toString", "()Ljava.lang.String;")]
        public override string ToString() {
            // The text form is this characteristic's state, written through the state DOM
            // converter under the CHARACTERISTIC tag with a fixed mode value.
            return dramevel.ip.bi.bics.dataaccess.@base.impl.StateDomConverterServices.getString((dramevel.ip.bi.@base.service.xml.IStateDomWriter)this, "CHARACTERISTIC", 5L);
        }
        public virtual dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristic getProviderCharacteristic() {
            return this.providerCharacteristic;
        }
        // Switches the hierarchy and then reconciles node selections with it. With no active
        // hierarchy yet, the switch happens without validation. Otherwise, validation runs only
        // when the new metadata is non-null and not equal to the old by Equals. It uses the
        // hierarchy field after the switch, which still holds the old hierarchy if the provider
        // refused the new one.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 
        161, 176, 107, 103, 131, 140, 167, 146, 147})]
        public virtual void setHierarchy(dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy hierarchy, dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic.HierarchySelectionValidation selectionValidation) {
            if (this.hierarchy == null) {
                this.setHierarchy(hierarchy);
                return;
            }

            dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy oldMdHierarchy = this.hierarchy.getMdHierarchy();
            this.setHierarchy(hierarchy);
            // Calling Equals on the old metadata is possible because the field check above ensured
            // an old hierarchy existed.
            if (hierarchy != null && !((java.lang.Object)(object)oldMdHierarchy).Equals((object)hierarchy)) {
                this.validateSelectionAgainstHierarchy(this.getSelectionState(), this.hierarchy, selectionValidation);
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 
        161, 228, 118, 105})]
        public override void writeStateIntoDom(dramevel.ip.bi.@base.service.xml.IDomWriter domWriter, long mode) {
            // A new serializer is obtained from its factory for this session on each call.
            dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomSerializer serializer = (dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomSerializer)dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomSerializer.FACTORY.instantiateObject(this.getSessionAnchor());
            serializer.serializeCharacteristic(this, domWriter, mode);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 
        161, 234, 112, 179})]
        public virtual dramevel.ip.bi.bics.dataaccess.@base.constants.Characteristic.GisType getGisType() {
            if (this.providerCharacteristic is dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdGisCharacteristic) {
                // Returns the provider's GIS type when the provider supports GIS; otherwise
                // NOT_ENABLED.
                return ((dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdGisCharacteristic)(object)this.providerCharacteristic).getGisType();
            }

            return dramevel.ip.bi.bics.dataaccess.@base.constants.Characteristic.GisType.NOT_ENABLED;
        }
        // Maps the provider's GIS attribute to this container's attribute of the same name.
        // Returns null when GIS is not supported or the provider has no GIS attribute.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 
        161, 243, 112, 145, 102, 162, 175})]
        public virtual dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdAttribute getGisAttribute() {
            if (this.providerCharacteristic is dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdGisCharacteristic) {
                dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdAttribute providerGisAttribute = ((dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdGisCharacteristic)(object)this.providerCharacteristic).getGisAttribute();
                if (providerGisAttribute == null) {
                    return null;
                }

                return this.getAttribute(providerGisAttribute.getName());
            }

            return null;
        }
        // Finds the consumer member for a provider member. Node members are handed to the node
        // type of the hierarchy the node belongs to, and getHierarchy(IProviderHierarchy) may
        // build that hierarchy on the way. All other members go to the base lookup. A null member
        // gives null.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 
        162, 2, 102, 194, 123, 103, 103, 102, 191, 11, 
        141, 102, 208, 114, 170})]
        public override dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember getMember(dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember providerMember) {
            if (providerMember == null) {
                return null;
            }

            if (!this.isStructure() && providerMember.getType().isNode()) {
                dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNode providerNode = (dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNode)(object)providerMember;
                dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNodeType providerNodeType = providerNode.getNodeType();
                // A node without a node type, or without a resolvable hierarchy, is treated as a
                // programming error and throws BicsProgrammErrorException.
                if (providerNodeType == null) {
                    throw java.lang.Throwable.__unmap(new dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException((new java.lang.StringBuilder()).append("NodeType Not Available for: ").append(providerMember.getName()).ToString()));
                }

                dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy.IHierarchyBase nodeHierarchy = this.getHierarchy(providerNodeType.getHierarchy());
                if (nodeHierarchy == null) {
                    throw java.lang.Throwable.__unmap(new dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException());
                }

                // The node type is fetched again by name from the consumer hierarchy, so the
                // member comes from the consumer-side node type.
                dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy.INodeTypeBase nodeType = nodeHierarchy.getNodeTypeBase(providerNode.getNodeType().getName());
                return nodeType.getMember(providerMember);
            }

            return base.getMember(providerMember);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(656)]
        public override dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember createMember(dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember providerMember) {
            // Wraps a provider member in a CharacteristicMember. The provider member must be a
            // characteristic member, or the cast fails.
            return new dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.CharacteristicMember(this, (dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristicMember)(object)providerMember);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(661)]
        public override dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember createLiteralMember(dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderLiteralMember providerMember) {
            // Characteristic-specific wrapper for literal members.
            return new dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.CharacteristicLiteralMember((dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.ICharacteristicBase)this, providerMember);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(666)]
        public override dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember createMembersExit(dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMembersExit providerMember) {
            // Characteristic-specific wrapper for members exits.
            return new dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.CharacteristicMembersExit(this, providerMember);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(671)]
        public override dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember createSingleMemberExit(dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSingleMemberExit providerMember) {
            // Characteristic-specific wrapper for single member exits.
            return new dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.CharacteristicSingleMemberExit(this, providerMember);
        }
        // Returns the selection state capabilities, creating them once from the provider's
        // capabilities and keeping them for the object's lifetime. Throws
        // UnsupportedOperationException naming the characteristic when selection state is not
        // supported.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 
        162, 73, 107, 107, 191, 3, 167})]
        public virtual dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.ISelectionCapabilities getSelectionStateCapabilities() {
            if (this.supportsSelectionState()) {
                if (this.selectionStateCapabilities == null) {
                    this.selectionStateCapabilities = new dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection.SelectionCapabilities(this.getSessionAnchor(), this, ((dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSelectionStateSupport)(object)this.providerCharacteristic).getSelectionStateCapabilities());
                }

                return this.selectionStateCapabilities;
            }

            throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException((new java.lang.StringBuilder()).append("No Selection State Support! ").append(this.getName()).ToString()));
        }
        // Registers a consumer hierarchy under its provider hierarchy, creating the map on first
        // use. An existing entry for the same key is replaced.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 
        162, 97, 107, 139, 110})]
        public virtual void putHierarchy(dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderHierarchy providerHierarchy, dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy.IHierarchyBase hierarchy) {
            if (this.hierarchies == null) {
                this.hierarchies = new java.util.HashMap();
            }

            this.hierarchies.put((object)providerHierarchy, (object)hierarchy);
        }
        // Removes the entry keyed by the hierarchy's provider object. A null map, null hierarchy
        // or null provider object makes this a no-op.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 
        162, 110, 124, 146})]
        public virtual void removeHierarchy(dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy.IHierarchyBase hierarchy) {
            if (this.hierarchies != null && hierarchy != null && hierarchy.getProviderObject() != null) {
                this.hierarchies.remove(hierarchy.getProviderObject());
            }
        }
        public virtual java.util.Date getHierarchyDueDate() {
            // Returns only the date set on this characteristic, or null when the selector's date
            // applies; the private getDueDate resolves that fallback instead.
            return this.dueDate;
        }
        // Changes this characteristic's hierarchy due date. The call is ignored without hierarchy
        // support or when the same Date object is passed again; a different object with the same
        // time still counts as a change. The due-date view is discarded, the provider receives the
        // effective date, display folders are cleared and HIERARCHY_DUE_DATE_CHANGED is raised.
        // The full metadata cache and the active hierarchy are kept.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 
        162, 156, 107, 108, 135, 102, 173, 140, 107, 176, 
        171})]
        public virtual void setHierarchyDueDate(java.util.Date dueDate) {
            if (this.providerHierarchySupport != null && (object)this.dueDate != (object)dueDate) {
                // The field keeps the argument, null included, so getDueDate falls back to the
                // selector afterwards.
                this.dueDate = dueDate;
                // Only the filtered view is dropped; the full list still holds the entries for
                // every date.
                this.mdHierarchiesWithDueDate = null;
                if ((object)dueDate == null) {
                    // Only the local parameter is replaced, so that the provider gets a concrete
                    // date.
                    dueDate = this.selector.getDueDate();
                }

                this.providerHierarchySupport.setHierarchyDueDate(dueDate);
                if (this.displayFolders != null) {
                    this.displayFolders.unmodifiableList().clear();
                }

                this.raiseEvent(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.HIERARCHY_DUE_DATE_CHANGED);
            }
        }
        [IKVM.Attributes.HideFromJava]
        dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.IHierarchy dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic.getHierarchy() {
            // Explicit interface route to getHierarchy() through __ne23368ef237622a8f58a7d22, so
            // subclass overrides of getHierarchy apply.
            return this.__ne23368ef237622a8f58a7d22();
        }
        [IKVM.Attributes.HideFromJava]
        dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext.getSelector() {
            // Returns the inherited selector, typed as ISelector.
            return this.getSelector();
        }
        [IKVM.Attributes.HideFromJava]
        dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMemberAccessor.getMember(string text, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation) {
            // Routes to the virtual getMember(string, Presentation) through
            // __n839df2e714f61d88f0e438f7.
            return this.__n839df2e714f61d88f0e438f7(text, presentation);
        }
        [IKVM.Attributes.HideFromJava]
        dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IInfoObjectBase.lookupMember(dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember providerMember) {
            // Routes to the virtual lookupMember through __nfd6fafe132d55cd2deb5afb8.
            return this.__nfd6fafe132d55cd2deb5afb8(providerMember);
        }
        // The base lookup runs first. On a miss for a node member type while the provider reports
        // an assigned hierarchy, the lookup is repeated on the active hierarchy. It reads the
        // hierarchy field directly rather than calling getHierarchy(), so it uses whatever
        // hierarchy has already been built.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 
        162, 177, 137, 124, 174})]
        public override dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember getMemberByIdentifier(dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType memberType, string[] components) {
            dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember retVar = base.getMemberByIdentifier(memberType, components);
            if (retVar == null) {
                if (memberType.isNode() && this.isHierarchyAssigned()) {
                    retVar = ((dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IInfoObjectMemberAccessorBase)this.hierarchy).getMemberByIdentifier(memberType, components);
                }
            }

            return retVar;
        }
        // Same fallback as getMemberByIdentifier, for global identifiers.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 
        162, 188, 137, 124, 174})]
        public override dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember getMemberByGlobalIdentifier(dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType memberType, string[] components) {
            dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember retVar = base.getMemberByGlobalIdentifier(memberType, components);
            if (retVar == null) {
                if (memberType.isNode() && this.isHierarchyAssigned()) {
                    retVar = ((dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IInfoObjectMemberAccessorBase)this.hierarchy).getMemberByGlobalIdentifier(memberType, components);
                }
            }

            return retVar;
        }
        // Returns the root display folders as a new locked list on each call. Without provider
        // folder support, each hierarchy valid on the due date becomes its own folder object,
        // giving a flat list. With support, the provider's root folders are wrapped together with
        // this characteristic.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 
        162, 199, 171, 103, 114, 103, 56, 205, 103, 162, 
        108, 146, 123, 47, 201, 103})]
        public virtual dramevel.ip.bi.@base.application.@base.IUnmodifiableList getMdHierarchyRootDisplayFolders() {
            if (this.providerHierarchyDisplayFolderSupport == null) {
                dramevel.ip.bi.@base.application.@base.IUnmodifiableList allList = this.getMdHierarchies();
                dramevel.ip.bi.@base.application.@base.IModifiableListBase retVar = dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createModifiableList(this.getSessionAnchor(), allList.size());
                for (int i = 0; i < allList.size(); i++) {
                    ((dramevel.ip.bi.@base.application.@base.IModifiableList)retVar).add((object)new dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.MdHierarchyDisplayFolderObject((dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy)allList.get(i)));
                }

                retVar.setLocked(true);
                return retVar;
            } else {
                java.util.List rootList = this.providerHierarchyDisplayFolderSupport.getRootDisplayFolders();
                dramevel.ip.bi.@base.application.@base.IModifiableListBase retVar = dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createModifiableList(this.getSessionAnchor(), rootList.size());
                java.util.Iterator it = rootList.iterator();
                while (it.hasNext()) {
                    dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderDisplayFolderObject dfo = (dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderDisplayFolderObject)it.next();
                    ((dramevel.ip.bi.@base.application.@base.IModifiableList)retVar).add((object)new dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.MdHierarchyDisplayFolderObject(dfo, (dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic)this));
                }

                retVar.setLocked(true);
                return retVar;
            }
        }
        // Variant that can remove a transient hierarchy locally. With onlyRemove false, it is the
        // full deleteTransientHierarchy. With true, it first unassigns the active hierarchy, which
        // throws when flat mode is unsupported. It then removes the metadata found by the
        // hierarchy's plain name from the full cache and asks a manager-style provider to drop it
        // by hierarchy name. Support-style providers get false even after the cache removal.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 
        158, 175, 163, 102, 202, 103, 109, 102, 162, 108, 
        109, 140, 102, 112, 108, 207})]
        public virtual bool deleteTransientHierarchy(dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.ITransientHierarchy transientHierarchy, bool onlyRemove) {
            int remove = onlyRemove ? 1 : 0;
            if (remove == 0) {
                return this.deleteTransientHierarchy(transientHierarchy);
            }

            // The unassign happens before the lookup, whatever the active hierarchy is.
            this.setHierarchy((dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy)null);
            // The lookup uses the plain name, not the suffixed key that getTransientHierarchy
            // uses.
            dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy mdh = this.getMdHierarchy(transientHierarchy.getName());
            if (mdh == null) {
                return false;
            }

            // A non-null result either came from the cache or was appended to it, so mdHierarchies
            // exists here.
            this.mdHierarchies.setLocked(false);
            remove = ((dramevel.ip.bi.@base.application.@base.IModifiableList)this.mdHierarchies).remove((object)mdh) ? 1 : 0;
            this.mdHierarchies.setLocked(true);
            // The provider is asked to remove the hierarchy only after the cache removal
            // succeeded.
            if (remove != 0 && this.providerCharacteristic is dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderTransientHierarchyManager) {
                dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderTransientHierarchyManager hm = (dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderTransientHierarchyManager)this.providerCharacteristic;
                return hm.removeHierarchy(transientHierarchy.getHierarchyName());
            }

            return false;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(1128)]
        public virtual bool addTransientHierarchy(dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.ITransientHierarchy transientHierarchy) {
            // Adds the hierarchy without activating it.
            return this.addTransientHierarchy(transientHierarchy, false);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 
        164, 5, 112, 147, 112, 147})]
        public virtual java.util.List getSupportedTransientHierarchyDefinitions() {
            // Returns the list from whichever transient interface the provider implements,
            // checking the support interface first; otherwise returns an empty immutable list.
            if (this.providerCharacteristic is dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderTransientHierarchySupport) {
                return ((dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderTransientHierarchySupport)(object)this.providerCharacteristic).getSupportedTransientHierarchyDefinitions();
            } else if (this.providerCharacteristic is dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderTransientHierarchyManager) {
                return ((dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderTransientHierarchyManager)(object)this.providerCharacteristic).getSupportedTransientHierarchyDefinitions();
            } else {
                return java.util.Collections.emptyList();
            }

        }
        // Updates a transient hierarchy through the provider. Null input or a definition that
        // fails validate gives false, as does a characteristic without transient support. A
        // support-style provider updates its provider object and raises STATE_CHANGED on success.
        // A manager-style provider goes through the name-returning overload, whose null result
        // means failure.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 
        164, 16, 102, 162, 107, 112, 194, 98, 107, 112, 
        140, 114, 102, 139, 149, 149, 130})]
        public virtual bool updateTransientHierarchy(dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.ITransientHierarchy transientHierarchy) {
            if (transientHierarchy == null) {
                return false;
            }

            if (transientHierarchy.getTransientHierarchyDefinition() != null && !transientHierarchy.getTransientHierarchyDefinition().validate()) {
                return false;
            }

            int ok = 0;
            if (this.supportsTransientHierarchies()) {
                if (this.providerCharacteristic is dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderTransientHierarchySupport) {
                    dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderTransientHierarchySupport transientHierarchySupport = (dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderTransientHierarchySupport)this.providerCharacteristic;
                    ok = transientHierarchySupport.updateTransientHierarchy(((dramevel.ip.bi.bics.dataaccess.consumer.impl.metadata.transienthierarchies.TransientHierarchy)(object)transientHierarchy).getProviderTransientHierarchy()) ? 1 : 0;
                    if (ok != 0) {
                        // The caches are not changed; only the event signals the update.
                        this.raiseEvent(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED);
                    }
                } else if (this.providerCharacteristic is dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderTransientHierarchyManager) {
                    // Delegates to the name-returning overload with false; the outcome of that
                    // call decides ok.
                    ok = this.updateTransientHierarchy(transientHierarchy, false) == null ? 0 : 1;
                }

                return ok != 0;
            } else {
                return false;
            }

        }
        // Resolves the dimension metadata once, by asking the selector for the provider
        // dimension's name. A missing interface or a null provider dimension leaves the field
        // null, so later calls try again.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 
        164, 73, 123, 108, 103, 102, 183})]
        public virtual dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdDimension getMdDimension() {
            if (this.mdDimension == null && this.providerCharacteristic is dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdDimensionSupport) {
                dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdDimensionSupport providerDim = (dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdDimensionSupport)this.providerCharacteristic;
                dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdDimension pmd = providerDim.getMdDimension();
                if (pmd != null) {
                    this.mdDimension = this.selector.getMdDimension(pmd.getName());
                }
            }

            return this.mdDimension;
        }
        // Lists the transient entries of the full metadata cache in a new list, which is not
        // locked. With readAllMdHierarchies true, both caches and the full-load flag are cleared,
        // a manager-style provider is told its hierarchies are not all loaded, and
        // getMdHierarchies reloads everything first. With false and no cache yet, the result is
        // empty.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 
        158, 90, 131, 102, 103, 103, 103, 112, 177, 199, 
        109, 107, 125, 113, 8, 232, 70})]
        public virtual dramevel.ip.bi.@base.application.@base.IUnmodifiableList getTransientHierarchies(bool readAllMdHierarchies) {
            int readAll = readAllMdHierarchies ? 1 : 0;
            if (readAll != 0) {
                this.mdHierarchies = null;
                this.mdHierarchiesWithDueDate = null;
                this.allMdHierarchiesLoaded = false;
                // Resetting the manager's own load flag makes its next listing re-read its
                // hierarchies.
                if (this.providerCharacteristic is dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderTransientHierarchyManager) {
                    ((dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderTransientHierarchyManager)(object)this.providerCharacteristic).setAllHierarchiesLoaded(false);
                }

                // Reloads the full list and rebuilds the due-date view; the filter below reads the
                // full list, not the view.
                this.getMdHierarchies();
            }

            dramevel.ip.bi.@base.application.@base.IModifiableListBase retVar = dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createModifiableList(this.getSessionAnchor(), 0);
            if (this.mdHierarchies != null) {
                java.util.Iterator it = ((java.util.List)this.mdHierarchies).iterator();
                while (it.hasNext()) {
                    dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy mdH = (dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy)it.next();
                    // Null entries are skipped and only entries marked transient are copied.
                    if (mdH != null && mdH.isTransient()) {
                        ((dramevel.ip.bi.@base.application.@base.IModifiableList)retVar).add((object)mdH);
                    }
                }
            }

            return retVar;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 
        164, 122, 108})]
        public virtual dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyDefinition getAdHocDefinition(string hierarchyName) {
            // Only manager-style providers supply ad hoc definitions; any other provider object
            // fails this cast.
            dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderTransientHierarchyManager manager = (dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderTransientHierarchyManager)this.providerCharacteristic;
            return manager.getAdHocDefinition(hierarchyName);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
        [global::IKVM.Attributes.NameSig("getMember", "(Ljava.lang.String;Ldramevel.ip.bi.bics.dataaccess.base.constants.Presentation;)Ldramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember;")]
        [global::IKVM.Attributes.LineNumberTable(1)]
        public virtual dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember __n839df2e714f61d88f0e438f7(string text, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation) {
            // Calls the virtual getMember, so the narrowing override in this class applies.
            return this.getMember(text, presentation);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(1)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [global::IKVM.Attributes.NameSig("getHierarchy", "()Ldramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.IHierarchy;")]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
        public virtual dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.IHierarchy __ne23368ef237622a8f58a7d22() {
            // Calls the virtual getHierarchy(), so the lazy building of the active hierarchy
            // applies.
            return this.getHierarchy();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(1)]
        [global::IKVM.Attributes.NameSig("lookupMember", "(Ldramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember;)Ldramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember;")]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public virtual dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember __nfd6fafe132d55cd2deb5afb8(dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember ipiom) {
            // Calls the virtual lookupMember, so the narrowing override in this class applies.
            return this.lookupMember(ipiom);
        }
    }
}
