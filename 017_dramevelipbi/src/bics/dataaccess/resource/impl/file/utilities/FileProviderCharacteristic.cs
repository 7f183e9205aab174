/*
 * Represents one characteristic of a CSV file data source. It holds its fields keyed by
 * presentation name, optional attribute characteristics, and a list of file hierarchies, of which
 * at most one is active. Fields sit in a TreeMap keyed by Presentation.getName(), so
 * getPresentations and ToString walk them in sorted key order. setHierarchy is the main path: it
 * clears the old hierarchy's member cache and resets the provider result set's hierarchical
 * records, then either rebuilds them from the new hierarchy or restores the plain relational
 * records. The hierarchy methods work through the provider, which only the provider constructor
 * sets.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.@file.utilities
{
	using System;
	
	using ArrayList = java.util.ArrayList;
	using Iterator = java.util.Iterator;
	using List = java.util.List;
	using Map = java.util.Map;
	using TreeMap = java.util.TreeMap;
	using Presentation = dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation;
	using IField = dramevel.ip.bi.bics.dataaccess.provider.relational.IField;
	using IRelationalHierarchy = dramevel.ip.bi.bics.dataaccess.provider.relational.optional.hierarchy.IRelationalHierarchy;
	using IStatisticEvent = dramevel.ip.bi.@base.application.statistic.IStatisticEvent;
	using CSVHierarchicalRecords = dramevel.ip.bi.bics.dataaccess.resource.impl.@file.csv.CSVHierarchicalRecords;
	using CSVRelationalProvider = dramevel.ip.bi.bics.dataaccess.resource.impl.@file.csv.CSVRelationalProvider;
	using CSVRelationalRecords = dramevel.ip.bi.bics.dataaccess.resource.impl.@file.csv.CSVRelationalRecords;
	using FileProviderHierarchy = dramevel.ip.bi.bics.dataaccess.resource.impl.@file.utilities.hierarchy.FileProviderHierarchy;
	using BiStringBuilder = dramevel.ip.bi.util.builder.bi.BiStringBuilder;
	using BiStringBuilderFactory = dramevel.ip.bi.util.builder.bi.BiStringBuilderFactory;
	using com = com;
	using IKVM.Attributes;
	using ikvm.runtime;
	
	
	[Implements(new System.String[]{"dramevel.ip.bi.bics.dataaccess.provider.relational.optional.rolesupport.ICharacteristic", "dramevel.ip.bi.base.application.base.IObject", "dramevel.ip.bi.bics.dataaccess.provider.relational.optional.hierarchy.IHierarchySupport"})]
	public class FileProviderCharacteristic:java.lang.Object, dramevel.ip.bi.bics.dataaccess.provider.relational.optional.rolesupport.ICharacteristic, dramevel.ip.bi.bics.dataaccess.provider.relational.optional.rolesupport.IAttribute, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.bics.dataaccess.provider.relational.optional.hierarchy.IHierarchySupport
	{
		// Keyed by Presentation.getName(); addField keeps the first field registered for each key.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/bics/dataaccess/resource/impl/file/utilities/FileProviderField;>;")]
		private Map fields;
		// Hierarchies registered through addHierarchy; setHierarchy takes only one of these, or
		// null.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/file/utilities/hierarchy/FileProviderHierarchy;>;")]
		private List hierarchies;
		private CSVRelationalProvider provider;
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private System.String name;
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private System.String text;
		// Set only by the first constructor; ToString prints it when it is not null.
		private System.String referencedCharacteristic;
		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/file/utilities/FileProviderCharacteristic;>;")]
		private List attributes;
		// Built from the field keys on the first getPresentations call, then cached.
		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
		private List presentations;
		// The active hierarchy; null means the plain relational records are in use.
		private FileProviderHierarchy hierarchy;
		
		[LineNumberTable(new byte[]{160, 94, 235, 98})]
		public virtual FileProviderField getKeyField()
		{
			// Gives null when no KEY field has been added.
			return (FileProviderField) fields.get(Presentation.KEY.getName());
		}
		
		[LineNumberTable(new byte[]{160, 116, 235, 109, 141})]
		public virtual bool addField(Presentation type, FileProviderField field)
		{
			// A second field for the same presentation is rejected and the first is kept; adding
			// KEY twice returns true, then false.
			if (fields.get(type.getName()) != null)
			{
				return false;
			}
			fields.put(type.getName(), field);
			return true;
		}
		
		[LineNumberTable(new byte[]{160, 128, 169, 161, 235, 105, 147, 134, 107, 103, 236, 69, 110, 102})]
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
		public virtual List getPresentations()
		{
			// Built once; later calls return the same list object, so changes made to it persist.
			if (presentations != null)
				return presentations;
			
			presentations = new ArrayList();
			
			Iterator it = fields.keySet().iterator();

			while (it.hasNext())
			{
				// Turns each stored name back into its Presentation, in the TreeMap's sorted key
				// order.
				presentations.add(Presentation.get((System.String) it.next()));
			}

			return presentations;
		}
		
		[LineNumberTable(new byte[]{160, 142, 235, 112})]
		public virtual IField getPresentationField(Presentation presentation)
		{
			return (IField) fields.get(presentation.getName());
		}
		
		[LineNumberTable(new byte[]{160, 147, 170, 45, 110, 33})]
		public virtual bool hasAttributes()
		{
			// True once addAttributes has run at least once, because the list is first created
			// there.
			if (attributes != null)
				return true;
			return false;
		}
		
		[LineNumberTable(new byte[]{160, 152, 235, 110})]
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/file/utilities/FileProviderCharacteristic;>;")]
		public virtual List getAttributes()
		{
			return attributes;
		}
		
		[LineNumberTable(new byte[]{160, 156, 235, 111})]
		public virtual System.String getName()
		{
			return name;
		}
		
		[LineNumberTable(new byte[]{160, 160, 235, 112})]
		public virtual System.String getText()
		{
			return text;
		}
		
		[LineNumberTable(new byte[]{160, 171, 235, 115})]
		public virtual System.String getReferencedField()
		{
			return referencedCharacteristic;
		}
		
		[LineNumberTable(new byte[]{8, 66, 143, 67, 71, 48, 105})]
		public virtual void  addAttributes(FileProviderCharacteristic attr)
		{
			// Created on the first add, so getAttributes returns null until then.
			if (attributes == null)
				attributes = new ArrayList();

			attributes.add(attr);
		}
		
		// For a characteristic that refers to another one; the provider stays null, so the
		// hierarchy methods cannot be used on such an object.
		[LineNumberTable(new byte[]{160, 78, 44, 122, 255, 4, 76, 235, 103, 103, 107, 103, 101, 135})]
		public FileProviderCharacteristic(System.String referencedCharacteristicName, System.String name, System.String text)
		{
			{
				this.fields = new TreeMap();
				this.hierarchies = new ArrayList();
				this.referencedCharacteristic = referencedCharacteristicName;
				this.name = name;
				// An empty text falls back to the name: name "MONTH" with text "" gives text
				// "MONTH".
				if (java.lang.String.instancehelper_isEmpty(text))
				{
					this.text = name;
				}
				else
				{
					this.text = text;
				}
			}
		}
		
		// For a characteristic that belongs to a CSV provider; setHierarchy, addHierarchy and the
		// hierarchy build read this provider.
		[LineNumberTable(new byte[]{160, 46, 44, 122, 255, 4, 76, 235, 103, 103, 107, 103, 101, 135})]
		public FileProviderCharacteristic(CSVRelationalProvider provider, System.String name, System.String text)
		{
			{
				this.fields = new TreeMap();
				this.hierarchies = new ArrayList();
				this.provider = provider;
				this.name = name;
				if (java.lang.String.instancehelper_isEmpty(text))
				{
					this.text = name;
				}
				else
				{
					this.text = text;
				}
			}
		}
		
		public virtual CSVRelationalProvider getProvider()
		{
			return this.provider;
		}
		
		[LineNumberTable(new byte[]{160, 163, 144, 107, 108, 141, 140, 107, 108, 107, 172, 140, 73, 107, 101, 49, 107, 108, 63, 20, 237, 70})]
		[NameSig("toString", "()Ljava.lang.String;")]
		public override System.String ToString()
		{
			// The builder comes from a factory and is finished with resolveAndRelease, which also
			// yields the returned string.
			BiStringBuilder result = BiStringBuilderFactory.getNextAvailable(Util.getClassFromTypeHandle(typeof(FileProviderCharacteristic).TypeHandle));
			result.append(name);
			result.append(" -- ");
			result.append(text);
			result.append("\n");

			if (referencedCharacteristic != null)
			{
				result.append("Reference characteristic: ");
				result.append(referencedCharacteristic);
				result.append("\n");
			}

			result.append("Fields:\n");

			Iterator it = fields.keySet().iterator();
			while (it.hasNext())
			{
				// Each field line is the presentation followed by the field's own text.
				Presentation present = Presentation.get((System.String) it.next());
				IField field = (IField) fields.get(present.getName());
				result.append(present);
				result.append(field.ToString());
				result.append("\n");
			}

			if (attributes != null)
			{
				result.append("\nAttributes:\n");
				// Attributes are written out through their own ToString, nested under this
				// characteristic.
				for (int i = 0; i < attributes.size(); i++)
				{
					FileProviderCharacteristic fPC = (FileProviderCharacteristic) attributes.get(i);
					result.append(fPC.ToString());
				}
			}
			return result.resolveAndRelease();
		}
		
		public virtual System.String getAlternativeName()
		{
			// This datasource does not return any alternative name.
			return null;
		}
		
		public virtual bool hasAlternativeName()
		{
			// Because this provider does not return any alternative name, there is no alternative name on this characteristic.
			return false;
		}
		
		[LineNumberTable(new byte[]{160, 134, 113, 102, 113, 135, 102, 108, 102, 145})]
		private void  buildHierarchyStructure()
		{
			// Get the hierarchical records

			CSVHierarchicalRecords file = this.provider.getResultSet().getHierarchicalRecords();
			
			// With no stored hierarchical records, new ones are wrapped around the current
			// relational records. The records are refreshed before and after the hierarchy builds
			// its structure from them, and are then stored back on the result set so later reads
			// use them.
			if (file == null)
			{
				CSVRelationalRecords records = this.provider.getResultSet().getRecords();
				file = new CSVHierarchicalRecords(records);
			}

			((CSVHierarchicalRecords) file).refreshData();

			// Create a structure of fields of the csv hierarchy file.
			hierarchy.buildStructure(file);

			((CSVHierarchicalRecords) file).refreshData();
			
			// Update
			this.provider.getResultSet().setHierarchicalRecords(file);
		}
		
		[Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/relational/optional/hierarchy/IRelationalHierarchy;>;")]
		public virtual List getHierarchies()
		{
			return hierarchies;
		}
		
		public virtual IRelationalHierarchy getHierarchy()
		{
			return this.hierarchy;
		}
		
		[LineNumberTable(new byte[]{160, 126, 133, 103, 182, 110, 135, 104, 166, 109, 230, 70, 108, 103, 197, 101, 181})]
		public virtual void  setHierarchy(IRelationalHierarchy hierarchy)
		{
			// Setting the same hierarchy again does nothing, so no cache clearing or rebuild takes
			// place.
			if (hierarchy == this.hierarchy)
				return;

			if (this.hierarchy != null)
				//Hierarchy is about to change, need to clean the cache
				this.hierarchy.clearMemberCache();

			// A hierarchy that was not registered through addHierarchy is ignored and the current
			// one kept, but the steps below still clear and rebuild the records for the current
			// one.
			if (hierarchy == null || hierarchies.contains(hierarchy))
			{
				this.hierarchy = (FileProviderHierarchy) hierarchy;
			}

			// Existing hierarchical records are cleared for the key field before either branch
			// runs.
			CSVHierarchicalRecords file = this.provider.getResultSet().getHierarchicalRecords();

			if (file != null)
			{
				file.clear(getKeyField());
			}

			if (this.hierarchy != null)
			{
				// The rebuild is timed as a profiling event of the application's statistic
				// manager.
				IStatisticEvent hierarchyStructureEvent = provider.getApplication().getStatisticManagerBase().startProfilingEvent("Build hierarchy structure");
				buildHierarchyStructure();
				provider.getApplication().getStatisticManagerBase().endEvent(hierarchyStructureEvent);
			}
			else
			{
				// With no hierarchical records left, the result set falls back to its relational
				// records.
				this.provider.getResultSet().setHierarchicalRecords(null);
				// The original relational must be reverted, back to its original state. Filters of hierarchical files are not applicable to the original relational file.
				this.provider.getResultSet().getRecords().refreshData();
			}
		}
		
		public virtual void  addHierarchy(FileProviderHierarchy hierarchy)
		{
			// A hierarchy needs a TEXT presentation. If there is none, a clone of the key field is
			// added as TEXT, so a key field must already exist.
			if (!getPresentations().contains(Presentation.TEXT))
			{
				FileProviderField clone = getKeyField().cloneField();
				addField(Presentation.TEXT, clone);
				// The clone gets the key field's position in the provider's map, so both read the
				// same position.
				this.provider.getFieldPositionMap().put(clone, provider.getFieldPositionMap().get(getKeyField()));
				getPresentations().add(Presentation.TEXT);
			}
			hierarchies.add(hierarchy);
		}
		
		[HideFromJava]
		IField dramevel.ip.bi.bics.dataaccess.provider.relational.optional.rolesupport.IAttribute.getKeyField()
		{
			return getKeyField();
		}
	}
}
