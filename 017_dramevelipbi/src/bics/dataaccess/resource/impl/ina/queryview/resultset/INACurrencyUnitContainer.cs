/*
 * Caches INARsCurrencyUnit objects so that repeated requests with the same key get the same
 * instance. A unit type of -1 is looked up in mixMap, keyed only by the info object. Every other
 * type goes through containerMap, a two-level map keyed first by info and then by unit name. A
 * single empty unit is created once at class initialisation and shared through a static field. The
 * mixed text given to the constructor is stored with each container.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.resultset {
    
    public class INACurrencyUnitContainer : java.lang.Object {
        
        /// <summary>
        /// This one instance is set by the static constructor and shared by every container.
        /// </summary>
        protected internal static INARsCurrencyUnitEmpty emptyCurrencyUnit;
        
        /// <summary>
        /// The outer key is the INACurrencyUnitInfo, which may be null because HashMap accepts a
        /// null key. The inner map goes from unit name to unit.
        /// </summary>
        [IKVM.Attributes.SignatureAttribute("Ljava/util/HashMap<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/" +
            "queryview/resultset/INACurrencyUnitInfo;Ljava/util/HashMap<Ljava/lang/String;L" +
            "com/sap/ip/bi/bics/dataaccess/resource/impl/ina/queryview/resultset/INARsCurre" +
            "ncyUnit;>;>;")]
        [IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers)18)]
        private java.util.HashMap containerMap;
        
        /// <summary>
        /// This map holds one unit per info for type -1 requests; the unit name plays no part in
        /// the key.
        /// </summary>
        [IKVM.Attributes.SignatureAttribute("Ljava/util/HashMap<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/" +
            "queryview/resultset/INACurrencyUnitInfo;Lcom/sap/ip/bi/bics/dataaccess/resou" +
            "rce/impl/ina/queryview/resultset/INARsCurrencyUnit;>;")]
        [IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers)18)]
        private java.util.HashMap mixMap;
        
        [IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers)18)]
        private string mixedText;
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public static void ctr() {
        }
        
        [IKVM.Attributes.LineNumberTableAttribute(10)]
        static INACurrencyUnitContainer() {
            INARsCurrencyUnitEmpty.geb();
            emptyCurrencyUnit = new INARsCurrencyUnitEmpty();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                159, 156, 232, 56, 139, 235, 71, 103}
        )]
        public INACurrencyUnitContainer(string mixedText) {
            // Both maps start empty and are filled lazily by getRsCurrencyUnit, so no unit exists
            // until it is first asked for.
            this.containerMap = new java.util.HashMap();
            this.mixMap = new java.util.HashMap();
            this.mixedText = mixedText;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                159, 161, 103, 114, 102, 109, 142, 130, 114, 102,
                102, 102, 135, 174, 109, 102, 113, 135, 109, 137}
        )]
        public virtual INARsCurrencyUnit getRsCurrencyUnit(string currencyUnitName, int currencyUnitType, INACurrencyUnitInfo info) {
            INARsCurrencyUnit a;
            // With type -1 the name is ignored. For example, two calls with info X and names "EUR"
            // and "USD" both return the same unit, which was built with a null name.
            if ((currencyUnitType == -1)) {
                a = ((INARsCurrencyUnit)(this.mixMap.get(((object)(info)))));
                if ((a == null)) {
                    INARsCurrencyUnit.are();
                    a = new INARsCurrencyUnit(null, info);
                    this.mixMap.put(info, a);
                }
                return a;
            }
            // For any other type, the info object first selects its own name map, which is created
            // the first time that info is seen.
            java.util.HashMap b = ((java.util.HashMap)(this.containerMap.get(((object)(info)))));
            if ((b == null)) {
                b = new java.util.HashMap();
                // The semantic type is set only when the name map for this info is first created.
                // A later call with the same info but a different type does not change it, and a
                // null info skips this step.
                if ((info != null)) {
                    info.setSemanticTypeFromCurrencyUnitType(currencyUnitType);
                }
                this.containerMap.put(info, b);
            }
            // Example: the name "EUR" with info X finds X's map, creates and stores a unit "EUR"
            // on the first call, and returns that same object on later calls.
            INARsCurrencyUnit c = ((INARsCurrencyUnit)(b.get(((object)(currencyUnitName)))));
            if ((c == null)) {
                // An empty name is replaced by "#" before the unit is built and stored. A null
                // name stays null and is used as the inner key as is.
                if (((currencyUnitName != null) 
                            && java.lang.String.instancehelper_isEmpty(currencyUnitName))) {
                    currencyUnitName = "#";
                }
                INARsCurrencyUnit.are();
                c = new INARsCurrencyUnit(currencyUnitName, info);
                b.put(currencyUnitName, c);
            }
            return c;
        }
    }
}
