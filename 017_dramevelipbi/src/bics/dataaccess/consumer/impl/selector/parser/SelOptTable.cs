/*
 * Holds an ordered list of selection-option lines and renders them as one string joined with "; ".
 * A line can be added either as a new blank line that the table creates and returns for the caller
 * to fill, or as a line the caller has already built. getInputString and ToString walk the lines
 * in the same way and differ only in which text they take from each line.
 */
using IKVM.Attributes;
using java.util;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.parser;
using dramevel.ip.bi.util.builder.bi;
using Object = java.lang.Object;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.parser {
    [Implements(new string[]{"dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.ISelOptTable"})]
    public class SelOptTable : Object, ISelOptTable {
        
        // An ArrayList, so lines keep their order of addition and the same line may be added more
        // than once.
        [Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/parser/ISelOptLine;>;")]
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private List list;
        
        [Signature("()Ljava/util/Iterator<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/parser/ISelOptLine;>;")]
        public virtual Iterator iterator() {
            return this.list.iterator();
        }
        
        public SelOptTable() {
            this.list = new ArrayList();
        }
        
        // The new line is already stored in the list when it is returned, so changes the caller
        // makes to it show in later renderings.
        public virtual ISelOptLine add() {
            SelOptLine.bgv();
            SelOptLine selOptLine = new SelOptLine();
            this.list.add(selOptLine);
            return selOptLine;
        }
        
        public virtual void add(ISelOptLine selOptLine) {
            this.list.add(selOptLine);
        }
        
        // Writes the separator only between lines, never before the first or after the last, so
        // lines "A" and "B" give "A; B". With no lines, nothing is appended before the builder is
        // resolved.
        public virtual string getInputString() {
            // The builder comes from a factory keyed by this class and is finished by
            // resolveAndRelease, which every path through the method reaches.
            BiStringBuilder biStringBuilder = BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(SelOptTable).TypeHandle));
            Iterator iterator = this.iterator();
            if (iterator.hasNext()) {
                biStringBuilder.append(((ISelOptLine)iterator.next()).getInputString());
                while (iterator.hasNext()) {
                    biStringBuilder.append("; ");
                    biStringBuilder.append(((ISelOptLine)iterator.next()).getInputString());
                }
            }
            return biStringBuilder.resolveAndRelease();
        }
        
        [NameSig("toString", "()Ljava.lang.String;")]
        public override string ToString() {
            BiStringBuilder biStringBuilder = BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(SelOptTable).TypeHandle));
            Iterator iterator = this.iterator();
            if (iterator.hasNext()) {
                biStringBuilder.append(((Object)iterator.next()).ToString());
                while (iterator.hasNext()) {
                    biStringBuilder.append("; ");
                    biStringBuilder.append(((Object)iterator.next()).ToString());
                }
            }
            return biStringBuilder.resolveAndRelease();
        }
    }
}
