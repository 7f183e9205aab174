/*
 * Extends the element-list context with a data-cell flag and its own text form. ToString turns
 * each element into a bracketed label chosen by the element's context type. The type is looked up
 * through a lazily built static array that maps each TdContextType ordinal to a case number for
 * the switch. The labels are then sorted and concatenated, so the result does not depend on the
 * order of elements in the list.
 */
using System;
using System.Collections.Generic;

using java;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line;

using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point {

    public class TdContextPoint : TdContext, ITableDesignContextPoint {

        /// <summary>
        /// Set once by the constructor and reported by isAxisIndepentDataCell.
        /// </summary>
        private readonly bool isDataCell;

        /// <summary>
        /// Null until getContextTypeSwitchMap first runs, then shared by all instances.
        /// </summary>
        private static int[] contextTypeSwitchMap;

        public TdContextPoint(global::java.util.List contextElements, bool isDataCell) : base(contextElements) {
            this.isDataCell = isDataCell;
        }

        internal static int[] getContextTypeSwitchMap() {
            // Reads the field once into a local, so the null check and the return use the same
            // reference; a filled cache is returned without rebuilding.
            int[] switchMap = contextTypeSwitchMap;
            if (switchMap != null) {
                return switchMap;
            }
            // Sized to the number of enum values, so any type not assigned below keeps 0, which
            // matches no case in ToString.
            switchMap = new int[TdContextType.values().Length];
            switchMap[TdContextType.ADD_LINE_OPERATION.ordinal()] = 5;
            switchMap[TdContextType.ATTRIBUTE_PRESENTATION.ordinal()] = 2;
            switchMap[TdContextType.CHARACTERISTIC.ordinal()] = 3;
            switchMap[TdContextType.CHARACTERISTIC_MEMBER.ordinal()] = 4;
            switchMap[TdContextType.CHARACTERISTIC_PRESENTATION.ordinal()] = 1;
            switchMap[TdContextType.EMPTY_CHARACTERISTIC.ordinal()] = 9;
            switchMap[TdContextType.EMPTY_CHARACTERISTIC_MEMBER.ordinal()] = 8;
            switchMap[TdContextType.GROUP_LINE.ordinal()] = 12;
            switchMap[TdContextType.HEADERLINE.ordinal()] = 6;
            switchMap[TdContextType.LINE_RANGE.ordinal()] = 11;
            switchMap[TdContextType.PLANNING_CHARACTERISTIC_MEMBER.ordinal()] = 7;
            switchMap[TdContextType.SCALING_FACTOR_CHARACTERISTIC.ordinal()] = 10;
            switchMap[TdContextType.STATIC_LINE.ordinal()] = 13;
            contextTypeSwitchMap = switchMap;
            return switchMap;
        }

        public virtual bool isAxisIndepentDataCell() {
            return isDataCell;
        }

        public override string ToString() {
            global::java.util.List contextElements = getContextElements();
            global::java.util.ArrayList additions = new global::java.util.ArrayList();
            global::java.util.Iterator it1 = contextElements.iterator();
            while (it1.hasNext())     {
                global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignContextElement element = (global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignContextElement)it1.next();
                global::java.lang.StringBuilder sb = new global::java.lang.StringBuilder();
                sb.append("[");
                // The lookup goes from ordinal to case number: CHARACTERISTIC maps to 3 and prints
                // the characteristic's name. CHARACTERISTIC_PRESENTATION, ATTRIBUTE_PRESENTATION,
                // GROUP_LINE and STATIC_LINE map to 1, 2, 12 and 13, which have no case, so such
                // elements add just "[]".
                switch (getContextTypeSwitchMap()[element.getContextType().ordinal()])                 {
                    case 3: 
                        sb.append(element.getCharacteristic().getName());
                        break;
                    
                    case 4: 
                        sb.append(element.getCharacteristicMember().getName());
                        break;
                    
                    case 5: 
                        // An add-line operation prints as its position, then the address context's
                        // string in braces followed by a space; e.g. position P with context
                        // string C gives "[P {C} ]".
                        string address = element.getLineOperation().getAddress().getContext().ToString();
                        global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdPosition op = (global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdPosition)element.getLineOperation().getValue();
                        sb.append(new global::java.lang.StringBuilder().append(op).append(" {").append(address).append("} ").ToString());
                        break;
                    
                    case 6: 
                        sb.append("HeaderLine");
                        break;
                    
                    case 7: 
                        sb.append("Planning Element");
                        break;
                    
                    case 8: 
                        sb.append("Empty CharacteristicMember");
                        break;
                    
                    case 9: 
                        sb.append("Empty Characteristic");
                        break;
                    
                    case 10: 
                        sb.append("Scaling Factor Characteristic");
                        break;
                    
                    case 11: 
                        sb.append("Line Range");
                        break;
                    
                }
                sb.append("]");
                additions.add(sb.ToString());
            }
            // Sorting uses string natural order, so labels "[Region]" and "[Country]" come out as
            // "[Country][Region]" whatever their order in the list.
            global::java.util.Collections.sort(additions);
            // No outer brackets are added, unlike the base ToString; an empty element list gives
            // an empty string.
            global::java.lang.StringBuilder sb2 = new global::java.lang.StringBuilder();
            global::java.util.Iterator it2 = additions.iterator();
            while (it2.hasNext())     {
                string tileSymbol = (string)it2.next();
                sb2.append(tileSymbol);
            }
            return sb2.ToString();
        }
    }
}
