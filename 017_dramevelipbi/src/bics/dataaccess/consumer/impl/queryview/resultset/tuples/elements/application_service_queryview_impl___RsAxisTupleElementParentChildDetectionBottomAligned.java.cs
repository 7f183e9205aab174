/*
 * Detects parent-child ranges where a parent follows its children. For each display level it keeps
 * the first and last element seen, and an element arriving one level up becomes the parent of the
 * deeper level's range. elementsLevel is the deepest open level, or -1 when nothing is open, and
 * list indices equal display levels.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.bics.exceptions;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.elements
{


    [Modifiers(Modifiers.Super)]
    internal  sealed class RsAxisTupleElementParentChildDetectionBottomAligned : RsAxisTupleElementParentChildDetection
    {


        [Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/resultset/tuples/elements/RsAxisTupleElement;>;")]
        internal java.util.List firstElement;
        [Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/resultset/tuples/elements/RsAxisTupleElement;>;")]
        internal java.util.List lastElement;
        internal int elementsLevel;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  RsAxisTupleElementParentChildDetectionBottomAligned(IRsAxisTupleElementParentChildDetection root) : base(root)
        {
            this.firstElement=new java.util.ArrayList();
            this.lastElement=new java.util.ArrayList();
            elementsLevel=-1;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void flushLevel()
        {
            // Requires elementsLevel of at least 1. The last element one level up receives the
            // deepest level's range, whose entries are then dropped.
            RsAxisTupleElement lastElement=(RsAxisTupleElement)(object)this.lastElement.get(elementsLevel-1);
            lastElement.setNodeChildTupleRange((RsAxisTupleElementBase)(object)firstElement.get(elementsLevel),(RsAxisTupleElementBase)(object)this.lastElement.get(elementsLevel));
            firstElement.remove(elementsLevel);
            this.lastElement.remove(elementsLevel);
            elementsLevel--;
        }
        /// <summary>
        /// After this the lists are null, so the detector must receive no further elements.
        /// </summary>
        public override void destroy()
        {
            //set nulls to destroy references
            firstElement=null;
            lastElement=null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void addNormalElement(RsAxisTupleElement newElement)
        {
            IQvCharacteristicInternal characteristic=newElement.getCharacteristic();
            int displayLevel=newElement.getDisplayLevel();
            // Trace: A and B at level 1, then P at level 0. A pads index 0 with null and opens
            // level 1. B only replaces last[1]. P fills index 0 and, being one level up, triggers
            // flushLevel, which gives P the range A..B and leaves elementsLevel at 0.
            if(displayLevel<=elementsLevel)
            {
                //we have got another element of same or less level
                this.lastElement.set(displayLevel,newElement);

                if(firstElement.get(displayLevel)==null)
                    firstElement.set(displayLevel,newElement);


                // Going up more than one level at once throws, because only the deepest level can
                // be flushed.
                if( displayLevel < elementsLevel ) {
                    //new element is of less level (so level is increased
                    if(displayLevel+1!=elementsLevel){
                        //node of higher level was not completed properly
                        BicsProgrammErrorException.fly();
		                throw new BicsProgrammErrorException("Invalid new element, level to low: "+displayLevel+" but expected "+(elementsLevel-1));
                    }
                
                    flushLevel();
                }
            } else{
                //new level deeper
                for(int i=elementsLevel+1;i<displayLevel;i++){
                    // Levels skipped on the way down get null slots so that indices keep matching
                    // display levels.
                    firstElement.add(null);
                    this.lastElement.add(null);
                }
                firstElement.add(newElement);
                this.lastElement.add(newElement);
                this.elementsLevel=displayLevel;
            }

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void flushNormalElements()
        {
            // At group end only the deepest level is flushed, and only if an element one level up
            // exists to act as parent. Everything else is then discarded.
            if(this.elementsLevel>0 && lastElement.get(elementsLevel-1)!=null){
                flushLevel();
            }
            firstElement.clear();
            this.lastElement.clear();
            this.elementsLevel=-1;
        }

    }


}
