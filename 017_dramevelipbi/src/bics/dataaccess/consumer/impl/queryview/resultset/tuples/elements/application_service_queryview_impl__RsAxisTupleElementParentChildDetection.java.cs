/*
 * Groups the elements of one axis into parent-child ranges. Elements are fed one at a time through
 * addElement, and flushGroup closes the group by setting each parent's child tuple range. The
 * static factory picks a top- or bottom-aligned subclass, which handles ordinary members through
 * addNormalElement and flushNormalElements, while result, condition-result and level-0 elements
 * are kept here. An optional sub-detector is flushed before every new element and at the start of
 * every flush, so its groups end before this one moves on.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.hierarchy;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.elements
{
    [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.elements.IRsAxisTupleElementParentChildDetection" })]
public abstract partial class RsAxisTupleElementParentChildDetection : java.lang.Object, IRsAxisTupleElementParentChildDetection, dramevel.ip.bi.@base.application.@base.impl.IDestructible{
    [Modifiers(Modifiers.Private | Modifiers.Final)]
    private IRsAxisTupleElementParentChildDetection subDetector;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.elements.IRsAxisTupleElementParentChildDetection createDetector(IQvCharacteristic characteristic,IRsAxisTupleElementParentChildDetection subDetector)
    {
        // TOP is the default. Only an active hierarchy on the characteristic, while the axis
        // itself has no active hierarchy, lets the hierarchy's node alignment override it.
        Alignment toa=Alignment.TOP;
        if(!characteristic.getAxis().isHierarchyActive()&&characteristic.isHierarchyAssigned()&&characteristic.getHierarchy().isActive())
        {
            toa=characteristic.getHierarchy().getNodeAlignment();
        }

        if((object)toa==(object)Alignment.TOP)
        {
            return new RsAxisTupleElementParentChildDetectionTopAligned(subDetector);
        }
        return new RsAxisTupleElementParentChildDetectionBottomAligned(subDetector);
    }




    protected internal abstract void flushNormalElements();

    // Clears the per-group state but not groupLevelHasResult or the sub-detector, so
    // hasGroupLevelResults still reports results seen in earlier groups.
    private void reset()
    {
        previousElement=null;
        firstLevel0Element=null;
        lastLevel0Element=null;
        conditionResultElement=null;
        othersConditionResultElement=null;


        resultElements=null;
    }


    // This flag is sticky: once any result-type member arrives it stays true, and no shown code
    // sets it back to false.
    private  bool groupLevelHasResult;
    //f&r Zuordnungsgruppen zu Ergebnissetzeilen
    [Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/resultset/tuples/elements/RsAxisTupleElement;>;")]
    private java.util.List resultElements;

    private RsAxisTupleElement previousElement;

    private RsAxisTupleElement conditionResultElement;

    private RsAxisTupleElement othersConditionResultElement;

    // The first and the last element on display level 0.
    private RsAxisTupleElement firstLevel0Element;

    private RsAxisTupleElement lastLevel0Element;

    public virtual void addElement(RsAxisTupleElement newElement)
    {
        // The same element object passed twice in a row is ignored, so it is never registered
        // twice.
        if((object)previousElement==(object)newElement){
            return;
        }


        IQvCharacteristicMember cm=newElement.getCharacteristicMember();
        // An element without a characteristic member counts as a literal and takes the normal path
        // below.
        MemberType mt=MemberType.LITERAL_MEMBER;
        if(cm!=null) {
            mt=cm.getType();
        }
        if(!groupLevelHasResult){
            groupLevelHasResult=mt.isResult();
        }

        // Each new element ends the open group of the sub-detector before it is recorded here.
        if(subDetector!=null)
            subDetector.flushGroup();

        previousElement=newElement;
        // Result members never reach the subclass. A later condition result or others result
        // replaces the earlier one, while plain results accumulate in resultElements.
        if(mt.isResult()){
            if((object)mt==(object)MemberType.CONDITION_RESULT){
                conditionResultElement=newElement;
            } else if((object)mt==(object)MemberType.CONDITION_OTHERS_RESULT){
                othersConditionResultElement=newElement;
            } else if((object)mt==(object)MemberType.RESULT){
                if(resultElements==null)
                    resultElements=new java.util.ArrayList();
                resultElements.add(newElement);
            }
            return;
        }

        // The first and last level-0 elements form the default child range given to results in
        // flushGroup.
        if(newElement.getDisplayLevel()==0){
            if(firstLevel0Element==null)
                firstLevel0Element=newElement;
            lastLevel0Element=newElement;
        }


        addNormalElement(newElement);

    }


    protected internal abstract void addNormalElement(RsAxisTupleElement newElement);


    [MethodImpl(MethodImplOptions.NoInlining)]
    internal RsAxisTupleElementParentChildDetection(IRsAxisTupleElementParentChildDetection subDetector)
    {
        this.subDetector=subDetector;
    }

    public virtual bool hasGroupLevelResults()
    {
        return groupLevelHasResult;
    }

    // Order matters: the sub-detector and the subclass flush first, then the result elements take
    // their ranges from the level-0 bounds before reset discards them. Only one branch runs: a
    // condition result wins over an others result, which wins over plain results.
    public virtual void flushGroup()
    {
        if(subDetector!=null)
            subDetector.flushGroup();

        flushNormalElements();

        if(conditionResultElement!=null){ //nur entweder dann gehen alle an sie
            conditionResultElement.setNodeChildTupleRange(firstLevel0Element,lastLevel0Element);

            // With plain results and an others result also present, the range is widened to
            // include the others element. For example, others at axis index 2 with the first
            // level-0 element at 5 gives others..lastLevel0, while others at 9 gives
            // firstLevel0..others.
            if(resultElements!=null&&othersConditionResultElement!=null){
                //aber die Resultsetzeilen nur am richtigen Knoten
                if(firstLevel0Element!= null){
                    if(othersConditionResultElement.getFirstTuple().getAxisIndex() < firstLevel0Element.getFirstTuple().getAxisIndex()){
                        conditionResultElement.setNodeChildTupleRange(othersConditionResultElement, lastLevel0Element);
                    } else {
                        conditionResultElement.setNodeChildTupleRange(firstLevel0Element,othersConditionResultElement);
                    }
                } else {
                    conditionResultElement.setNodeChildTupleRange(othersConditionResultElement,othersConditionResultElement);
                } 

            } 

        } else if(othersConditionResultElement!=null) { //nur entweder dann gehen alle dazu
            if(firstLevel0Element!= null) {
                if(othersConditionResultElement.getFirstTuple().getAxisIndex() < firstLevel0Element.getFirstTuple().getAxisIndex()){
                    othersConditionResultElement.setNodeChildTupleRange(othersConditionResultElement,lastLevel0Element);
                } else {
                    othersConditionResultElement.setNodeChildTupleRange(firstLevel0Element,othersConditionResultElement);
                }
            } else {
                othersConditionResultElement.setNodeChildTupleRange(othersConditionResultElement,othersConditionResultElement);
            }
        } else if(resultElements!=null) {
            java.util.Iterator itr=resultElements.iterator();
            while(itr.hasNext()){
                RsAxisTupleElement ce=(RsAxisTupleElement)(object)itr.next();

                IQvCharacteristicInternal characteristic=ce.getCharacteristic();

                // Results whose characteristic has an active break hierarchy, with a provider
                // object that supports it, get a null range instead of the level-0 range.
                bool ignore=characteristic.isHierarchyAssigned()&&characteristic.getHierarchy().isActive()
                    &&characteristic.getHierarchy().hasBreakHierarchyForResultSetAccess()
                    &&((IObjectProviderAccess)(object)characteristic.getHierarchy()).getProviderObject() is IProviderQvBreakHierarchySupport;


                if(ignore){
                    ce.setNodeChildTupleRange(null,null);
                } else { 
                    ce.setNodeChildTupleRange(firstLevel0Element,lastLevel0Element);
                }

            }//while
        }


        reset();

    }




    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual void initialize(RsAxisTupleElement element)
    {
        // reset clears previousElement, so addElement below processes this element instead of
        // treating it as a repeat.
        reset();

        // The children are read before addElement. If the element did not become a level-0
        // element, because it is a result or sits below level 0, its own first and last child
        // become the range used by flushGroup.
        RsAxisTupleElementBase firstChild=element.getFirstChild();
        RsAxisTupleElementBase lastChild=element.getLastChild();
        addElement(element);
        if(firstChild!=null&&firstLevel0Element==null)
        {

            firstLevel0Element=(RsAxisTupleElement)(object)firstChild;
            lastLevel0Element=(RsAxisTupleElement)(object)lastChild;
        }
    }
[HideFromReflection]
    public abstract void destroy();
}
}
