/*
 * Turns hierarchy rows read from CSV into hierarchies attached to file provider characteristics.
 * addHierarchyInfo dispatches each row on its first element to the level or custom builder, and
 * both builders look up the characteristic named in element 2 and call addHierarchy on it. Custom
 * hierarchies also need a description resource, which getHierarchyResource finds by trying several
 * names on the provider's connection. Missing references in custom rows are reported as warnings
 * through the application's message manager instead of being thrown.
 */
using System;using java.lang.annotation;using IKVM.Attributes;namespace dramevel.ip.bi.bics.dataaccess.resource.impl.file.csv{


using FileProviderCharacteristic = dramevel.ip.bi.bics.dataaccess.resource.impl.file.utilities.FileProviderCharacteristic;
using FileProviderCustomHierarchy = dramevel.ip.bi.bics.dataaccess.resource.impl.file.utilities.hierarchy.FileProviderCustomHierarchy;
using FileProviderLevelHierarchy = dramevel.ip.bi.bics.dataaccess.resource.impl.file.utilities.hierarchy.FileProviderLevelHierarchy;

using BicsResourceFileRuntimeException = dramevel.ip.bi.bics.dataaccess.resource.impl.file.exceptions.BicsResourceFileRuntimeException;

using IMessageManager = dramevel.ip.bi.@base.application.message.IMessageManager;
using Level = dramevel.ip.bi.@base.application.message.Level;
using IResource = dramevel.ip.bi.@base.application.service.connection.file.IResource;

/// <summary>
/// Represents informations about all supported hierarchy types.
/// Add here the logic to support a new hierarchy type.
/// Call method addHierarchyInfo such as methods <seealso cref="#addLevelHierarchyInfo(String[], CSVCharacteristicInfo)"/> and <seealso cref="#addCustomHierarchyInfo(CSVRelationalProvider, String[], CSVCharacteristicInfo)"/> 
/// for each hierarchy type.
/// </summary>
internal abstract class CSVHierarchyInfo : java.lang.Object
{

	/// <summary>
	/// Fixed-size list from Arrays.asList that getSupportedHierarchyTypes hands out as is.
	/// Supporting a new type means extending both this list and the dispatch in addHierarchyInfo.
	/// </summary>
	[Modifiers(Modifiers.Final | Modifiers.Static)]
	[Signature("Ljava/util/List<Ljava/lang/String;>;")]
	private static java.util.List SUPPORTED_TYPES = java.util.Arrays.asList(new string[]
	{
		"LEVEL",
		"CUSTOM"
	});

	private const string LEVEL = "LEVEL";

	private const string CUSTOM = "CUSTOM";

	/// <summary>
	/// Internal constructor on an abstract class; all members are static, so no instance is needed.
	/// </summary>
	[LineNumberTable(17)]
	internal CSVHierarchyInfo()
	{
	}

	[LineNumberTable(new byte[]{159, 172, 120, 114, 103, 119, 232, 60, 232, 71})]
	public static void addHierarchyInfo(CSVRelationalProvider provider, java.util.List rows, CSVCharacteristicInfo characteristicInfo)
	{
	java.util.Iterator iterator = rows.iterator();
	while (iterator.hasNext())
	{
		// Each row is a string array whose element 0 names the type. Rows with any other type,
		// including a different letter case, are skipped silently.
		string[] array = (string[])iterator.next();
		if (java.lang.String.instancehelper_equals(array[0], "LEVEL"))
		{
			dramevel.ip.bi.bics.dataaccess.resource.impl.file.csv.CSVHierarchyInfo.addLevelHierarchyInfo(array, characteristicInfo);
		}
		else if (java.lang.String.instancehelper_equals(array[0], "CUSTOM"))
		{
			dramevel.ip.bi.bics.dataaccess.resource.impl.file.csv.CSVHierarchyInfo.addCustomHierarchyInfo(provider, array, characteristicInfo);
		}
	}
	}

	[Signature("()Ljava/util/List<Ljava/lang/String;>;")]
	public static java.util.List getSupportedHierarchyTypes()
	{
	return SUPPORTED_TYPES;
	}

	[LineNumberTable(new byte[]{159, 182, 106, 106, 135, 105, 103, 103, 202, 233, 58, 232, 72, 104})]
	private static void addLevelHierarchyInfo(string[] elements, CSVCharacteristicInfo characteristicInfo)
	{
	// Row layout is type, hierarchy name, characteristic name, level count, then that many level
	// names, so the row must hold at least 4 + count elements.
	FileProviderCharacteristic characteristic = characteristicInfo.getCharacteristic(elements[2]);
	FileProviderLevelHierarchy fileProviderLevelHierarchy = new FileProviderLevelHierarchy(characteristic, elements[1]);
	characteristic.addHierarchy(fileProviderLevelHierarchy);
	// Integer.parseInt throws NumberFormatException if the count is not an integer.
	int levelCount = java.lang.Integer.parseInt(elements[3]);
	for (int i = 0; i < levelCount; i++)
	{
		string name = elements[i + 4];
		FileProviderCharacteristic characteristicOrAttribute = characteristicInfo.getCharacteristicOrAttribute(name);
		fileProviderLevelHierarchy.addLevel(i, characteristicOrAttribute);
	}
	// The characteristic itself becomes the last level, after the named ones. Example: {"LEVEL",
	// "H", "CITY", "2", "COUNTRY", "REGION"} gives level 0 COUNTRY, level 1 REGION and level 2
	// CITY.
	fileProviderLevelHierarchy.addLevel(levelCount, characteristic);
	}

	[LineNumberTable(new byte[]{7, 106, 102, 127, 23, 131, 98, 117, 100, 101, 132, 105, 102, 127, 17, 131, 107, 103})]
	private static void addCustomHierarchyInfo(CSVRelationalProvider provider, string[] elements, CSVCharacteristicInfo characteristicInfo)
	{
	FileProviderCharacteristic characteristic = characteristicInfo.getCharacteristic(elements[2]);
	// Without the characteristic, the row is dropped with a ReferenceCharacteristicMissing warning
	// that names the characteristic and the hierarchy.
	if (characteristic == null)
	{
		((dramevel.ip.bi.@base.application.message.IMessageProducer)(object)provider.getApplication().getMessageManagerBase()).addMessage(Level.WARNING, ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.resource.impl.file.exceptions.BicsResourceFileRuntimeException).TypeHandle), "ReferenceCharacteristicMissing", new object[]{elements[2], elements[1]});
	}
	else
	{
		string referenceName;
		// Element 3 is optional. When it is absent or empty, the hierarchy name in element 1 is
		// used to find the description resource.
		if (elements.Length > 3 && !java.lang.String.instancehelper_isEmpty(elements[3]))
		{
			referenceName = elements[3];
		}
		else
		{
			referenceName = elements[1];
		}
		IResource hierarchyResource = dramevel.ip.bi.bics.dataaccess.resource.impl.file.csv.CSVHierarchyInfo.getHierarchyResource(provider, elements, referenceName);
		// If no resource is found under any of the tried names, a HierarchyDescriptionMissing
		// warning is issued and no hierarchy is added.
		if (hierarchyResource == null)
		{
			((dramevel.ip.bi.@base.application.message.IMessageProducer)(object)provider.getApplication().getMessageManagerBase()).addMessage(Level.WARNING, ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.resource.impl.file.exceptions.BicsResourceFileRuntimeException).TypeHandle), "HierarchyDescriptionMissing", new object[]{elements[1]});
		}
		else
		{
			FileProviderCustomHierarchy fileProviderCustomHierarchy = new FileProviderCustomHierarchy(characteristic, elements[1], hierarchyResource);
			characteristic.addHierarchy(fileProviderCustomHierarchy);
		}
	}
	}

	[LineNumberTable(new byte[]{29, 123, 109, 102, 130, 123, 109, 102, 130, 115, 102, 130, 127, 18, 102, 130})]
	private static IResource getHierarchyResource(CSVRelationalProvider provider, string[] elements, string referenceCharName)
	{
	// Tries four names in order and returns the first resource found, else null. For reference
	// SALES it tries SALES_hierarchy, then SALES_hierarchy.csv, then a postfix lookup with the
	// provider name and SALES, then a postfix lookup with _SALES_hierarchy.
	string resourceName = new java.lang.StringBuilder(java.lang.String.valueOf(referenceCharName)).append("_hierarchy").ToString();
	IResource resource = provider.getConnection().getResource(resourceName);
	if (resource != null)
	{
		return resource;
	}
	resourceName = new java.lang.StringBuilder(java.lang.String.valueOf(resourceName)).append(".csv").ToString();
	resource = provider.getConnection().getResource(resourceName);
	if (resource != null)
	{
		return resource;
	}
	resource = provider.getConnection().getResourceWithPostfix(provider.name, referenceCharName);
	if (resource != null)
	{
		return resource;
	}
	resource = provider.getConnection().getResourceWithPostfix(provider.name, new java.lang.StringBuilder("_").append(referenceCharName).append("_hierarchy").ToString());
	if (resource != null)
	{
		return resource;
	}
	return null;
	}
}
}
