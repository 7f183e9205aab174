/*
 * Defines one constant of the InaRequestCapabilities enumeration. Its constructor adds six fixed
 * capabilities to baseCapabilities, and newConditionalCapabilities derives further capabilities
 * from a given set. The static constructor calls InaRequestCapabilities.aru when the class is
 * initialised.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.bics.poly.ina.req.api.type;

namespace dramevel.ip.bi.bics.poly.ina.req.impl.type
{


    [Modifiers(Modifiers.Enum | Modifiers.Super), InnerClass(null, Modifiers.Enum), EnclosingMethod("dramevel.ip.bi.bics.poly.ina.req.impl.type.InaRequestCapabilities", null, null), SourceFile("InaRequestCapabilities.java")]
    internal sealed class bc : global::dramevel.ip.bi.bics.poly.ina.req.impl.type.InaRequestCapabilities
    {


        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        public static void daw(){
            return;
        }


        /// <summary>
        /// Passes the constant's name and ordinal with a null third argument to the base
        /// constructor, then fills baseCapabilities.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  bc(string s, int i) : base(s, i, (InaRequestCapabilities)null)
        {
            bc self;
            self=this;

            self.baseCapabilities.add(InaCapabilityType.TMP_SP9);


            self.baseCapabilities.add(InaCapabilityType.EPM_VERSION);


            self.baseCapabilities.add(InaCapabilityType.ACCOUNT_DIMENSION);


            self.baseCapabilities.add(InaCapabilityType.EPM_VERSION_DIMENSION);


            self.baseCapabilities.add(InaCapabilityType.EXCEPTION_AGGREGATION_DIMS_AND_FORMULAS);


            self.baseCapabilities.add(InaCapabilityType.HIERARCHY_LEVEl);
            GC.KeepAlive(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining), Signature("(Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/ina/req/api/type/InaCapabilityType;>;)Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/ina/req/api/type/InaCapabilityType;>;")]
        protected internal override java.util.Set newConditionalCapabilities(java.util.Set set)
        {
            java.util.HashSet hashSet;
            // A fresh set is built on each call, so the caller's set is only read. Input holding
            // neither trigger capability gives an empty set.
            hashSet=new java.util.HashSet();

            // The trapezoid filter capability, when present, brings the hierarchy data exclusion
            // filter and unique attribute names along with it.
            if(set.contains(InaCapabilityType.CAPABILITY_HIERARCHY_TRAPEZOID_FILTER))
            {
                hashSet.add(
                    InaCapabilityType.CAPABILITY_HIERARCHY_TRAPEZOID_FILTER);
                hashSet.add(InaCapabilityType.CAPABILITY_HIERARCHY_DATA_EXCL_FILTER);
                hashSet.add(
                    InaCapabilityType.CAPABILITY_UNIQUE_ATTRIBUTE_NAMES);
            }
            // Flat selection for hierarchy selections is passed through only if the input already
            // contains it.
            if(set.contains(InaCapabilityType.CAPABILITY_SUPPORTS_HIERARCHY_SELECTION_AS_FLAT_SELECTION))
            {
                hashSet.add(InaCapabilityType.CAPABILITY_SUPPORTS_HIERARCHY_SELECTION_AS_FLAT_SELECTION);

            }

            return hashSet;
        }

        [HideFromJava]
        static bc()
        {
            InaRequestCapabilities.aru();
        }

    }


}
