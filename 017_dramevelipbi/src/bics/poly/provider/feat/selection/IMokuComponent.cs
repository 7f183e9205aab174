/*
 * Joins IMokuComponentBase and IPolySelectionComponent, then adds a boolean comparison against
 * another IMokuComponent, a copy returning the same interface, a validity check and two filter
 * factories.
 */
using dramevel.ip.bi.bics.poly.api.query;
using dramevel.ip.bi.bics.poly.api.types;
using dramevel.ip.bi.bics.poly.provider.conn.request.filter;

namespace dramevel.ip.bi.bics.poly.provider.feat.selection {
    public interface IMokuComponent : IMokuComponentBase, IPolySelectionComponent {

        bool requiresUpdate( IMokuComponent imc ) ;

        IMokuComponent newDeepCopy() ;

        MokuFilterWithPresentation newFilter();

        /// <summary>
        /// This overload of newFilter takes a PolyHierarchicalFilteringOption; both overloads
        /// return MokuFilterWithPresentation.
        /// </summary>
        MokuFilterWithPresentation newFilter( PolyHierarchicalFilteringOption phfo ) ;

        bool isValid() ;

    }
}
