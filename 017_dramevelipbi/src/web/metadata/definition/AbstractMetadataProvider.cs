/*
 * Serves as the base for static metadata providers that gather groups, parameters and items into
 * three collectors. Subclasses fill the collectors through the protected static add methods, which
 * write to the provider passed in. Every read goes through getMdInstance() instead, so the
 * getters, serialize and the class lookups all use the instance that method returns. The
 * storage-class and localization getters all return the runtime class of that instance, whatever
 * item class is asked for. destroy, beforeInit and afterInit are empty hooks that subclasses may
 * override.
 */
namespace dramevel.ip.bi.web.metadata.definition
{
	[global::IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.web.metadata.definition.IMetadataProvider" })]
	public abstract class AbstractMetadataProvider : global::java.lang.Object, dramevel.ip.bi.web.metadata.definition.IMetadataProvider
	{
		// Holds the groups added through the addNewGroup overloads and read by getGroups and
		// serialize.
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private dramevel.ip.bi.web.metadata.definition.tools.MdGroupCollector groupStorage;
		
		// Holds the parameters added through the addNewParameter overloads.
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private dramevel.ip.bi.web.metadata.definition.tools.MdParameterCollector parameterStorage;
		
		// Holds the items added through the addNewItem overloads.
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private dramevel.ip.bi.web.metadata.definition.tools.MdItemCollector itemStorage;
		
		// Names the provider whose collectors all reads use. Entries must therefore be added to
		// that same instance, or the getters and serialize will not see them.
		public abstract dramevel.ip.bi.web.metadata.definition.AbstractMetadataProvider getMdInstance();
		
		// Every provider starts with three empty collectors of its own, one each for groups,
		// parameters and items.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 164, 136, 139, 139, 235, 58 })]
		public AbstractMetadataProvider() {
			this.groupStorage = new dramevel.ip.bi.web.metadata.definition.tools.MdGroupCollector();
			this.parameterStorage = new dramevel.ip.bi.web.metadata.definition.tools.MdParameterCollector();
			this.itemStorage = new dramevel.ip.bi.web.metadata.definition.tools.MdItemCollector();
		}
		
		// Reads the groups of getMdInstance(), not necessarily those of this object.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(32)]
		public dramevel.ip.bi.metadata.IMdGroup[] getGroups() {
			return this.getMdInstance().groupStorage.getGroups();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(39)]
		public dramevel.ip.bi.metadata.IMdItem[] getItems() {
			return this.getMdInstance().itemStorage.getItems();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(44)]
		public dramevel.ip.bi.metadata.IMdParameter[] getParameters() {
			return this.getMdInstance().parameterStorage.getParameters();
		}
		
		// Sorts all three collectors in place before writing them, so calling serialize also
		// changes the order later getters return. The output is a " STATIC METADATA" header, then
		// Parameters, Items and Groups sections, each under a bracketed heading, and ends with a
		// newline.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 190, 112, 112, 144, 166, 159, 7, 155, 159, 7, 155, 159, 7, 155 })]
		public string serialize() {
			this.getMdInstance().parameterStorage.sort();
			this.getMdInstance().groupStorage.sort();
			this.getMdInstance().itemStorage.sort();
			string serString = " STATIC METADATA \n\n[Parameters]\n";
			// Each section's text is whatever the collector's ToString produces, appended after
			// its heading.
			serString = new global::java.lang.StringBuilder(global::java.lang.String.valueOf(serString)).append(this.getMdInstance().parameterStorage.ToString()).ToString();
			serString = new global::java.lang.StringBuilder(global::java.lang.String.valueOf(serString)).append("\n[Items]\n").ToString();
			serString = new global::java.lang.StringBuilder(global::java.lang.String.valueOf(serString)).append(this.getMdInstance().itemStorage.ToString()).ToString();
			serString = new global::java.lang.StringBuilder(global::java.lang.String.valueOf(serString)).append("\n[Groups]\n").ToString();
			serString = new global::java.lang.StringBuilder(global::java.lang.String.valueOf(serString)).append(this.getMdInstance().groupStorage.ToString()).ToString();
			serString = new global::java.lang.StringBuilder(global::java.lang.String.valueOf(serString)).append("\n").ToString();
			return serString;
		}
		
		// The new group is registered with mdProvider as its owner, and the collector builds and
		// returns it.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Protected | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		[global::IKVM.Attributes.LineNumberTable(72)]
		protected internal static dramevel.ip.bi.metadata.IMdGroup addNewGroup(dramevel.ip.bi.web.metadata.definition.AbstractMetadataProvider mdProvider, string name, string caption, string description, string captionKey, string descriptionKey, int deliveryVersion, bool isVisible, dramevel.ip.bi.metadata.IMdGroup mdGroup, dramevel.ip.bi.metadata.MdItemClass mdItemClass) {
			// visibleFlag is 1 for true and 0 for false, so visibleFlag != 0 below always equals
			// isVisible.
			int visibleFlag = (int) (isVisible ? 1 : 0);
			return mdProvider.groupStorage.addNewGroup((dramevel.ip.bi.web.metadata.definition.IMetadataProvider) mdProvider, name, caption, description, captionKey, descriptionKey, deliveryVersion, visibleFlag != 0, mdGroup, mdItemClass);
		}
		
		// Parameters are built by the parameter collector with mdDefProvider as owner, and the
		// created parameter is returned.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Protected | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		[global::IKVM.Attributes.LineNumberTable(76)]
		protected internal static dramevel.ip.bi.metadata.IMdParameter addNewParameter(dramevel.ip.bi.web.metadata.definition.AbstractMetadataProvider mdDefProvider, string name, string caption, string description, string caption_key, string description_key, int deliveryVersion, bool isVisible, dramevel.ip.bi.metadata.IMdGroup mdGroup, dramevel.ip.bi.metadata.MdParameterCategory category, string defaultValue, dramevel.ip.bi.metadata.MdParameterF4Type f4Name, dramevel.ip.bi.metadata.MdParameterType parameterType) {
			int visibleFlag = (int) (isVisible ? 1 : 0);
			return mdDefProvider.parameterStorage.addNewParameter((dramevel.ip.bi.web.metadata.definition.IMetadataProvider) mdDefProvider, name, caption, description, caption_key, description_key, deliveryVersion, visibleFlag != 0, mdGroup, category, defaultValue, f4Name, parameterType);
		}
		
		// Unlike groups and parameters, the item is built here with a null model, then added to
		// the item collector and returned.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 122, 67, 120, 108 })]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Protected | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		protected internal static dramevel.ip.bi.metadata.IMdItem addNewItem(dramevel.ip.bi.web.metadata.definition.AbstractMetadataProvider mdDefProvider, string name, string caption, string description, string caption_key, string description_key, int deliveryVersion, bool isVisible, dramevel.ip.bi.metadata.IMdGroup mdGroup, dramevel.ip.bi.metadata.MdItemClass mdItemClass, dramevel.ip.bi.metadata.IMdParameterReference[] parameterReferences) {
			int visibleFlag = (int) (isVisible ? 1 : 0);
			dramevel.ip.bi.web.metadata.definition.common.Item newItem = new dramevel.ip.bi.web.metadata.definition.common.Item(mdDefProvider, (dramevel.ip.bi.metadata.IMdModel) null, name, caption, description, caption_key, description_key, deliveryVersion, visibleFlag != 0, mdGroup, mdItemClass, parameterReferences);
			mdDefProvider.itemStorage.addItem(newItem);
			return (dramevel.ip.bi.metadata.IMdItem) newItem;
		}
		
		// Adds an already built Group, with mdProvider passed along as its provider, and returns
		// the collector's result as IMdGroup.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Protected | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		[global::IKVM.Attributes.LineNumberTable(86)]
		protected internal static dramevel.ip.bi.metadata.IMdGroup addNewGroup(dramevel.ip.bi.web.metadata.definition.AbstractMetadataProvider mdProvider, dramevel.ip.bi.web.metadata.definition.common.Group group) {
			return (dramevel.ip.bi.metadata.IMdGroup) mdProvider.groupStorage.addNewGroup((dramevel.ip.bi.web.metadata.definition.IMetadataProvider) mdProvider, group);
		}
		
		// Adds an already built Parameter through the parameter collector and returns its result
		// as IMdParameter.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Protected | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		[global::IKVM.Attributes.LineNumberTable(90)]
		protected internal static dramevel.ip.bi.metadata.IMdParameter addNewParameter(dramevel.ip.bi.web.metadata.definition.AbstractMetadataProvider mdDefProvider, dramevel.ip.bi.web.metadata.definition.common.Parameter parameter) {
			return (dramevel.ip.bi.metadata.IMdParameter) mdDefProvider.parameterStorage.addNewParameter((dramevel.ip.bi.web.metadata.definition.IMetadataProvider) mdDefProvider, parameter);
		}
		
		// Adds an existing item as it is and returns nothing, unlike the overload that builds the
		// item.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Protected | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 44, 108 })]
		protected internal static void addNewItem(dramevel.ip.bi.web.metadata.definition.AbstractMetadataProvider mdDefProvider, dramevel.ip.bi.metadata.IMdItem item) {
			mdDefProvider.itemStorage.addItem(item);
		}
		
		// The item class argument is ignored. This getter and every storage-class and localization
		// getter below return the runtime class of getMdInstance().
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(99)]
		public global::java.lang.Class getStorageClassDesignTimeTrans(dramevel.ip.bi.metadata.MdItemClass mdItemClass) {
			return global::java.lang.Object.instancehelper_getClass(this.getMdInstance());
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(104)]
		public global::java.lang.Class getStorageClassData(dramevel.ip.bi.metadata.MdItemClass mdItemClass) {
			return global::java.lang.Object.instancehelper_getClass(this.getMdInstance());
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(109)]
		public global::java.lang.Class getStorageClassValidation(dramevel.ip.bi.metadata.MdItemClass mdItemClass) {
			return global::java.lang.Object.instancehelper_getClass(this.getMdInstance());
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(114)]
		public global::java.lang.Class getStorageClassInitials(dramevel.ip.bi.metadata.MdItemClass mdItemClass) {
			return global::java.lang.Object.instancehelper_getClass(this.getMdInstance());
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(119)]
		public global::java.lang.Class getStorageClassDefaults(dramevel.ip.bi.metadata.MdItemClass mdItemClass) {
			return global::java.lang.Object.instancehelper_getClass(this.getMdInstance());
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(124)]
		public global::java.lang.Class getLocalizationClass(dramevel.ip.bi.metadata.MdItemClass mdItemClass) {
			return global::java.lang.Object.instancehelper_getClass(this.getMdInstance());
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(129)]
		public global::java.lang.Class getLocalizationClass() {
			return global::java.lang.Object.instancehelper_getClass(this.getMdInstance());
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(134)]
		public global::java.lang.Class getStorageClassImages(dramevel.ip.bi.metadata.MdItemClass mdItemClass) {
			return global::java.lang.Object.instancehelper_getClass(this.getMdInstance());
		}
		
		// An empty hook that subclasses may override.
		public virtual void destroy() {
		}
		
		// An empty hook that receives the existing group, item and parameter storages. Subclasses
		// may override it to inspect them.
		public virtual void beforeInit(dramevel.ip.bi.metadata.impl.OrderedUniqueMdGroupStorage existingGroups, dramevel.ip.bi.metadata.impl.OrderedUniqueMdItemStorage existingItems, dramevel.ip.bi.metadata.impl.OrderedUniqueMdParameterStorage existingParameters) {
		}
		
		// An empty hook that subclasses may override.
		public virtual void afterInit() {
		}
	}
}
