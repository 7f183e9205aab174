/*
 * Holds the parts of a request in one object: a query composite, a map from each drillable to its
 * assigned properties, dynamic and fixed filter lists, delta drills, variables and a set of global
 * flags. The constructor stores the given references in the backing fields, and each getter
 * returns the same reference back, so the builder of a request and its readers share the same
 * collections. Properties for a single drillable are read through getAssignedProperties, which
 * never returns null. Equality and hashing use all seven fields together, and a null field is
 * allowed on either side.
 */
using System.ComponentModel;
using java;
using dramevel.ip.bi.bics.poly.api.query;
using dramevel.ip.bi.bics.poly.api.query.infoObject;
using dramevel.ip.bi.bics.poly.api.query.variable;
using dramevel.ip.bi.bics.poly.api.request.@base;
using dramevel.ip.bi.bics.poly.api.request.resultSet.filter.list;
using dramevel.ip.bi.bics.poly.api.request.resultSet.hierarchyDrill;
using dramevel.ip.bi.bics.poly.api.types;
using dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.provider.conn.request
{
    /// <summary>
    /// Subclasses get all their state from the seven-argument constructor. Since no parameterless
    /// constructor is declared, every subclass must pass each part, even if some of them are null.
    /// </summary>
    [Implements(new[] { "dramevel.ip.bi.bics.poly.api.request.base.IPolyBaseRequest" })]
    public abstract class AbstractMokuRequest : java.lang.Object, IPolyBaseRequest, IPolyDrillablePropertiesContainer
    {
        
        internal IPolyQueryComposite ber;

        protected internal IPolyQueryComposite queryComposition {
            [HideFromJava]
            get{return ber;}
            // The internal setter lets code in the same assembly replace the value after
            // construction. That changes equals and hashCode, so a request must not be changed
            // while it sits in a hash-based collection.
            internal set{ber = value;}
        }

        
        // Maps each drillable to its MokuDrillableProperties. getAssignedProperties expects an
        // entry for every drillable it is asked about.
        internal java.util.Map bes;

        protected internal java.util.Map drillableProperties {
            [HideFromJava]
            [Signature("Ljava/util/Map<Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDrillable;Lcom/sap/ip/bi/bics/poly/provider/conn/request/dimensionProperties/MokuDrillableProperties;>;")]
            get{return bes;}
            internal set{bes = value;}
        }

        
        // Its elements are dimension filter lists, as the Signature attribute records.
        // fixedFilters holds the more general IPolyFilterList elements instead.
        internal java.util.List bet;

        protected internal java.util.List dynamicFilters {
            [HideFromJava]
            [Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/request/resultSet/filter/list/IPolyDimensionFilterList;>;")]
            get{return bet;}
            internal set{bet = value;}
        }

        
        internal java.util.List beu;

        protected internal java.util.List fixedFilters {
            [HideFromJava]
            [Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/request/resultSet/filter/list/IPolyFilterList;>;")]
            get{return beu;}
            internal set{beu = value;}
        }

        
        // The signature declares a list of some subtype of IPolyDeltaDrill. Code may read elements
        // from it as IPolyDeltaDrill, but it cannot safely add to it.
        internal java.util.List bev;

        protected internal java.util.List deltaDrills {
            [HideFromJava]
            [Signature("Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/request/resultSet/hierarchyDrill/IPolyDeltaDrill;>;")]
            get{return bev;}
            internal set{bev = value;}
        }

        
        // Being a set, it holds each flag at most once, so adding the same flag twice has no
        // further effect.
        internal java.util.Set bew;

        protected internal java.util.Set globalFlags {
            [HideFromJava]
            [Signature("Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/api/types/PolyGlobalFlag;>;")]
            get{return bew;}
            internal set{bew = value;}
        }

        
        // Declared like deltaDrills as a list of some subtype, here of IPolyVariable.
        internal java.util.List bex;

        protected internal java.util.List variables {
            [HideFromJava]
            [Signature("Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/variable/IPolyVariable;>;")]
            get{return bex;}
            internal set{bex = value;}
        }

        // Looks up the drillable using the map's own key equality. A missing key and a key mapped
        // to null both end in IllegalStateException, so a returned value is never null. The map
        // itself must be non-null here, although equals and hashCode accept a null map.
        [LineNumberTable(new byte[] { 159, 187, 114, 102, 144 })]
        public virtual MokuDrillableProperties getAssignedProperties(IPolyDrillable drillable)
        {
            AbstractMokuRequest abstractMokuRequest = this;
            MokuDrillableProperties mokuDrillableProperties = (MokuDrillableProperties)abstractMokuRequest.drillableProperties.get((object)drillable);
            if (mokuDrillableProperties == null)
            {
                // Throwing here keeps the rule that every drillable in the request has properties,
                // so callers need no null check on the result.
                throw new java.lang.IllegalStateException("All drillables should have properties");
            }
            else
            {
                return mokuDrillableProperties;
            }
        }

        // Stores each argument as given, with no null checks and no copies. The parameter list
        // puts variables before globalFlags, so callers passing arguments by position must keep
        // that order.
        [LineNumberTable(new byte[]
        {
            159, 175, 104, 103, 103,
            103, 104, 104, 104, 104
        })]
        [Signature("(Lcom/sap/ip/bi/bics/poly/api/query/IPolyQueryComposite;Ljava/util/Map<Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDrillable;Lcom/sap/ip/bi/bics/poly/provider/conn/request/dimensionProperties/MokuDrillableProperties;>;Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/request/resultSet/filter/list/IPolyDimensionFilterList;>;Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/request/resultSet/filter/list/IPolyFilterList;>;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/request/resultSet/hierarchyDrill/IPolyDeltaDrill;>;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/variable/IPolyVariable;>;Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/api/types/PolyGlobalFlag;>;)V")]
        public AbstractMokuRequest(IPolyQueryComposite queryComposition, java.util.Map drillableProperties, java.util.List dynamicFilters, java.util.List fixedFilters, java.util.List deltaDrills, java.util.List variables, java.util.Set globalFlags)
        {
            AbstractMokuRequest abstractMokuRequest = this;
            ber = queryComposition;
            bes = drillableProperties;
            bet = dynamicFilters;
            beu = fixedFilters;
            bev = deltaDrills;
            bew = globalFlags;
            bex = variables;
        }

        // Each getter returns the stored object itself. Changes made through it are seen by this
        // request and can change its hashCode and equals results.
        [Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/variable/IPolyVariable;>;")]
        public virtual java.util.List getVariables()
        {
            AbstractMokuRequest abstractMokuRequest = this;
            return abstractMokuRequest.variables;
        }

        [Signature("()Ljava/util/Map<Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDrillable;Lcom/sap/ip/bi/bics/poly/provider/conn/request/dimensionProperties/MokuDrillableProperties;>;")]
        public virtual java.util.Map getDrillableProperties()
        {
            AbstractMokuRequest abstractMokuRequest = this;
            return abstractMokuRequest.drillableProperties;
        }

        public virtual IPolyQueryComposite getQueryComposition()
        {
            AbstractMokuRequest abstractMokuRequest = this;
            return abstractMokuRequest.queryComposition;
        }

        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/request/resultSet/filter/list/IPolyDimensionFilterList;>;")]
        public virtual java.util.List getDynamicFilters()
        {
            AbstractMokuRequest abstractMokuRequest = this;
            return abstractMokuRequest.dynamicFilters;
        }

        [Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/request/resultSet/hierarchyDrill/IPolyDeltaDrill;>;")]
        public virtual java.util.List getDeltaDrills()
        {
            AbstractMokuRequest abstractMokuRequest = this;
            return abstractMokuRequest.deltaDrills;
        }

        [Signature("()Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/api/types/PolyGlobalFlag;>;")]
        public virtual java.util.Set getGlobalFlags()
        {
            AbstractMokuRequest abstractMokuRequest = this;
            return abstractMokuRequest.globalFlags;
        }

        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/request/resultSet/filter/list/IPolyFilterList;>;")]
        public virtual java.util.List getFixedFilters()
        {
            AbstractMokuRequest abstractMokuRequest = this;
            return abstractMokuRequest.fixedFilters;
        }

        // Combines the fields in a fixed order: deltaDrills, drillableProperties, dynamicFilters,
        // fixedFilters, globalFlags, queryComposition, variables. It starts from 1 and multiplies
        // by 31 before adding each field, using 0 for a null field. With all seven fields null the
        // result is 31^7 = 27512614111, which wraps in 32-bit int arithmetic to 1742810335. It
        // uses the same fields as equals, so equal requests get equal hashes.
        [LineNumberTable(new byte[]
        {
            39, 98, 127, 3, 127,
            3, 127, 3, 127, 3,
            127, 3, 127, 3, 127, 3
        })]
        public override int hashCode()
        {
            AbstractMokuRequest abstractMokuRequest = this;
            int hash = 1;
            hash = 31 * hash + ((abstractMokuRequest.deltaDrills == null) ? 0 : ((object)abstractMokuRequest.deltaDrills).GetHashCode());
            hash = 31 * hash + ((abstractMokuRequest.drillableProperties == null) ? 0 : ((object)abstractMokuRequest.drillableProperties).GetHashCode());
            hash = 31 * hash + ((abstractMokuRequest.dynamicFilters == null) ? 0 : ((object)abstractMokuRequest.dynamicFilters).GetHashCode());
            hash = 31 * hash + ((abstractMokuRequest.fixedFilters == null) ? 0 : ((object)abstractMokuRequest.fixedFilters).GetHashCode());
            hash = 31 * hash + ((abstractMokuRequest.globalFlags == null) ? 0 : ((object)abstractMokuRequest.globalFlags).GetHashCode());
            hash = 31 * hash + ((abstractMokuRequest.queryComposition == null) ? 0 : ((object)abstractMokuRequest.queryComposition).GetHashCode());
            // This last step adds in variables and returns the total. Changing the order of these
            // steps changes every hash value.
            return 31 * hash + ((abstractMokuRequest.variables == null) ? 0 : ((object)abstractMokuRequest.variables).GetHashCode());
        }

        // Checks identity first, then null, then type. The type test accepts any
        // AbstractMokuRequest subclass, so two requests of different concrete classes are equal if
        // their fields match. The fields are then compared in the same order as in hashCode. Both
        // null counts as a match and one null as a mismatch. Otherwise the field's own Equals
        // decides, and the first mismatch returns false.
        [LineNumberTable(new byte[]
        {
            52, 103, 130, 102, 130,
            107, 130, 103, 107, 107,
            130, 118, 130, 107, 107,
            130, 118, 130, 107, 107,
            130, 118, 130, 107, 107,
            130, 118, 130, 107, 107,
            130, 118, 130, 107, 107,
            130, 118, 130, 107, 107,
            130, 118, 130, 107, 107,
            130, 118, 130
        })]
        public override bool equals(object obj)
        {
            AbstractMokuRequest abstractMokuRequest = this;
            if ((object)this == obj)
            {
                return true;
            }
            else if (obj == null)
            {
                return false;
            }
            else if (!(obj is AbstractMokuRequest))
            {
                return false;
            }
            else
            {
                AbstractMokuRequest abstractMokuRequest2 = (AbstractMokuRequest)obj;
                if ((object)abstractMokuRequest.deltaDrills == null)
                {
                    if ((object)abstractMokuRequest2.deltaDrills != null)
                    {
                        return false;
                    }
                }
                else if (!((java.lang.Object)abstractMokuRequest.deltaDrills).Equals((object)abstractMokuRequest2.deltaDrills))
                {
                    return false;
                }
                if ((object)abstractMokuRequest.drillableProperties == null)
                {
                    if ((object)abstractMokuRequest2.drillableProperties != null)
                    {
                        return false;
                    }
                }
                else if (!((java.lang.Object)abstractMokuRequest.drillableProperties).Equals((object)abstractMokuRequest2.drillableProperties))
                {
                    return false;
                }
                if ((object)abstractMokuRequest.dynamicFilters == null)
                {
                    if ((object)abstractMokuRequest2.dynamicFilters != null)
                    {
                        return false;
                    }
                }
                else if (!((java.lang.Object)abstractMokuRequest.dynamicFilters).Equals((object)abstractMokuRequest2.dynamicFilters))
                {
                    return false;
                }
                if ((object)abstractMokuRequest.fixedFilters == null)
                {
                    if ((object)abstractMokuRequest2.fixedFilters != null)
                    {
                        return false;
                    }
                }
                else if (!((java.lang.Object)abstractMokuRequest.fixedFilters).Equals((object)abstractMokuRequest2.fixedFilters))
                {
                    return false;
                }
                if ((object)abstractMokuRequest.globalFlags == null)
                {
                    if ((object)abstractMokuRequest2.globalFlags != null)
                    {
                        return false;
                    }
                }
                else if (!((java.lang.Object)abstractMokuRequest.globalFlags).Equals((object)abstractMokuRequest2.globalFlags))
                {
                    return false;
                }
                if (abstractMokuRequest.queryComposition == null)
                {
                    if (abstractMokuRequest2.queryComposition != null)
                    {
                        return false;
                    }
                }
                else if (!((java.lang.Object)abstractMokuRequest.queryComposition).Equals((object)abstractMokuRequest2.queryComposition))
                {
                    return false;
                }
                if ((object)abstractMokuRequest.variables == null)
                {
                    if ((object)abstractMokuRequest2.variables != null)
                    {
                        return false;
                    }
                }
                else if (!((java.lang.Object)abstractMokuRequest.variables).Equals((object)abstractMokuRequest2.variables))
                {
                    return false;
                }
                // Reached only when all seven fields matched.
                return true;
            }
        }

        // Explicit interface member that forwards to the public method, returning its
        // MokuDrillableProperties as IPolyDrillableProperties. Callers using the interface get the
        // same object, and the same exception for an unknown drillable.
        [HideFromJava]
        [NameSig("getAssignedProperties", "(Ldramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDrillable;)Ldramevel.ip.bi.bics.poly.api.request.base.IPolyDrillableProperties;")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [LineNumberTable(1)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        IPolyDrillableProperties IPolyDrillablePropertiesContainer.getAssignedProperties(IPolyDrillable ipd)
        {
            return getAssignedProperties(ipd);
        }
    }

}
