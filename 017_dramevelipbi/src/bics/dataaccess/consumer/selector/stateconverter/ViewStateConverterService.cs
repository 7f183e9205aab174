/*
 * Rewrites a view-state XML document according to the name mappings held in a mapping object.
 * convertXml parses the source XML into an IDomModifier, which acts as a cursor over the tree, and
 * deletes a leading SERVICE_DESCRIPTION node. It then applies display-attribute, characteristic
 * and structure-member renames in that order and returns the serialized tree. All helpers share
 * that one cursor: goToChildNode moves it down and rollBack moves it up. Each mapping step ends
 * with restart, so the next step does not begin from wherever the last one stopped.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.selector.stateconverter
{
	using System;
	using System.Runtime.CompilerServices;
	using IKVM.Attributes;
	using global::dramevel.ip.bi.@base.application.service.@base;
	using global::dramevel.ip.bi.@base.service.xml;

	[global::IKVM.Attributes.Signature("Lcom/sap/ip/bi/base/application/service/base/BaseService<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/stateconverter/IViewStateConverterService;>;Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/stateconverter/IViewStateConverterService;")]
	[global::IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.selector.stateconverter.IViewStateConverterService" })]
	public class ViewStateConverterService
		: global::dramevel.ip.bi.@base.application.service.@base.BaseService
		, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.stateconverter.IViewStateConverterService
		, global::dramevel.ip.bi.@base.application.service.ISystemService
		, global::dramevel.ip.bi.@base.application.service.IServiceBase
		, global::dramevel.ip.bi.@base.application.service.IService
		, global::dramevel.ip.bi.@base.service.session.ISessionBoundObject
	{
		// Only the first child under the cursor is checked, so a SERVICE_DESCRIPTION node
		// elsewhere stays. The cursor is not back at its starting point afterwards, which is why
		// convertXml calls restart next.
		[LineNumberTable(new byte[] { 3, 102, 117, 135 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void removeServiceDescriptionNode(global::dramevel.ip.bi.@base.service.xml.IDomModifier domModifier)
		{
			domModifier.firstChild();
			if (java.lang.String.instancehelper_equals("SERVICE_DESCRIPTION", (object)domModifier.getName()))
			{
				domModifier.remove();
			}
		}

		[LineNumberTable(new byte[] { 26, 108, 103, 120, 109, 109, 102, 142, 115, 137, 
	124, 110, 125, 151, 110, 125, 151, 140, 110, 142, 121, 112, 127, 2, 178, 236, 
	44, 236, 55, 235, 96, 102 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void mapDisplayAttributes(global::dramevel.ip.bi.@base.service.xml.IDomModifier domModifier, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.stateconverter.IViewStateConverterMappingObject mappingObject)
		{
			// The cast needs the concrete ViewStateConverterMappingObject, and any other
			// IViewStateConverterMappingObject fails here. The map goes from characteristic name
			// to a map from an attribute name found in the XML to the name written in its place.
			global::java.util.Map attributeMapping = ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.stateconverter.ViewStateConverterMappingObject)mappingObject).getAttributeMapping();
			global::java.util.Set characteristicEntries = attributeMapping.entrySet();
			global::java.util.Iterator characteristicIterator = characteristicEntries.iterator();
			for (;;)
			{
				if (!characteristicIterator.hasNext())
				{
					break;
				}
				global::java.util.MapEntry characteristicEntry = (global::java.util.MapEntry)characteristicIterator.next();
				string characteristicName = (string)characteristicEntry.getKey();
				global::java.util.Map attributeMap = (global::java.util.Map)characteristicEntry.getValue();
				// Each characteristic is located from a reset cursor, because the previous
				// iteration left the cursor inside another CHARACTERISTIC.
				domModifier.restart();
				goToChildNode(domModifier, "CHARACTERISTICS", null, null);
				goToChildNode(domModifier, "CHARACTERISTIC", "name", characteristicName);
				global::java.util.Set attributeEntries = attributeMap.entrySet();
				global::java.util.Iterator attributeIterator = attributeEntries.iterator();
				for (;;)
				{
					if (!attributeIterator.hasNext())
					{
						break;
					}
					global::java.util.MapEntry attributeEntry = (global::java.util.MapEntry)attributeIterator.next();
					// Worked example for an entry A -> B. Under the characteristic,
					// ATTRIBUTES/ATTRIBUTE with name="A" gets name="B", and its
					// MEMBER_ACCESS/SORTING with attribute="A" gets attribute="B". Finally
					// CHARACTERISTIC/MEMBER_ACCESS/ATTRIBUTES/ATTRIBUTE whose text is A gets text
					// B.
					goToChildNode(domModifier, "ATTRIBUTES", null, null);
					goToChildNode(domModifier, "ATTRIBUTE", "name", (string)attributeEntry.getKey());
					domModifier.addNodeAttribute("name", (string)attributeEntry.getValue());
					goToChildNode(domModifier, "MEMBER_ACCESS", null, null);
					goToChildNode(domModifier, "SORTING", "attribute", (string)attributeEntry.getKey());
					domModifier.addNodeAttribute("attribute", (string)attributeEntry.getValue());
					// Climbs back to the CHARACTERISTIC node because the second path starts from
					// the characteristic, not from the attribute reached above.
					rollBack(domModifier, "CHARACTERISTIC");
					goToChildNode(domModifier, "MEMBER_ACCESS", null, null);
					goToChildNode(domModifier, "ATTRIBUTES", null, null);
					goToChildNode(domModifier, "ATTRIBUTE", null, (string)attributeEntry.getKey());
					global::System.Object textContent = domModifier.getCurrentNode().getTextContent();
					// goToChildNode gives no signal when nothing matches, so the text is compared
					// again before overwriting; otherwise whichever node the cursor stopped on
					// could be changed.
					if ((textContent != null) && (global::java.lang.String.instancehelper_equals((string)attributeEntry.getKey(), textContent))) {
						domModifier.setNodeValue((string)attributeEntry.getValue());
					}
					// Returning to CHARACTERISTIC is required because the next iteration navigates
					// relative to it.
					rollBack(domModifier, "CHARACTERISTIC");
				}
			}
			domModifier.restart();
		}

		[LineNumberTable(new byte[] { 10, 103, 107, 146, 102 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void mapCharacteristics(global::dramevel.ip.bi.@base.service.xml.IDomModifier domModifier, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.stateconverter.IViewStateConverterMappingObject mappingObject)
		{
			global::java.util.Map localMap = mappingObject.getCharacteristicMapping();
			// An empty mapping skips the walk, but the cursor is still reset for the next step.
			if (!localMap.isEmpty()) {
				traverseTreeAndReplaceAttributeValues(domModifier, "CHARACTERISTIC", "name", localMap);
			}
			domModifier.restart();
		}

		[LineNumberTable(new byte[] { 18, 103, 107, 146, 102 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void mapStructureMembers(global::dramevel.ip.bi.@base.service.xml.IDomModifier domModifier, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.stateconverter.IViewStateConverterMappingObject mappingObject)
		{
			global::java.util.Map localMap = mappingObject.getStructureMemberMapping();
			if (!localMap.isEmpty()) {
				traverseTreeAndReplaceAttributeValues(domModifier, "MEMBER", "name", localMap);
			}
			domModifier.restart();
		}

		// Walks the current node, its descendants and its following siblings depth-first by
		// recursion. On each node named nodeName, a present attribute has its value replaced when
		// the mapping contains it; without the attribute, the node's text is looked up instead.
		// Unmapped values stay as they are. Example with mapping X -> Y: a CHARACTERISTIC with
		// name="X" gets name="Y", and a MEMBER with no name attribute and text X gets text Y.
		[LineNumberTable(new byte[] { 74, 145, 108, 104, 109, 110, 136, 101, 103, 109, 110, 199, 107, 134, 107, 104, 135, 118 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Lcom/sap/ip/bi/base/service/xml/IDomModifier;Ljava/lang/String;Ljava/lang/String;Ljava/util/Map<Ljava/lang/String;Ljava/lang/String;>;)V")]
		private void traverseTreeAndReplaceAttributeValues(global::dramevel.ip.bi.@base.service.xml.IDomModifier domModifier, string nodeName, string attributeName, global::java.util.Map mapping)
		{
			for (;;)
			{
				if (java.lang.String.instancehelper_equals(nodeName, (object)domModifier.getName()))
				{
					if (domModifier.hasAttribute(attributeName))
					{
						string oldValue = domModifier.getAttributeString(attributeName);
						if (mapping.containsKey(oldValue))
						{
							string newValue = (string)mapping.get(oldValue);
							domModifier.addNodeAttribute(attributeName, newValue);
						}
					}
					else
					{
						string oldText = domModifier.getString();
						if (mapping.containsKey(oldText))
						{
							string newText = (string)mapping.get(oldText);
							domModifier.setNodeValue(newText);
						}
					}
				}
				// Children are handled by stepping to the first one and recursing for each
				// sibling; rollBack then brings the cursor back up so the walk continues at this
				// level.
				if (domModifier.hasChildren())
				{
					domModifier.firstChild();
					do
					{
						traverseTreeAndReplaceAttributeValues(domModifier, nodeName, attributeName, mapping);
					} while (domModifier.next());
					rollBack(domModifier);
				}
				// The loop ends when this level has no further elements or the cursor cannot
				// advance.
				if (!domModifier.hasMoreElements()) {
					break;
				}
				if (!domModifier.next()) {
					break;
				}
			}
		}

		// Moves the cursor to the first child named nodeName that matches the other arguments.
		// With attributeName null, any such child matches when attributeValue is null, otherwise
		// one whose text equals attributeValue; with attributeName set, one whose attributeName
		// attribute equals attributeValue. When nothing matches, the cursor stays on the last
		// child checked, or stays put if there are no children, and the caller is not told.
		[LineNumberTable(new byte[] { 110, 107, 134, 113, 102, 103, 114, 161, 161, 127, 0, 161, 136 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void goToChildNode(global::dramevel.ip.bi.@base.service.xml.IDomModifier domModifier, string nodeName, string attributeName, string attributeValue)
		{
			if (domModifier.hasChildren())
			{
				domModifier.firstChild();
				for (;;)
				{
					if (java.lang.String.instancehelper_equals(nodeName, (object)domModifier.getName()))
					{
						if (attributeName == null)
						{
							if ((attributeValue == null) ||
								(java.lang.String.instancehelper_equals(attributeValue, (object)domModifier.getString()))) {
								return;
							}
						}
						if ((domModifier.hasAttribute(attributeName)) &&
							(java.lang.String.instancehelper_equals(domModifier.getAttributeString(attributeName), (object)attributeValue))) {
							return;
						}
					}
					if (!domModifier.next()) {
						break;
					}
				}
			}
		}

		// Steps up one level at a time until the current node's name equals nodeName; if the
		// current node already has that name, the cursor does not move.
		[LineNumberTable(new byte[] { 160, 69, 101, 39, 179 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void rollBack(global::dramevel.ip.bi.@base.service.xml.IDomModifier domModifier, string nodeName)
		{
			while (!java.lang.String.instancehelper_equals(domModifier.getCurrentNode().getNodeName(), (object)nodeName)) {
				rollBack(domModifier);
			}
		}

		// This is the single upward step that the other helpers rely on after descending with
		// firstChild.
		[LineNumberTable(new byte[] { 160, 75, 102, 103 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void rollBack(global::dramevel.ip.bi.@base.service.xml.IDomModifier domModifier)
		{
			domModifier.childrenCompleted();
			domModifier.childrenCompleted(false);
		}

		[LineNumberTable(18)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ViewStateConverterService() {}
		
		public override bool isApplicable()
			{
				return true;
			}
			
		public override void initialization()
		{
		}
		
		public override bool isShareable()
			{
				return false;
			}
			
	[LineNumberTable(37)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IViewStateConverterMappingObject createMappingObject()
		{
			return new ViewStateConverterMappingObject();
		}

		[LineNumberTable(new byte[] { 159, 184, 103, 110, 103, 102, 104, 104, 104 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string convertXml(IViewStateConverterMappingObject mappingObject)
		{
			string sourceXml = mappingObject.getSourceXML();
			// One modifier holds the whole parsed tree; every step below edits it in place, and it
			// is serialized at the end.
			IDomModifier domModifier = DomReaderWriterFactory.createDomModifier(sourceXml, true, true, "BICS_VIEW");
			removeServiceDescriptionNode(domModifier);
			// Resets the cursor, which removeServiceDescriptionNode leaves away from its starting
			// point.
			domModifier.restart();
			// mapDisplayAttributes finds characteristics by their name attribute, so running it
			// before mapCharacteristics means it matches the names as they appear in the source
			// XML.
			mapDisplayAttributes(domModifier, mappingObject);
			mapCharacteristics(domModifier, mappingObject);
			mapStructureMembers(domModifier, mappingObject);
			string result = ((java.lang.Object)domModifier).ToString();
			return result;
		}
        // Explicit IService implementation that forwards to another member to obtain the
        // application.
        [HideFromJava]
        global::dramevel.ip.bi.@base.application.IApplication global::dramevel.ip.bi.@base.application.service.IService.getApplication()
        {
            return __n1756ead56718482edca34106();
        }
    }
}
