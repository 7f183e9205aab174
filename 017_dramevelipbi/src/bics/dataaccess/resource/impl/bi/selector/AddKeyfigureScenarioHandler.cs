/*
 * Reassigns identifiers to newly added key figure members by matching them against identifiers
 * captured earlier. The two capture methods record each candidate's provider member identifier,
 * mapped to its identifier, in one of two maps. updateAddedKeyfigures then walks a structure's
 * added members, finds a captured key whose text contains the member's alternative name, and
 * writes the matching identifier back. The captures must happen before the update, and each
 * captured entry is used up by the first member that matches it.
 */
#pragma warning disable 109

#pragma warning restore 109
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector
{
	public class AddKeyfigureScenarioHandler : java.lang.Object
	{
		/// <summary>
		/// Holds the structure 1 captures, keyed by provider member identifier with the captured
		/// identifier as value; it is searched before structure 2.
		/// </summary>
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]		[global::IKVM.Attributes.SignatureAttribute("Ljava/util/Map<Ljava/lang/String;Ljava/lang/String;>;")]		private java.util.Map technameToBwKeyStructure1;
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]		[global::IKVM.Attributes.SignatureAttribute("Ljava/util/Map<Ljava/lang/String;Ljava/lang/String;>;")]		private java.util.Map technameToBwKeyStructure2;
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 178, 120, 50, 168 })]
		[global::IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/base/application/base/IModifiableList<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/IProviderQvStructureMember;>;)V")]
		public virtual void captureAddedKeyfigureStructure1(dramevel.ip.bi.@base.application.@base.IModifiableList addedKeyfigures)
		{
			// Every element must be a ProviderQvStructureMemberCandidate, because updateList casts
			// it; any other implementation throws InvalidCastException.
			java.util.Iterator it = ((java.util.List)addedKeyfigures).iterator();
			while (it.hasNext())
			{
				dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvStructureMember member = (dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvStructureMember)it.next();
				updateList((ProviderQvStructureMemberCandidate)member, technameToBwKeyStructure1);
			}
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/selector/ProviderQvStructureMemberCandidate;Ljava/util/Map<Ljava/lang/String;Ljava/lang/String;>;)V")]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 184, 115 })]
		private void updateList(ProviderQvStructureMemberCandidate member, java.util.Map technameToBwKeyStructure)
		{
			// A second candidate with the same provider member identifier overwrites the earlier
			// value.
			technameToBwKeyStructure.put((object)member.getProviderMemberIdentifier(), (object)member.getIdentifier());
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 30, 127, 1, 130, 113, 98, 105, 102, 113, 137, 99, 102, 115, 110, 107, 115, 142 })]
		private string findKeyInStructures(string alternativeName)
		{
			// With nothing captured there is nothing to match, so both searches are skipped.
			if (technameToBwKeyStructure1.isEmpty() && technameToBwKeyStructure2.isEmpty())
			{
				return null;
			}
			java.util.Iterator iterator = technameToBwKeyStructure1.keySet().iterator();
			string keyInToMap2 = null;
			// Structure 2 is searched only when structure 1 has no match, so structure 1 wins when
			// both hold a suitable key.
			string keyInToMap1 = findKeys(iterator, alternativeName);
			if (keyInToMap1 == null)
			{
				java.util.Iterator iterator2 = technameToBwKeyStructure2.keySet().iterator();
				keyInToMap2 = findKeys(iterator2, alternativeName);
			}
			string keyToInsert = null;
			if (keyInToMap1 != null)
			{
				keyToInsert = (string)technameToBwKeyStructure1.@get((object)keyInToMap1);
				// Removing the entry means the same captured identifier is never handed to a
				// second added member. Example: structure 1 holds {"ZREV_A" -> "K1"}; the
				// alternative name "REV" returns "K1" and leaves structure 1 empty.
				technameToBwKeyStructure1.@remove((object)keyInToMap1);
			}
			else if (keyInToMap2 != null)
			{
				keyToInsert = (string)technameToBwKeyStructure2.@get((object)keyInToMap2);
				technameToBwKeyStructure2.@remove((object)keyInToMap2);
			}
			return keyToInsert;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 58, 101, 108, 124, 226, 61, 232, 70 })]
		[global::IKVM.Attributes.SignatureAttribute("(Ljava/util/Iterator<Ljava/lang/String;>;Ljava/lang/String;)Ljava/lang/String;")]
		private string findKeys(java.util.Iterator it, string alternativeName)
		{
			// This is a substring match on the key, not equality. The maps are HashMaps, so when
			// several keys contain the name, which one is returned depends on their unspecified
			// iteration order.
			while (it.hasNext())
			{
				string keyInMap = (string)it.next();
				java.lang.CharSequence sequence;
				sequence.__ref = alternativeName;
                if(java.lang.String.instancehelper_contains(keyInMap, sequence))
				{
					return keyInMap;
				}
			}
			return null;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 168, 104, 107, 107 })]
		public AddKeyfigureScenarioHandler()
		{
			AddKeyfigureScenarioHandler _this = this;
			technameToBwKeyStructure1 = new java.util.HashMap();
			technameToBwKeyStructure2 = new java.util.HashMap();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 0, 120, 50, 168 })]
		[global::IKVM.Attributes.SignatureAttribute("(Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/optional/IProviderQvStructureMemberCandidate;>;)V")]
		public virtual void captureAddedKeyfigureStructure2(java.util.List addedKeyfigures)
		{
			// Works like the structure 1 capture but fills structure 2; these list elements must
			// also be ProviderQvStructureMemberCandidate instances.
			java.util.Iterator it = addedKeyfigures.iterator();
			while (it.hasNext())
			{
				dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvStructureMemberCandidate member = (dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvStructureMemberCandidate)it.next();
				updateList((ProviderQvStructureMemberCandidate)member, technameToBwKeyStructure2);
			}
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 10, 107, 129, 103, 120, 103, 105, 103, 237, 60, 232, 72 })]
		public virtual void updateAddedKeyfigures(ProviderStructure structure)
		{
			// A structure without added members leaves nothing to update.
			if (structure.addedMembers == null)
			{
				return;
			}
			dramevel.ip.bi.@base.application.@base.IModifiableList addedMembers = structure.addedMembers;
			java.util.Iterator it = ((java.util.List)addedMembers).iterator();
			while (it.hasNext())
			{
				dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvStructureMember member = (dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvStructureMember)it.next();
				string alternativeName = member.getAlternativeName();
				// Members without a match keep their current identifier. A match casts the member
				// to ProviderQvStructureMemberCandidate before setting the identifier.
				string keyToInsert = findKeyInStructures(alternativeName);
				if (keyToInsert != null)
				{
					((ProviderQvStructureMemberCandidate)member).setIdentifier(keyToInsert);
				}
			}
		}
	}
}
