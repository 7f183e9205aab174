/*
 * Presents the rows of one RFC selection table as a list of ProviderDtRange components for a
 * single info object, keeping the list and the table in step. Rows are loaded lazily. setup runs
 * once, on the first call to iterator, ToString, getRfcSelectionMemberList or the single-argument
 * add, and turns each table row into a range. After that, membersSetup is true and every mutator
 * also changes the table row at the same index as the list element, so list and table positions
 * must stay aligned. The inSetup flag lets setup reuse add without writing rows back into the
 * table. Insertions check that the component belongs to this info object, and add also accepts
 * attributes of an attribute container.
 */
using System;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.selection
{
    [global::IKVM.Attributes.Signature("Ljava/util/AbstractList<Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/selection/IProviderDtComponent;>;Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/selection/IProviderDtComponentList;")]
    [global::IKVM.Attributes.Implements(new string[] {
        "dramevel.ip.bi.bics.dataaccess.provider.designtime.selection.IProviderDtComponentList"
    })]
    public class ProviderDtComponentList : global::java.util.AbstractList, global::dramevel.ip.bi.bics.dataaccess.provider.designtime.selection.IProviderDtComponentList, global::dramevel.ip.bi.bics.dataaccess.provider.designtime.selection.IProviderDtComponent, global::dramevel.ip.bi.@base.application.@base.IObject, global::java.lang.Iterable
    {
        // False until setup has copied the table rows into the list. While it is false, set, the
        // indexed add, both removes and clear change only the list.
        private bool membersSetup;
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
        [global::IKVM.Attributes.Signature("Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/designtime/ProviderDtInfoObject<+Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDtInfoObjectMember;>;")]
        private global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtInfoObject infoObject;
        // The selection table whose rows back the components. Once set up, the list holds one
        // range per row, in the same order.
        private global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable state;
        // Holds the ranges. get, size and getComponents read it directly, without loading the
        // table first.
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
        [global::IKVM.Attributes.Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/designtime/selection/ProviderDtRange;>;")]
        private global::java.util.List list;
        // True only while setup runs. It tells add not to start setup again and not to append a
        // row that is already in the table.
        private bool inSetup;
        
        // Loads the rows first, so the list mirrors the table from then on. It then returns the
        // table field itself, so changes made through it bypass the list.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
            93, 102
        })]
        public virtual global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable getRfcSelectionMemberList()
        {
            this.setup();
            return this.state;
        }
        
        // Creates a new selection table from the proxy under a fixed table name and starts with an
        // empty component list. Nothing is loaded until setup.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
            159, 188, 232, 56, 231, 73, 103, 113, 
            108
        })]
        [global::IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/designtime/ProviderDtInfoObject<*>;" +
            "Lcom/sap/ip/bi/base/application/service/rfcproxy/IRfcProxy;)V")]
        public ProviderDtComponentList(global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtInfoObject infoObject, global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcProxy rfcProxy) : 
                base()
        {
            this.membersSetup = false;
            this.infoObject = infoObject;
            // The table rows hold the selection; the list is only filled from them by setup or
            // extended by the mutators.
            this.state = rfcProxy.createTable("RSBOLAP_SO_T_CHAR_SELECTION");
            this.list = new global::java.util.ArrayList(0);
        }
        
        // Wraps an existing table. It chains to the proxy constructor with the table's own proxy,
        // then replaces the table created there with the given one, so setup later loads the given
        // table's rows.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/designtime/ProviderDtInfoObject<*>;" +
            "Lcom/sap/ip/bi/base/application/service/rfcproxy/IRfcTable;)V")]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
            9, 111, 103
        })]
        public ProviderDtComponentList(global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtInfoObject infoObject, global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable state) : 
                this(infoObject, ((global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure)((global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable)state)).getRfcProxy())
        {
            this.state = state;
        }
        
        // Appends one component, which must be a ProviderDtRange; any other type fails the cast. A
        // component of another info object is accepted only when this list's info object is an
        // attribute container and one of its attributes equals the component's info object.
        // Otherwise BicsBaseRuntimeException is thrown with InvalidSelection. Returns the result
        // of the list's add.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
            127, 103, 113, 98, 103, 144, 108, 98, 
            127, 1, 109, 98, 229, 61, 233, 71, 
            102, 255, 4, 69, 107, 178
        })]
        public virtual bool add(global::dramevel.ip.bi.bics.dataaccess.provider.designtime.selection.IProviderDtComponent o)
        {
            global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.selection.ProviderDtRange component = (global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.selection.ProviderDtRange)((global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.selection.ProviderDtRange)o);
            // A reference comparison, so two distinct but equal info objects still go through the
            // attribute check.
            if (((object)this.infoObject) != ((object)component.getInfoObject()))
            {
                int shouldThrowException = 1;
                if (this.infoObject is global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtAttributeContainer)
                {
                    global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtAttributeContainer infoObjectContainer = (global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtAttributeContainer)((global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtAttributeContainer)this.infoObject);
                    shouldThrowException = 1;
                    global::java.util.Iterator attributesIterator = infoObjectContainer.getAttributes().iterator();
                    while (attributesIterator.hasNext())
                    {
                        global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtAttribute attribute = (global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtAttribute)((global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtAttribute)attributesIterator.next());
                        // Attributes are compared with Equals, unlike the identity check above,
                        // and the first match ends the search.
                        if (((global::java.lang.Object)attribute).Equals((object)component.getInfoObject()))
                        {
                            shouldThrowException = 0;
                            break;
                        }
                    }
                }
                // Also reached when the info object is not an attribute container at all.
                if (shouldThrowException != 0)
                {
                    global::dramevel.ip.bi.bics.exceptions.BicsBaseRuntimeException.dky();
                    throw global::java.lang.Throwable.__unmap(new global::dramevel.ip.bi.bics.exceptions.BicsBaseRuntimeException("InvalidSelection", new object[]{"Inhomogeneous component list"}));
                }
            }
            // Unlike the other mutators, add(component) writes to the table whenever setup is not
            // running, loading the existing rows into the list first. During setup the row is already
            // in the table, so only the list grows.
            if (!this.inSetup)
            {
                this.setup();
                ((global::java.util.List)this.state).add((object)component.getState());
            }
            // Runs on both paths. Outside setup, the table row was appended just before, so the
            // row and the component end up at the same last index.
            return ((global::java.util.List)this.list).add((object)component);
        }
        
        // Builds one ProviderDtRange per table row, in row order, and appends each through add.
        // After the first full run it returns at once. The table is passed to
        // prepareForSelectionMemberAccess, and the result goes to every range. The row count is
        // read once before the loop, and the table cursor moves with firstRow and nextRow so that
        // getTableRow yields each row in turn. Example: a table with three rows yields ranges at
        // indexes 0 to 2, matching rows 0 to 2.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
            14, 107, 129, 103, 114, 107, 98, 115, 
            120, 104, 236, 61, 232, 69, 103, 103
        })]
        private void setup()
        {
            if (this.membersSetup)
            {
                return ;
            }
            // Set before any add, so that add neither calls setup again nor appends the row back
            // into the table, which would double it.
            this.inSetup = true;
            global::java.util.List selectionMemberRows = this.infoObject.prepareForSelectionMemberAccess(this.state);
            this.state.firstRow();
            for (int i = 0, j = ((global::java.util.List)this.state).size(); i < j; i++)
            {
                global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.selection.ProviderDtRange component = new global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.selection.ProviderDtRange(this.infoObject, this.state.getTableRow(), selectionMemberRows);
                this.add((global::dramevel.ip.bi.bics.dataaccess.provider.designtime.selection.IProviderDtComponent)((global::dramevel.ip.bi.bics.dataaccess.provider.designtime.selection.IProviderDtComponent)component));
                this.state.nextRow();
            }
            this.inSetup = false;
            // Set last; from here on the mutators keep the table in step.
            this.membersSetup = true;
        }
        
        // Replaces the component at index and returns the one it replaced. Unlike add, only the
        // very same info object instance is allowed, and a mismatch throws
        // BicsResourceBwRuntimeException. The info object is read from the interface argument and
        // the row from the cast range. The table row is replaced only after setup.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
            160, 95, 103, 113, 223, 4, 107, 179
        })]
        public virtual global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.selection.ProviderDtRange set(int index, global::dramevel.ip.bi.bics.dataaccess.provider.designtime.selection.IProviderDtComponent element)
        {
            global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.selection.ProviderDtRange range = (global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.selection.ProviderDtRange)((global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.selection.ProviderDtRange)element);
            if (((object)this.infoObject) != ((object)element.getInfoObject()))
            {
                global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.exceptions.BicsResourceBwRuntimeException.hst();
                throw global::java.lang.Throwable.__unmap(new global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.exceptions.BicsResourceBwRuntimeException("InvalidSelection", new object[]{"Inhomogeneous component list"}));
            }
            if (this.membersSetup)
            {
                ((global::java.util.List)this.state).set(index, (object)range.getState());
            }
            return (global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.selection.ProviderDtRange)((global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.selection.ProviderDtRange)this.list.set(index, (object)range));
        }
        
        // Reads the list directly and does not run setup. The cast requires every element to be a
        // ProviderDtRange.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(149)]
        public override object get(int index)
        {
            return (global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.selection.ProviderDtRange)((global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.selection.ProviderDtRange)this.list.get(index));
        }
        
        [global::IKVM.Attributes.Signature("()Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/designtime/ProviderDtInfoObject<*>" +
            ";")]
        public virtual global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtInfoObject getInfoObject()
        {
            return this.infoObject;
        }
        
        // Once set up, removes the table row at the same index first, then removes the list
        // element and returns the removed range.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
            160, 122, 107, 173
        })]
        public override object remove(int index)
        {
            if (this.membersSetup)
            {
                ((global::java.util.List)this.state).remove(index);
            }
            return (global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.selection.ProviderDtRange)((global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.selection.ProviderDtRange)this.list.remove(index));
        }
        
        // Inserts at index with the same strict identity check and exception as set. The table row
        // is inserted at the same index only after setup, and nothing here runs setup.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
            106, 103, 113, 191, 4, 107, 178, 109
        })]
        public virtual void add(int index, global::dramevel.ip.bi.bics.dataaccess.provider.designtime.selection.IProviderDtComponent element)
        {
            global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.selection.ProviderDtRange range = (global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.selection.ProviderDtRange)((global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.selection.ProviderDtRange)element);
            if (((object)this.infoObject) != ((object)range.getInfoObject()))
            {
                global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.exceptions.BicsResourceBwRuntimeException.hst();
                throw global::java.lang.Throwable.__unmap(new global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.exceptions.BicsResourceBwRuntimeException("InvalidSelection", new object[]{"Inhomogeneous component list"}));
            }
            if (this.membersSetup)
            {
                ((global::java.util.List)this.state).add(index, (object)range.getState());
            }
            this.list.add(index, (object)range);
        }
        
        // The name, text and alternative names all come from the info object, not from the
        // components.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(85)]
        public virtual string getName()
        {
            return this.infoObject.getName();
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(93)]
        public virtual string getText()
        {
            return this.infoObject.getText();
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(101)]
        public virtual bool hasAlternativeName()
        {
            return this.infoObject.hasAlternativeName();
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(109)]
        public virtual string getAlternativeName()
        {
            return this.infoObject.getAlternativeName();
        }
        
        // Always reports a characteristic selection, whatever the components are.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(119)]
        public virtual global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType getType()
        {
            return global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.CHARACTERISTIC_SELECTION;
        }
        
        // Runs setup first so that iteration sees the table's rows. The inherited iterator then
        // walks the list through get and size.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
            74, 102
        })]
        [global::IKVM.Attributes.Signature("()Ljava/util/Iterator<Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/selection" +
            "/IProviderDtComponent;>;")]
        public override global::java.util.Iterator iterator()
        {
            this.setup();
            return base.iterator();
        }
        
        // Returns the live backing list without running setup. Changes made to it do not reach the
        // table.
        [global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/designtime/selec" +
            "tion/ProviderDtRange;>;")]
        public virtual global::java.util.List getComponents()
        {
            return this.list;
        }
        
        // Removes the first equal component. After setup, its list index, found before removal,
        // names the table row to remove. A component that is not in the list leaves the table
        // unchanged and the method returns false.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
            160, 110, 107, 104, 103, 173
        })]
        public virtual bool remove(global::dramevel.ip.bi.bics.dataaccess.provider.designtime.selection.IProviderDtComponent component)
        {
            if (this.membersSetup)
            {
                int componentIndex = this.indexOf((object)component);
                if (componentIndex >= 0)
                {
                    ((global::java.util.List)this.state).remove(componentIndex);
                }
            }
            return ((global::java.util.List)this.list).remove((object)component);
        }
        
        // Empties the table as well, but only after setup, which keeps the list and the table the
        // same length.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
            160, 132, 107, 171, 107
        })]
        public override void clear()
        {
            if (this.membersSetup)
            {
                ((global::java.util.List)this.state).clear();
            }
            this.list.clear();
        }
        
        // Counts list entries only and does not run setup.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(256)]
        public override int size()
        {
            return this.list.size();
        }
        
        // Loads the rows, then writes a header with the info object's name and text, followed by
        // each range's text.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
            160, 147, 102, 125, 127, 33, 115, 108, 
            140, 243, 60, 232, 70
        })]
        [global::IKVM.Attributes.NameSig("toString", "()Ljava.lang.String;")]
        public override string ToString()
        {
            this.setup();
            // The builder comes from the factory, keyed by this class, with a capacity of twice
            // the list size.
            global::dramevel.ip.bi.util.builder.bi.BiStringBuilder bics_str_builder = global::dramevel.ip.bi.util.builder.bi.BiStringBuilderFactory.getNextAvailable(global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(ProviderDtComponentList).TypeHandle), this.list.size() * 2);
            bics_str_builder.append("Characteristic selection list: ").append(this.infoObject.getName()).append(" ").append(this.infoObject.getText()).append("\n");
            for (int i = 0, j = this.list.size(); i < j; i++)
            {
                // The header has already made the builder non-empty, so this check always passes
                // and every range follows a newline. With two ranges, the output is the header
                // line, a blank line, then one range per line.
                if (bics_str_builder.length() > 0)
                {
                    bics_str_builder.append("\n");
                }
                bics_str_builder.append((object)this.list.get(i));
            }
            return bics_str_builder.resolveAndRelease();
        }
        
        // The untyped bridges cast their argument and forward to the typed methods, so a wrong
        // element type fails the cast before any info object check.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(1)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
        public override object set(int i, object o)
        {
            return this.set(i, (global::dramevel.ip.bi.bics.dataaccess.provider.designtime.selection.IProviderDtComponent)((global::dramevel.ip.bi.bics.dataaccess.provider.designtime.selection.IProviderDtComponent)o));
        }
        
        // Typed get for the component list interface. It forwards to get, so it also skips setup.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::IKVM.Attributes.LineNumberTable(1)]
        [global::IKVM.Attributes.NameSig("get", "(I)Ldramevel.ip.bi.bics.dataaccess.provider.designtime.selection.IProviderDtComponent;")]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
        public virtual global::dramevel.ip.bi.bics.dataaccess.provider.designtime.selection.IProviderDtComponent getComponent(int i)
        {
            return (global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.selection.ProviderDtRange)this.get(i);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::IKVM.Attributes.NameSig("get", "(I)Ljava.lang.Object;")]
        [global::IKVM.Attributes.LineNumberTable(1)]
        public virtual object getElement(int i)
        {
            return this.get(i);
        }
        
        // Exposes the info object under the provider interface type.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(1)]
        [global::IKVM.Attributes.NameSig("getInfoObject", "()Ldramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObject;")]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public virtual global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObject getProviderInfoObject()
        {
            return this.getInfoObject();
        }
        
        // Forwards to the indexed remove, so the table row goes too once the list is set up.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
        [global::IKVM.Attributes.NameSig("remove", "(I)Ljava.lang.Object;")]
        [global::IKVM.Attributes.LineNumberTable(1)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public virtual object removeElement(int i)
        {
            return this.remove(i);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::IKVM.Attributes.LineNumberTable(1)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
        public override void add(int i, object o)
        {
            this.add(i, (global::dramevel.ip.bi.bics.dataaccess.provider.designtime.selection.IProviderDtComponent)((global::dramevel.ip.bi.bics.dataaccess.provider.designtime.selection.IProviderDtComponent)o));
        }
        
        // Routes to the typed single-argument add, which starts setup when it is not already
        // running.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(1)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
        public override bool add(object o)
        {
            return this.add((global::dramevel.ip.bi.bics.dataaccess.provider.designtime.selection.IProviderDtComponent)((global::dramevel.ip.bi.bics.dataaccess.provider.designtime.selection.IProviderDtComponent)o));
        }
        
        // The explicit interface implementations route the interface's get and getInfoObject to
        // the bridges above.
        [global::IKVM.Attributes.HideFromJava()]
        global::dramevel.ip.bi.bics.dataaccess.provider.designtime.selection.IProviderDtComponent global::dramevel.ip.bi.bics.dataaccess.provider.designtime.selection.IProviderDtComponentList.get(int a)
        {
            return this.getComponent(a);
        }
        
        [global::IKVM.Attributes.HideFromJava()]
        global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObject global::dramevel.ip.bi.bics.dataaccess.provider.designtime.selection.IProviderDtComponent.getInfoObject()
        {
            return this.getProviderInfoObject();
        }
    }
}
