/*
 * Keeps a design-time selection for one info object as an ordered list of consumer components that
 * mirrors a provider-side component list, and can rebuild that list from a typed selection string.
 * The constructor wraps each provider component through the info object, and later add and remove
 * calls update both the consumer list and providerList while a lock flag makes the mutators throw.
 * setInputString parses the string into sel-opt lines, checks a configurable line limit and
 * rejected operators, and creates one component per line. It then reads members ahead in a single
 * call, applies each line, and keeps the components whose setInput returns true. getInputString
 * runs the reverse path, and destroy tears down the components and drops every reference.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.selection {

    /// <summary>
    /// A list of selection components that is itself a selection component, so one list can be
    /// passed wherever a single component is expected. A list of type CHARACTERISTIC_SELECTION
    /// handed to add is flattened into this one rather than nested.
    /// </summary>
    [global::IKVM.Attributes.ImplementsAttribute(new string[] {
	"dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection.IDtComponentList",
	"dramevel.ip.bi.base.application.base.IObject"
})]
[global::IKVM.Attributes.SignatureAttribute("Ljava/util/AbstractList<Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/model/selecti" +
	"on/IDtComponent;>;Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/model/select" +
	"ion/IDtComponentList;Lcom/sap/ip/bi/base/application/base/IObject;")]
	public class DtComponentList : global::java.util.AbstractList, global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection.IDtComponentList, global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection.IDtComponent, global::dramevel.ip.bi.@base.application.@base.impl.IDestructible, global::java.lang.Iterable, global::dramevel.ip.bi.@base.application.@base.IObject {
        
// Owning info object; it creates every component this list holds, and add rejects components whose
// info object is a different instance.
global::dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.IDtInfoObjectInternal infoObject;

// Provider-side list kept alongside list: add, add at index and remove(int) change both. Name,
// text, type and ToString are all read from it.
global::dramevel.ip.bi.bics.dataaccess.provider.designtime.selection.IProviderDtComponentList providerList;
        
// Consumer components in display order. get, size, contains and indexOf read only this list, and
// destroy sets it to null.
[global::IKVM.Attributes.SignatureAttribute("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/model/select" +
	"ion/IDtComponent;>;")]
global::java.util.List list;

// When true, checkModifiable throws UnsupportedOperationException, which blocks setInputString,
// clear, add, addAll, addMember and both remove overloads. setLocked sets it, and destroy resets
// it to false.
private global::System.Boolean locked;

// Set once in setup. When false, SK lines in setInputString become EQ lines, and getInputString
// tells each line to ignore the hash when escaping.
private global::System.Boolean isSpecialKeyAware;

// Returns the provider list this object mirrors, the same instance passed to the constructor.
public virtual global::dramevel.ip.bi.bics.dataaccess.provider.designtime.selection.IProviderDtComponentList getProviderObject() {
	return this.providerList;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
6, 104, 103, 103, 108, 103, 102})]
public DtComponentList(global::dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.IDtInfoObjectInternal infoObject, global::dramevel.ip.bi.bics.dataaccess.provider.designtime.selection.IProviderDtComponentList providerList) {
	// The fields are assigned before setup runs, because setup reads both infoObject and
	// providerList and fills list.
	this.infoObject = infoObject;
	
	this.providerList = providerList;
	
	// Starts at capacity 0; setup grows it to one entry per provider component.
	this.list = new global::java.util.ArrayList(0);
	this.locked = false;
	// Must come last so list already exists when setup adds the wrapped components to it.
	this.setup();
}

// Only flips the flag; components already in the list are not locked or unlocked.
public virtual void setLocked(global::System.Boolean locked) {
	this.locked = locked;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
161, 145, 103, 103, 54, 178, 102, 103, 103, 103})]
public virtual void destroy() {
	// Unlocks first so the clear call below passes checkModifiable instead of throwing on a locked
	// list.
	this.locked = false;
	// Each component is destroyed before the list is cleared, while it can still be reached by
	// index.
	for (global::System.Int32 i = 0; i < this.list.size(); i++) {
		((global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection.IDtComponent)((global::System.Object)this.list.get(i))).destroy();
	}
	// Clears through the overridden clear, which also empties providerList before the reference is
	// dropped.
	this.clear();
	// After these assignments the object is unusable: size, get and any mutator would dereference
	// null.
	this.list = null;
	this.providerList = ((global::dramevel.ip.bi.bics.dataaccess.provider.designtime.selection.IProviderDtComponentList)null);
	this.infoObject = ((global::dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.IDtInfoObjectInternal)null);
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
15, 125, 56, 168, 121})]
private void setup() {
	// Builds the consumer side from the provider side, one component per provider component and in
	// the provider's iteration order. For three provider components, list ends with three entries
	// at indexes 0, 1 and 2 matching them.
	global::java.util.Iterator iterator = this.providerList.iterator();
	while (iterator.hasNext()) {
		global::dramevel.ip.bi.bics.dataaccess.provider.designtime.selection.IProviderDtComponent providerComp = (global::dramevel.ip.bi.bics.dataaccess.provider.designtime.selection.IProviderDtComponent)((global::System.Object)iterator.next());
		
		this.list.add((global::System.Object)this.infoObject.createSelectionComponent(providerComp));
	}
	
	// The special-key flag depends on the info object's provider object, not on providerList: it
	// is true only when that provider implements IProviderSpecialKeyMembersAccessor.
	this.isSpecialKeyAware = ((global::System.Object)this.infoObject.getProviderObject()) is global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSpecialKeyMembersAccessor;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
80, 102, 102, 162, 124, 162, 144, 108, 166, 226, 69, 127, 1, 119, 103, 
162, 124, 104, 103, 99, 101, 103, 6, 200, 136, 127, 95, 226, 69, 102, 99, 
98, 167, 99, 163, 127, 0, 103, 103, 183, 109, 124, 236, 69, 113, 127, 6, 
127, 72, 98, 113, 127, 6, 127, 72, 98, 113, 127, 6, 127, 72, 162, 159, 
20, 119, 159, 8, 119, 133, 183, 107, 255, 10, 25, 235, 106, 103, 122, 109, 
250, 70, 103, 103, 131, 101, 109, 150, 110, 103, 167, 234, 55, 232, 77, 103, 
223, 24, 98, 97, 127, 34})]
public virtual global::System.Boolean setInputString(global::System.String @string, global::System.Boolean autoCorrect) {
	// Throws UnsupportedOperationException before anything else when the list is locked, even for
	// null or unchanged input.
	this.checkModifiable();
	// A null string changes nothing and reports failure.
	if (@string == ((global::System.Object)null)) {
		return false;
	} else if (this.hasInputString() && global::java.lang.String.instancehelper_equals(@string, ((global::System.Object)this.getInputString()))) {
		// Input equal to the current input string is accepted without rebuilding. hasInputString
		// is true for an empty list, so an empty list compares against the input string of an
		// empty table.
		return true;
	} else {
		// no characters means no selection
		if (global::java.lang.String.instancehelper_length(global::java.lang.String.instancehelper_trim(@string)) == 0) {
			// A blank or whitespace-only string, for example "   ", clears any existing components
			// and counts as success.
			if (this.size() > 0) {
				this.clear();
			}
			return true;
		} else {
			global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.ISelOptTable optTable;
			
			try {
				// The parser is created and set up with the session anchor of the info object's
				// application; a ParseException from here down to the final return true is caught
				// below.
				global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.ISelOptParser parser = (global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.ISelOptParser)global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.ISelOptParser.FACTORY.instantiateObject(((global::dramevel.ip.bi.@base.service.session.ISessionBoundObject)this.infoObject.getApplication()).getSessionAnchor());
				
				parser.setup(((global::dramevel.ip.bi.@base.service.session.ISessionBoundObject)this.infoObject.getApplication()).getSessionAnchor(), @string);
				
				// optTable holds one sel-opt line per entry of the parsed input; the later loops
				// walk it twice and rely on the same order both times.
				optTable = parser.getInput();
				
				// The line limit comes from the application properties with -1 as default. It is
				// checked only when the value is above 10, so -1, 0 and any value up to 10 disable
				// it.
				global::System.Int32 param_limit = this.infoObject.getApplication().getProperties().getIntegerValue(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.PROPERTY_MEMBER_SELECTION_LIMIT_MAX, -1);
				// Example: with a limit of 20 and 25 parsed lines, a warning naming the info
				// object text, 25 and 20 is added and false is returned. The check happens before
				// clear, so the previous selection stays in place.
				if (param_limit > 10) {
					// Counts the lines by walking the iterator, since only iteration of the table
					// is used here.
					global::java.util.Iterator lineIterator = optTable.iterator();
					global::System.Int32 lineCount = 0;
					while (lineIterator.hasNext()) {
						lineIterator.next();
						lineCount++;
					}
					if (lineCount > param_limit) {
						((global::dramevel.ip.bi.@base.application.message.IMessageProducer)this.infoObject.getApplication().getMessageManagerBase()).addMessage(global::dramevel.ip.bi.@base.application.message.Level.WARNING, ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection.ComponentList).TypeHandle), "BICS_DA_INPUT_SEL_LIMIT_MAX", new global::System.Object[] {
							((global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObject)this.infoObject).getText(),
							((global::System.Object)global::java.lang.String.valueOf(lineCount)),
							((global::System.Object)global::java.lang.String.valueOf(param_limit))
						});
						// Rejected by the limit; no component has been created or removed yet.
						return false;
					}
				}
				
				// From here on the old selection is gone: the operator rejections below return
				// false with the list already empty.
				this.clear();
				// Collects the components whose setInput returns true; only these are added to the
				// list at the end.
				global::java.util.ArrayList exceptions = null;
				global::java.util.Iterator iterator = optTable.iterator();
				// componentsToBeAdded and componentListRA stay null for an empty table, which
				// skips the read-ahead and the second pass and leaves the list empty.
				global::java.util.ArrayList componentsToBeAdded = null;
				// Read-ahead selection shared by all lines; it is handed to every component's
				// prepareSetInput and then used for one member read covering all lines.
				global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection.IDtComponentList componentListRA = null;
				while (iterator.hasNext()) {
					// Created lazily on the first line so an empty table creates no components at
					// all.
					if (componentsToBeAdded == ((global::System.Object)null)) {
						componentsToBeAdded = new global::java.util.ArrayList();
						componentListRA = (global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection.IDtComponentList)this.getInfoObject().createSelectionComponent(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.CHARACTERISTIC_SELECTION);
					}
					global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.ISelOptLine selOptLine = (global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.ISelOptLine)iterator.next();
					// special case: convert key exclusive selections to a normal selection
					if (selOptLine.getOperator() == global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptOperator.SK && !this.isSpecialKeyAware) {
						selOptLine.setOperator(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptOperator.EQ);
					}
					// NE lines cannot be represented. Two error messages are added, the second
					// naming the info object, and the whole input is rejected rather than skipping
					// the line.
					if (selOptLine.getOperator() == global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptOperator.NE) {
						((global::dramevel.ip.bi.@base.application.message.IMessageProducer)this.infoObject.getApplication().getMessageManagerBase()).addMessage(global::dramevel.ip.bi.@base.application.message.Level.ERROR, base.getClass(), "NoNotEqual");
						((global::dramevel.ip.bi.@base.application.message.IMessageProducer)this.infoObject.getApplication().getMessageManagerBase()).addMessage(global::dramevel.ip.bi.@base.application.message.Level.ERROR, base.getClass(), "AllRejected", new global::System.Object[] {
							((global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObject)this.infoObject).getText()
						});
						return false;
					}
					// NB lines are rejected the same way, with the whole input refused.
					if (selOptLine.getOperator() == global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptOperator.NB) {
						((global::dramevel.ip.bi.@base.application.message.IMessageProducer)this.infoObject.getApplication().getMessageManagerBase()).addMessage(global::dramevel.ip.bi.@base.application.message.Level.ERROR, base.getClass(), "NoNotBetween");
						((global::dramevel.ip.bi.@base.application.message.IMessageProducer)this.infoObject.getApplication().getMessageManagerBase()).addMessage(global::dramevel.ip.bi.@base.application.message.Level.ERROR, base.getClass(), "AllRejected", new global::System.Object[] {
							((global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObject)this.infoObject).getText()
						});
						return false;
					}
					// NP lines are rejected the same way; the three rejected operators are checked
					// before any component is chosen for the line.
					if (selOptLine.getOperator() == global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptOperator.NP) {
						((global::dramevel.ip.bi.@base.application.message.IMessageProducer)this.infoObject.getApplication().getMessageManagerBase()).addMessage(global::dramevel.ip.bi.@base.application.message.Level.ERROR, base.getClass(), "NoNotContainPattern");
						((global::dramevel.ip.bi.@base.application.message.IMessageProducer)this.infoObject.getApplication().getMessageManagerBase()).addMessage(global::dramevel.ip.bi.@base.application.message.Level.ERROR, base.getClass(), "AllRejected", new global::System.Object[] {
							((global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObject)this.infoObject).getText()
						});
						return false;
					}
						
					global::dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.selection.DtComponent newComp;
					// The component type is chosen from the operator and sign. Including EQ or ND
					// gives a single member, including BT gives an interval, and everything else
					// gives a range, which covers excluding lines and other operators such as
					// patterns.
					if ((selOptLine.getOperator() == global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptOperator.EQ || selOptLine.getOperator() == global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptOperator.ND) && selOptLine.getSign() == global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptSign.INCLUDING) {
						newComp = (global::dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.selection.DtComponent)((global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObject)this.infoObject).createSelectionComponent(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.SINGLE_MEMBER);
					} else if (selOptLine.getOperator() == global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptOperator.BT && selOptLine.getSign() == global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptSign.INCLUDING) {
						newComp = (global::dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.selection.DtComponent)((global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObject)this.infoObject).createSelectionComponent(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.INTERVAL);
					} else {
						newComp = (global::dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.selection.DtComponent)((global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObject)this.infoObject).createSelectionComponent(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.RANGE);
					}
					// Only prepares the component and links it to the shared read-ahead selection;
					// the line is applied in the second pass, after the read-ahead.
					newComp.prepareSetInput(selOptLine, componentListRA);

					// componentsToBeAdded keeps the table's order, so index j in the second pass
					// matches the j-th line.
					componentsToBeAdded.add((global::System.Object)newComp);
				}
				// Message collecting is switched off around the read-ahead and back on afterwards.
				// If readAheadMembers throws, the activate call is skipped.
				if (componentListRA != ((global::System.Object)null)) {
					((global::dramevel.ip.bi.@base.application.message.IMessageProducer)this.infoObject.getApplication().getMessageManager()).deactivateMessageCollecting();
					// One call reads members for all prepared components, instead of one lookup
					// per line during setInput.
					global::dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.selection.DtComponentList.readAheadMembers(componentListRA, (global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObject)this.getInfoObject());
					((global::dramevel.ip.bi.@base.application.message.IMessageProducer)this.infoObject.getApplication().getMessageManager()).activateMessageCollecting();
				}
				if (componentsToBeAdded != ((global::System.Object)null)) {
					// The second pass walks the same table again and pairs each line with the
					// component created for it by position.
					iterator = optTable.iterator();
					global::System.Int32 j = 0;
					while (iterator.hasNext()) {
						global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.ISelOptLine selOptLine = (global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.ISelOptLine)iterator.next();
						
						global::dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.selection.DtComponent comp = (global::dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.selection.DtComponent)componentsToBeAdded.get(j++);
						
						// Only components for which setInput returns true are kept. A component
						// returning false is created but never added to the list.
						if (comp.setInput(selOptLine)) {
							if (exceptions == ((global::System.Object)null)) {
								exceptions = new global::java.util.ArrayList();
							}
							exceptions.add((global::System.Object)comp);
						}
					}
					
					if (exceptions != ((global::System.Object)null)) {
						// The inherited collection addAll is used here, and for an abstract list
						// it adds each element through add, so providerList is updated as well.
						this.addAll(((global::java.util.Collection)exceptions));
					}
				}
				// Success is returned even when no component was kept, leaving an empty list.
				return true;
			} catch (global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.exceptions.ParseException) {
			}
			
			((global::dramevel.ip.bi.@base.application.message.IMessageProducer)this.infoObject.getApplication().getMessageManagerBase()).addMessage(global::dramevel.ip.bi.@base.application.message.Level.ERROR, ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.RequestedObjects).TypeHandle), "InvalidFormat", new global::System.Object[] {
				this.getInfoObject().getText(),
				@string
			});
			// Reached only after a ParseException. An InvalidFormat error is added with the info
			// object text and the raw input, and false is returned; if the exception came after
			// clear, the list stays cleared.
			return false;
		}
	}
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
68, 107, 139})]
private void checkModifiable() {
	// Guard shared by all mutators of this list; it throws rather than returning a status.
	if (this.locked) {
		throw global::java.lang.Throwable.__unmap((global::System.Exception)new global::java.lang.UnsupportedOperationException());
	}
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
161, 102, 98, 167, 101, 108, 7, 238, 69})]
public virtual global::System.Boolean hasInputString() {
	// Starts as true, so an empty list reports that it has an input string.
	global::System.Int32 result = 1;
	global::java.util.Iterator furtherCompositions = this.iterator();
	// Stops at the first component without an input string; it is true only when every component
	// has one.
	while (result != 0 && furtherCompositions.hasNext()) {
		global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection.IDtComponent component = (global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection.IDtComponent)((global::System.Object)furtherCompositions.next());
		
		result = component.hasInputString() ? 1 : 0;
	}
	return result != 0;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
161, 116, 127, 1, 199, 101, 108, 135, 102, 139, 120, 231, 56, 232, 75})]
public virtual global::System.String getInputString() {
	// Rebuilds the text from the components: each contributes its input sel-opt line to a fresh
	// table, which then renders the combined string.
	global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.ISelOptTable result = (global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.ISelOptTable)global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.ISelOptTable.FACTORY.instantiateObject(((global::dramevel.ip.bi.@base.service.session.ISessionBoundObject)this.infoObject.getApplication()).getSessionAnchor());
	
	global::java.util.Iterator member = this.iterator();
	while (member.hasNext()) {
		// Every element is cast to DtComponent, so only that implementation can be held in a list
		// that is asked for its input string.
		global::dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.selection.DtComponent selComp = (global::dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.selection.DtComponent)member.next();
		
		global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.ISelOptLine selOptLine = selComp.getInputSelOptLine();
		
		if (selOptLine == ((global::System.Object)null)) {
			// A component without an input sel-opt line makes the whole call throw
			// UnsupportedOperationException instead of producing a partial string.
			throw global::java.lang.Throwable.__unmap((global::System.Exception)new global::java.lang.UnsupportedOperationException());
		}
		// Mirrors setInputString: without special-key support on the provider, hash characters are
		// ignored when the line escapes its values.
		global::System.Int32 param_ignore = this.isSpecialKeyAware ? 0 : 1;
		selOptLine.setIgnoreHashWhenEscaping(param_ignore != 0);
		
		result.add(selOptLine);
	}
	return result.getInputString();
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[global::IKVM.Attributes.LineNumberTableAttribute(360)]
public override global::System.Int32 size() {
	// Size comes from list, not from providerList.
	return this.list.size();
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
161, 137, 102, 102, 107, 107})]
public override void clear() {
	// Throws if locked. The inherited clear is run first, then both backing lists are emptied
	// explicitly, so the call ends with list and providerList both empty.
	this.checkModifiable();
	base.clear();
	this.list.clear();
	this.providerList.clear();
}

// Returns the info object given to the constructor, or null after destroy.
public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.IDtInfoObjectInternal getInfoObject() {
	return this.infoObject;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
160, 153, 102, 103, 135, 103, 103, 105, 133, 204})]
public static void readAheadMembers(global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection.IDtComponentList readAheadSelection, global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObject infoObject) {
	// A null read-ahead selection, or one without components, triggers no member read.
	if (readAheadSelection != ((global::System.Object)null)) {
		global::java.util.List components = readAheadSelection.getComponents();
		
		global::System.Int32 size = components.size();
		
		if (size > 0) {
			// One component reads with a count of 0; more components read with 50 per component.
			// For example, 4 components pass 200.
			if (size == 1) {
				((global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMemberAccessor)infoObject).getMembers(((global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection.IDtComponent)readAheadSelection), 0);
			} else {
				((global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMemberAccessor)infoObject).getMembers(((global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection.IDtComponent)readAheadSelection), 50 * size);
			}
		}
	}
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[global::IKVM.Attributes.LineNumberTableAttribute(355)]
global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection.IDtComponent global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection.IDtComponentList.get(global::System.Int32 index) {
	// Typed view of get for callers of IDtComponentList; it delegates to the override below.
	return (global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection.IDtComponent)this.get(index);
}

public override global::System.Object get(global::System.Int32 index) {
	// Reads from list and casts to IDtComponent, so an out-of-range index throws from the
	// underlying list.
	return (global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection.IDtComponent)((global::System.Object)this.list.get(index));
}

/// <summary>
	/// Returns true if the component list contains only single members and nodes, otherwise false
	/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
159, 64, 131, 107, 162, 162, 110, 105, 11, 238, 69})]
public virtual global::System.Boolean isOnlySingleMembersSelection(global::System.Boolean allowNodes) {
	// An empty list is not a single-members selection, unlike hasInputString, which treats empty
	// as true.
	if (this.size() == 0) {
		return false;
	}
	
	global::System.Int32 isOnlySmc = 1;
	
	global::System.Int32 n = 0;
	
	// Stops at the first component that fails, so later components are not queried. For example,
	// with member, range and member, the loop ends after the range with false.
	while (isOnlySmc != 0 && n < this.size()) {
		global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection.IDtComponent comp = ((global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection.IDtComponent)this.get(n));
		
		isOnlySmc &= comp.isOnlySingleMembersSelection(allowNodes) ? 1 : 0;
		n++;
	}
	
	return isOnlySmc != 0;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
159, 60, 163, 126, 162})]
public virtual global::System.Boolean isSingleMemberSelection(global::System.Boolean allowNode) {
	// True only for exactly one component that itself qualifies; two single members give false.
	if (this.size() == 1 && ((global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection.IDtComponent)this.get(0)).isSingleMemberSelection(allowNode)) {
		return true;
	}
	
	return false;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
161, 42, 102, 114})]
public virtual void addAll(global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection.IDtComponentList componentList) {
	// Throws if locked. Components are appended to list only: providerList and the info-object
	// check used by add are not touched here.
	this.checkModifiable();
	
	// The argument must be a DtComponentList, because it is cast to that class and used as a
	// collection.
	this.list.addAll((global::java.util.Collection)((global::dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.selection.DtComponentList)componentList));
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
161, 5, 102, 102, 144, 108, 133, 113, 159, 4, 119, 175})]
public virtual global::System.Boolean add(global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection.IDtComponent component) {
	// Throws if locked even when component is null; a null component then returns false.
	this.checkModifiable();
	
	if (component != ((global::System.Object)null)) {
		// A nested characteristic selection is flattened by appending its components; this branch
		// falls through to the final return false.
		if (component.getType() == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.CHARACTERISTIC_SELECTION) {
			this.addAll((global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection.IDtComponentList)component);
		} else {
			// Compares by reference: only components created for this same info object instance
			// may be added.
			if (this.infoObject != component.getInfoObject()) {
				global::dramevel.ip.bi.bics.exceptions.BicsBaseRuntimeException.dky();
				throw global::java.lang.Throwable.__unmap((global::System.Exception)new global::dramevel.ip.bi.bics.exceptions.BicsBaseRuntimeException("InvalidSelection", new global::System.Object[] {
					((global::System.Object)"Inhomogeneous component list")
				}));
			}
			
			// Adds the provider object to providerList before list, keeping both lists in step;
			// the cast requires a DtComponent.
			this.providerList.add(((global::dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.selection.DtComponent)component).getProviderObject());
			return this.list.add((global::System.Object)component);
		}
	}
	return false;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[global::IKVM.Attributes.LineNumberTableAttribute(370)]
public virtual global::System.Int32 indexOf(global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection.IDtComponent component) {
	// Looks the component up in list only, by equals; the result is -1 when it is absent.
	return this.list.indexOf((global::System.Object)component);
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
161, 56, 102, 114, 119})]
public override object remove(global::System.Int32 index) {
	// Throws if locked. Removes by index from list, then removes the component's provider object
	// from providerList by value rather than by index.
	this.checkModifiable();
	
	global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection.IDtComponent comp = (global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection.IDtComponent)((global::System.Object)this.list.remove(index));
	
	this.providerList.remove(((global::dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.selection.DtComponent)comp).getProviderObject());
	
	return comp;
}

dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection.IDtComponent dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection.IDtComponentList.remove(global::System.Int32 index)
{
	// Typed form of remove for IDtComponentList callers; it goes through the same locked check and
	// removes from both lists.
	return (dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection.IDtComponent) remove(index);
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
159, 30, 99, 130, 110, 113, 110, 101, 143, 116, 255, 3, 57, 232, 76, 102, 
166})]
public virtual global::System.String getDisplayString(global::System.Boolean omitAttributes) {
	// Joins the non-empty display strings of the components with "; ". Example: components showing
	// "A", "" and "B" give "A; B".
	global::System.String displayString = null;
	for (global::System.Int32 i = 0, c = this.size(); i < c; i++) {
		// Until a non-empty string is found, each component's string replaces the current one, so
		// leading empty strings are skipped.
		if (displayString == ((global::System.Object)null) || global::java.lang.String.instancehelper_length(displayString) == 0) {
			displayString = ((global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection.IDtComponent)this.get(i)).getDisplayString(omitAttributes);
		} else {
			global::System.String curCompDisplayString = ((global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection.IDtComponent)this.get(i)).getDisplayString(omitAttributes);
			
			if (curCompDisplayString != ((global::System.Object)null) && global::java.lang.String.instancehelper_length(curCompDisplayString) > 0) {
				displayString = "" + ((global::System.Object)displayString) + "; " + ((global::System.Object)curCompDisplayString);
			}
		}
	}
	// An empty list, or one whose components return null, yields "" rather than null.
	if (displayString == ((global::System.Object)null)) {
		return "";
	}
	return displayString;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
161, 24, 102, 102, 144, 110, 133, 113, 159, 4, 119, 173})]
public virtual void add(global::System.Int32 index, global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection.IDtComponent component) {
	// Same rules as add without an index, but inserts at index; an index outside 0..size throws
	// from the backing list.
	this.checkModifiable();
	
	if (component != ((global::System.Object)null)) {
		if (component.getType() == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.CHARACTERISTIC_SELECTION) {
			// The inherited addAll at an index inserts each element of the nested list in turn
			// through the indexed add, so both lists are updated and each element's info object is
			// checked.
			this.addAll(index, ((global::java.util.Collection)((global::dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.selection.DtComponentList)component)));
		} else {
			if (this.infoObject != component.getInfoObject()) {
				global::dramevel.ip.bi.bics.exceptions.BicsBaseRuntimeException.dky();
				throw global::java.lang.Throwable.__unmap((global::System.Exception)new global::dramevel.ip.bi.bics.exceptions.BicsBaseRuntimeException("InvalidSelection", new global::System.Object[] {
					((global::System.Object)"Inhomogeneous component list")
				}));
			}
			
			// The provider list gets the same index as list, which keeps their positions aligned
			// only while the two lists match.
			this.providerList.add(index, ((global::dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.selection.DtComponent)component).getProviderObject());
			
			this.list.add(index, (global::System.Object)component);
		}
	}
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[global::IKVM.Attributes.LineNumberTableAttribute(73)]
public virtual global::System.String getName() {
	// Name, alternative name and text all come from providerList cast to IObject, not from the
	// components.
	return ((global::dramevel.ip.bi.@base.application.@base.IObject)this.providerList).getName();
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[global::IKVM.Attributes.LineNumberTableAttribute(78)]
public virtual global::System.Boolean hasAlternativeName() {
	return ((global::dramevel.ip.bi.@base.application.@base.IObject)this.providerList).hasAlternativeName();
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[global::IKVM.Attributes.LineNumberTableAttribute(83)]
public virtual global::System.String getAlternativeName() {
	return ((global::dramevel.ip.bi.@base.application.@base.IObject)this.providerList).getAlternativeName();
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[global::IKVM.Attributes.LineNumberTableAttribute(88)]
public virtual global::System.String getText() {
	return ((global::dramevel.ip.bi.@base.application.@base.IObject)this.providerList).getText();
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/model/select" +
	"ion/IDtComponent;>;")]
[global::IKVM.Attributes.LineNumberTableAttribute(102)]
public virtual global::java.util.List getComponents() {
	// Returns a read-only view over this list, so it reflects later changes; writes through the
	// view throw.
	return global::java.util.Collections.unmodifiableList(((global::java.util.List)this));
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[global::IKVM.Attributes.LineNumberTableAttribute(125)]
public virtual global::System.Boolean setInputString(global::System.String @string) {
	// Shorthand for setInputString with autoCorrect set to true; the two-argument form never reads
	// autoCorrect.
	return this.setInputString(@string, true);
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
160, 170, 108, 143})]
public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMember getSingleMember() {
	// Defined only for exactly one component; for an empty list or several components it throws
	// UnsupportedOperationException.
	if (this.size() == 1) {
		return ((global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection.IDtComponent)this.get(0)).getSingleMember();
	} else {
		throw global::java.lang.Throwable.__unmap((global::System.Exception)new global::java.lang.UnsupportedOperationException());
	}
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/model/IDtInf" +
	"oObjectMember;>;")]
[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
160, 178, 140, 103, 135, 103, 136, 107, 109, 101, 237, 58, 232, 73, 162})]
public virtual global::java.util.List getSingleMembers() {
	// Requires a list made only of single members, with nodes allowed; otherwise it throws instead
	// of returning an empty list.
	if (this.isOnlySingleMembersSelection(true)) {
		global::System.Int32 size = this.size();
		global::java.util.ArrayList members = new global::java.util.ArrayList(size);
		for (global::System.Int32 i = 0; i < size; i++) {
			global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection.IDtComponent dtComponent = ((global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection.IDtComponent)this.get(i));
			
			// A component that is one member contributes that member; any other component
			// contributes all of its own single members, so the result can be longer than size.
			if (dtComponent.isSingleMemberSelection()) {
				members.add((global::System.Object)dtComponent.getSingleMember());
			} else {
				members.addAll((global::java.util.Collection)dtComponent.getSingleMembers());
			}
		}
		return members;
	} else {
		throw global::java.lang.Throwable.__unmap((global::System.Exception)new global::java.lang.UnsupportedOperationException());
	}
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[global::IKVM.Attributes.LineNumberTableAttribute(340)]
public virtual global::System.Boolean isSingleMemberSelection() {
	// The no-argument form does not allow nodes.
	return this.isSingleMemberSelection(false);
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[global::IKVM.Attributes.LineNumberTableAttribute(350)]
public virtual global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType getType() {
	// The type is read from providerList, so add compares a component's type against
	// CHARACTERISTIC_SELECTION to detect lists like this one.
	return this.providerList.getType();
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[global::IKVM.Attributes.LineNumberTableAttribute(365)]
public virtual global::System.Boolean contains(global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection.IDtComponent component) {
	// Membership is checked against list only, using equals.
	return this.list.contains((global::System.Object)component);
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
161, 48, 102, 118, 103, 104})]
public virtual void addMember(global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMember member) {
	// Throws if locked. The member is wrapped in a new single-member component from infoObject and
	// then goes through add, with its info-object check and its update of both lists.
	this.checkModifiable();
	
	global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection.IDtSingleMember compTobeAdded = (global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection.IDtSingleMember)((global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObject)this.infoObject).createSelectionComponent(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.SINGLE_MEMBER);
	
	compTobeAdded.set(member);
	
	this.add((global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection.IDtComponent)compTobeAdded);
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
161, 64, 102, 104, 103, 144})]
public virtual global::System.Boolean remove(global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection.IDtComponent component) {
	this.checkModifiable();
	
	// indexOf uses equals, so the first equal component is the one removed.
	global::System.Int32 index = this.indexOf(component);
	if (index >= 0) {
		// Returns true only when the removed element is not null; an absent component gives false
		// without any change.
		if (this.remove(index) != ((global::System.Object)null)) {
			return true;
		} else
		return false;
	} else
	return false;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[global::IKVM.Attributes.LineNumberTableAttribute(444)]
public virtual global::System.String getDisplayString() {
	// Display string with attributes included.
	return this.getDisplayString(false);
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[global::IKVM.Attributes.NameSigAttribute("toString", "()Ljava.lang.String;")]
[global::IKVM.Attributes.LineNumberTableAttribute(527)]
public override global::System.String ToString() {
	// Text form comes from providerList, not from the consumer components.
	return ((global::java.lang.Object)this.providerList).ToString();
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[global::IKVM.Attributes.LineNumberTableAttribute(1)]
[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
public override void add(global::System.Int32 i, global::System.Object o) {
	// Untyped entry point used by the inherited list operations; it casts and goes to the typed
	// indexed add, so a non-component argument throws a cast exception.
	this.add(i, (global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection.IDtComponent)o);
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
[global::IKVM.Attributes.LineNumberTableAttribute(1)]
public override global::System.Boolean add(global::System.Object o) {
	// Untyped entry point used by inherited operations such as addAll; it casts and uses the typed
	// add, with the same flattening and checks.
	return this.add((global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection.IDtComponent)o);
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[global::IKVM.Attributes.NameSigAttribute("get", "(I)Ljava.lang.Object;")]
[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
[global::IKVM.Attributes.LineNumberTableAttribute(1)]
public virtual global::System.Object __ncd2833f1648ea169d246a9ca(global::System.Int32 i) {
	// Untyped get under the name __ncd2833f1648ea169d246a9ca; it returns the same element as get.
	return this.get(i);
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[global::IKVM.Attributes.NameSigAttribute("remove", "(I)Ljava.lang.Object;")]
[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
[global::IKVM.Attributes.LineNumberTableAttribute(1)]
public virtual global::System.Object __nc97a3c00eaa05a9894f48124(global::System.Int32 i) {
	// Untyped remove under the name __nc97a3c00eaa05a9894f48124; it removes from both lists
	// through remove(int).
	return this.remove(i);
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[global::IKVM.Attributes.NameSigAttribute("getInfoObject", "()Ldramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObject;")]
							[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
[global::IKVM.Attributes.LineNumberTableAttribute(1)]
public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObject __n39dcf82789b5465d2b75d667() {
	// Returns getInfoObject typed as IDtInfoObject; the explicit interface getInfoObject below
	// calls this.
	return this.getInfoObject();
}

[global::IKVM.Attributes.HideFromJavaAttribute]
global::System.Boolean global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection.IDtComponentList.isEmpty() {
	// Empty check inherited from the list, which depends on size and therefore on list.
	return base.isEmpty();
}

[global::IKVM.Attributes.HideFromJavaAttribute]
global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObject global::dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection.IDtComponent.getInfoObject() {
	// Interface view of the info object, routed through __n39dcf82789b5465d2b75d667 to
	// getInfoObject.
	return this.__n39dcf82789b5465d2b75d667();
}

[global::IKVM.Attributes.HideFromJavaAttribute]
global::java.util.Iterator global::java.lang.Iterable.iterator() {
	// Iteration uses the inherited list iterator, which reads through size and get and so walks
	// list in order.
	return this.iterator();
}
}
}
