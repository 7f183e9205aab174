/*
 * Builds selection components for a dimension: a single member or a range with low and high
 * bounds, operator and sign. Callers either pass a dimension and presentation directly, or pass a
 * query view and a presentation id. In the second case the dimensions and then their hierarchies
 * are searched for that id, and the match goes to the direct overload; the mock variant invents a
 * KEY presentation and a mock dimension when nothing matches. Each bound becomes a literal member
 * whose kind depends on the presentation type, wrapped as a variable member when its selection
 * type is VARIABLE. The only state is the static INSTANCE constant and the array returned by
 * values.
 */
namespace dramevel.ip.bi.bics.poly.provider.factory {
    public sealed class MokuComponentFactory : java.lang.Enum {

        /// <summary>
        /// Assigned once by the static constructor and read through INSTANCE.
        /// </summary>
        internal static MokuComponentFactory instanceValue;

        /// <summary>
        /// Holds exactly one element, INSTANCE, and is cloned on each values call.
        /// </summary>
        private static MokuComponentFactory[] enumValues;

        public static MokuComponentFactory INSTANCE {
            get {
                return instanceValue;
            }
        }

        public dramevel.ip.bi.bics.poly.provider.feat.selection.IMokuComponent newComponent(dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDimension polyDimension, string lowValue, dramevel.ip.bi.bics.poly.api.types.PolySelectionType lowSelectionType, string highValue, dramevel.ip.bi.bics.poly.api.types.PolySelectionType highSelectionType, dramevel.ip.bi.bics.poly.api.types.IPolyFilterOperator polyOperator, bool isExcluding, dramevel.ip.bi.bics.poly.api.query.infoObject.presentation.IPolyPresentation polyPresentation) {
            // The flag is kept as 0 or 1 and turned back into a bool with excluding != 0 when
            // passed on.
            int excluding = isExcluding ? 1 : 0;
            // Any dimension or presentation of another kind, null included, returns null instead
            // of throwing, so callers must check for null.
            if (!(polyDimension is dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension) || !(polyPresentation is dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentation)) {
                return null;
            }
            dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension imokuDimension = (dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension) polyDimension;
            dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentation imokuPresentation = (dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentation) polyPresentation;
            // Only an including EQUAL compare operator yields a single member; every other
            // operator, including unrecognised ones, and an excluding EQUAL fall through to a range
            // built from both low and high values.
            if (polyOperator == (object) dramevel.ip.bi.bics.poly.api.types.PolyFilterCompareOperator.EQUAL && excluding == 0) {
                // The member is bound to the dimension viewed as a drillable object.
                dramevel.ip.bi.bics.poly.provider.feat.selection.MokuSingleMember imokuSingleMember = new dramevel.ip.bi.bics.poly.provider.feat.selection.MokuSingleMember((dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable.IMokuDrillable) imokuDimension);
                // The high value and high selection type are ignored here.
                imokuSingleMember.set(newMemberInstance(imokuDimension, lowValue, lowSelectionType, (dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentation) polyPresentation));
                return imokuSingleMember;
            }
            // The operator and excluding flag go on to newMokuRange, which maps the operator and
            // sets the sign.
            return newMokuRange(imokuDimension, lowValue, lowSelectionType, highValue, highSelectionType, imokuPresentation, polyOperator, excluding != 0);
        }

        private MokuComponentFactory(string name, int ordinal) :
                base(name, ordinal) {
            global::System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Scans the presentations in order and returns the first whose id equals the given one; an
        /// empty collection or no match gives null.
        /// </summary>
        private dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentation findPresentationWithId(dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentable IMokuPresentable, string id) {
            java.util.Iterator iterator = IMokuPresentable.getMokuPresentations().iterator();
            while (iterator.hasNext()) {
                dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentation imokuPresentation = (dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentation) iterator.next();
                if (java.lang.String.instancehelper_equals(imokuPresentation.getId(), id)) {
                    return imokuPresentation;
                }
            }
            return null;
        }

        private dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember newMemberInstance(dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension IMokuDimension, string value, dramevel.ip.bi.bics.poly.api.types.PolySelectionType selectionType, dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentation IMokuPresentation) {
            // Reference comparison against the VARIABLE constant; any other selection type, null
            // included, yields a plain literal.
            if (dramevel.ip.bi.bics.poly.api.types.PolySelectionType.VARIABLE == (object) selectionType) {
                return newVariableMemberInstance(IMokuDimension, value, IMokuPresentation);
            }
            return newLiteralMemberInstance(IMokuDimension, value, IMokuPresentation);
        }

        /// <summary>
        /// Both bounds are always built, even for pattern or equal operators, each by the same
        /// literal and variable rules.
        /// </summary>
        private dramevel.ip.bi.bics.poly.provider.feat.selection.MokuRange newMokuRange(dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension IMokuDimension, string lowValue, dramevel.ip.bi.bics.poly.api.types.PolySelectionType lowSelectionType, string highValue, dramevel.ip.bi.bics.poly.api.types.PolySelectionType highSelectionType, dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentation IMokuPresentation, dramevel.ip.bi.bics.poly.api.types.IPolyFilterOperator @operator, bool isExcluding) {
            int excluding = isExcluding ? 1 : 0;
            dramevel.ip.bi.bics.poly.provider.feat.selection.MokuRange mokuRange = new dramevel.ip.bi.bics.poly.provider.feat.selection.MokuRange((dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable.IMokuDrillable) IMokuDimension);
            mokuRange.setLow(newMemberInstance(IMokuDimension, lowValue, lowSelectionType, IMokuPresentation));
            mokuRange.setHigh(newMemberInstance(IMokuDimension, highValue, highSelectionType, IMokuPresentation));
            // Only BETWEEN, PATTERN and EQUAL set an operator; any other operator leaves the range
            // at the operator MokuRange starts with.
            if (@operator == (object) dramevel.ip.bi.bics.poly.api.types.PolyFilterRangeOperator.BETWEEN) {
                mokuRange.setOperator(dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.BETWEEN);
            } else if (@operator == (object) dramevel.ip.bi.bics.poly.api.types.PolyFilterPatternOperator.PATTERN) {
                mokuRange.setOperator(dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.CONTAINS_PATTERN);
            } else if (@operator == (object) dramevel.ip.bi.bics.poly.api.types.PolyFilterCompareOperator.EQUAL) {
                mokuRange.setOperator(dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.EQUAL);
            }
            // Without exclusion the sign stays at whatever MokuRange starts with.
            if (excluding != 0) {
                mokuRange.setSign(dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeSign.EXCLUDING);
            }
            return mokuRange;
        }

        /// <summary>
        /// The value is first turned into a literal by the same rules as a plain bound, and then
        /// wrapped, so a variable member carries the same presentation handling.
        /// </summary>
        private dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember newVariableMemberInstance(dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension IMokuDimension, string value, dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentation IMokuPresentation) {
            dramevel.ip.bi.bics.poly.provider.obj.member.dimension.IMokuDimensionMemberLiteral IMokuDimensionMemberLiteral = newLiteralMemberInstance(IMokuDimension, value, IMokuPresentation);
            return new dramevel.ip.bi.bics.poly.provider.obj.member.dimension.MokuVariableMember(IMokuDimensionMemberLiteral);
        }

        private dramevel.ip.bi.bics.poly.provider.obj.member.dimension.IMokuDimensionMemberLiteral newLiteralMemberInstance(dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension IMokuDimension, string value, dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentation IMokuPresentation) {
            object iMokuDimensionMemberLiteral;
            // With presentation type INTERNAL_ID, for example, a value "A1" becomes a node literal
            // tied to the dimension and its hierarchy and is stored under Presentation.KEY. Any
            // other type is mapped to its BICS presentation, and the value is stored under that
            // mapping instead.
            if (IMokuPresentation.getType() == (object) dramevel.ip.bi.bics.poly.provider.type.MokuPresentationType.INTERNAL_ID) {
                iMokuDimensionMemberLiteral = new dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.literal.MokuDimensionMemberNodeLiteralUpgradable(IMokuDimension, IMokuDimension.getHierarchy());
                ((dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderLiteralMember) iMokuDimensionMemberLiteral).setValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY, value);
            } else {
                dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation bicsPresentation = IMokuPresentation.getType().getBicsPresentation();
                iMokuDimensionMemberLiteral = dramevel.ip.bi.bics.poly.provider.obj.member.dimension.MokuDimensionMemberLiteralUpgradeable.newInstance(IMokuDimension, null);
                ((dramevel.ip.bi.bics.poly.provider.obj.member.dimension.IMokuDimensionMemberLiteral) iMokuDimensionMemberLiteral).setValue(bicsPresentation, value);
            }
            return (dramevel.ip.bi.bics.poly.provider.obj.member.dimension.IMokuDimensionMemberLiteral) iMokuDimensionMemberLiteral;
        }

        /// <summary>
        /// instanceValue must be set before the array reads INSTANCE; in the other order the array
        /// would hold null.
        /// </summary>
        static MokuComponentFactory() {
            instanceValue = new MokuComponentFactory("INSTANCE", 0);
            enumValues = new MokuComponentFactory[] {
                    MokuComponentFactory.INSTANCE
                };
        }

        /// <summary>
        /// The loop stops at the first dimension that yields a match, so iMokuDimension is left on
        /// that dimension. For example, with dimensions [A, B] and the id present only on B's
        /// hierarchy, A and A's hierarchy miss, B misses, and B's hierarchy hits. B is then passed
        /// together with the hierarchy's presentation. An empty dimension list or no match returns
        /// null.
        /// </summary>
        internal dramevel.ip.bi.bics.poly.provider.feat.selection.IMokuComponent newComponent(dramevel.ip.bi.bics.poly.provider.qv.IMokuQueryView IMokuQueryView, string lowValue, dramevel.ip.bi.bics.poly.api.types.PolySelectionType lowSelectionType, string highValue, dramevel.ip.bi.bics.poly.api.types.PolySelectionType highSelectionType, dramevel.ip.bi.bics.poly.api.types.IPolyFilterOperator polyOperator, bool isExcluding, string presentationId) {
            int excluding = isExcluding ? 1 : 0;
            java.util.List list = IMokuQueryView.getDimensions();
            dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension iMokuDimension = null;
            dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentation iMokuPresentation = null;
            for (int i = 0; (i < list.size()) && (iMokuPresentation == null); i++) {
                iMokuDimension = (dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension) list.get(i);
                iMokuPresentation = findPresentationWithId((dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentable) iMokuDimension, presentationId);
                if ((iMokuPresentation == null) && (iMokuDimension.getHierarchy() != null)) {
                    iMokuPresentation = findPresentationWithId((dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentable) iMokuDimension.getHierarchy(), presentationId);
                }
            }
            if (iMokuPresentation == null) {
                return null;
            }
            return newComponent((dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDimension) iMokuDimension, lowValue, lowSelectionType, highValue, highSelectionType, polyOperator, excluding != 0, (dramevel.ip.bi.bics.poly.api.query.infoObject.presentation.IPolyPresentation) iMokuPresentation);
        }

        /// <summary>
        /// Searches exactly like the query-view overload of newComponent, but never returns null
        /// for a missing presentation id.
        /// </summary>
        internal dramevel.ip.bi.bics.poly.provider.feat.selection.IMokuComponent newComponentWithMockDimension(dramevel.ip.bi.bics.poly.provider.qv.MokuQueryView MokuQueryView, string lowValue, dramevel.ip.bi.bics.poly.api.types.PolySelectionType lowSelectionType, string highValue, dramevel.ip.bi.bics.poly.api.types.PolySelectionType highSelectionType, dramevel.ip.bi.bics.poly.api.types.IPolyFilterOperator polyOperator, bool isExcluding, string presentationId) {
            int excluding = isExcluding ? 1 : 0;
            java.util.List list = MokuQueryView.getDimensions();
            dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension iMokuDimension = null;
            dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentation iMokuPresentation = null;
            for (int i = 0; (i < list.size()) && (iMokuPresentation == null); i++) {
                iMokuDimension = (dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension) list.get(i);
                iMokuPresentation = findPresentationWithId((dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentable) iMokuDimension, presentationId);
                if ((iMokuPresentation == null) && (iMokuDimension.getHierarchy() != null)) {
                    iMokuPresentation = findPresentationWithId((dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentable) iMokuDimension.getHierarchy(), presentationId);
                }
            }
            if (iMokuPresentation == null) {
                // The invented presentation has type KEY, not INTERNAL_ID, so its bounds take the
                // BICS-presentation literal path. The mock dimension is built from the query view
                // and this presentation, and it replaces whatever dimension the loop last visited.
                iMokuPresentation = new dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.MokuPresentation(presentationId, dramevel.ip.bi.bics.poly.provider.type.MokuPresentationType.KEY);
                iMokuDimension = (dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension) dramevel.ip.bi.bics.poly.provider.conn.request.member.MockDimension.newInstance(MokuQueryView, iMokuPresentation);
            }
            return newComponent((dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDimension) iMokuDimension, lowValue, lowSelectionType, highValue, highSelectionType, polyOperator, excluding != 0, (dramevel.ip.bi.bics.poly.api.query.infoObject.presentation.IPolyPresentation) iMokuPresentation);
        }

        public static dramevel.ip.bi.bics.poly.provider.factory.MokuComponentFactory[] values() {
            // A clone is returned so callers cannot change the stored array.
            return (dramevel.ip.bi.bics.poly.provider.factory.MokuComponentFactory[]) enumValues.Clone();
        }

        public static dramevel.ip.bi.bics.poly.provider.factory.MokuComponentFactory valueOf(string name) {
            // Resolves the name through java.lang.Enum.valueOf against this class, which rejects
            // names other than INSTANCE.
            return (dramevel.ip.bi.bics.poly.provider.factory.MokuComponentFactory) java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.poly.provider.factory.MokuComponentFactory).TypeHandle), name);
        }
    }
}
