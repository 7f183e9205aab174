/*
 * Holds one mapping between the primary blending source of a blend specification and a secondary
 * query view, together with a mapping type and a list of characteristic mappings.
 * createCharacteristicMapping builds a pair only after checking that the primary characteristic
 * belongs to the primary source, that the secondary one belongs to the secondary view, and that
 * the two come from different query views. isValid accepts the mapping only when the secondary
 * view differs from the primary source and at least one characteristic mapping exists. The list is
 * created with this mapping as its owner.
 */
using System;
using ikvm.runtime;
using java;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.impl
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.IQvMapping" })]
	[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Super)]
	internal sealed class QvMapping : global::java.lang.Object, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.IQvMapping
	{
		// Supplies the primary blending source that createCharacteristicMapping and isValid
		// compare against.
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.impl.QvBlendSpecification specification;
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView secondaryQueryView;
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.QvMappingType type;
		// Characteristic pairs of this mapping, created in the constructor with this object as
		// owner. getCharacteristicMappings returns this same list, so callers change it in place.
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.impl.QvCharacteristicMappingList characteristicMappings;
		
		
		// Throws IllegalArgumentException when a characteristic is not among the extended
		// characteristics of its side, or when both belong to the same query view. The new pair is
		// only returned and is not added to characteristicMappings here.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 185, 127, 18, 139, 113, 139 })]
		public global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.impl.QvCharacteristicMapping createCharacteristicMapping(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic primaryCharacteristic, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic secondaryCharacteristic)
		{
			if (!specification.getPrimaryBlendingSource().getCharacteristicsExt().contains(primaryCharacteristic) || !secondaryQueryView.getCharacteristicsExt().contains(secondaryCharacteristic))
			{
				throw global::java.lang.Throwable.__unmap(new global::java.lang.IllegalArgumentException());
			}
			if ((object) primaryCharacteristic.getQueryView() == (object) secondaryCharacteristic.getQueryView())
			{
				throw global::java.lang.Throwable.__unmap(new global::java.lang.IllegalArgumentException());
			}
			return new global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.impl.QvCharacteristicMapping(primaryCharacteristic, secondaryCharacteristic);
		}
		
		// The mapping starts with an empty characteristic list, so isValid returns false until at
		// least one pair is added.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 162, 104, 103, 103, 103, 108 })]
		internal QvMapping(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.impl.QvBlendSpecification specification, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView secondaryQueryView, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.QvMappingType type)
		{
			this.specification = specification;
			this.secondaryQueryView = secondaryQueryView;
			this.type = type;
			characteristicMappings = new global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.impl.QvCharacteristicMappingList(this);
		}
		
		internal global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.impl.QvBlendSpecification getSpecification()
		{
			return specification;
		}
		
		public global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView getSecondaryQueryView()
		{
			return secondaryQueryView;
		}
		
		public global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.QvMappingType getType()
		{
			return type;
		}
		
		[global::IKVM.Attributes.SignatureAttribute("()Lcom/sap/ip/bi/base/application/base/IModifiableList<Lcom/sap/ip/bi/bics/dataaccess/cons" +
			"umer/queryview/blending/IQvCharacteristicMapping;>;")]
		public global::dramevel.ip.bi.@base.application.@base.IModifiableList getCharacteristicMappings()
		{
			return characteristicMappings;
		}
		
		// Example: a secondary view that is the primary source gives false even with mappings
		// present; otherwise an empty list gives false and one or more entries give true.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 8, 118, 130 })]
		internal bool isValid()
		{
			int i;
			if ((object) secondaryQueryView == (object) specification.getPrimaryBlendingSource())
			{
				return false;
			}
			if (((global::dramevel.ip.bi.@base.application.@base.impl.ModifiableList) characteristicMappings).isEmpty())
			{
				i = 0;
			}
			else
			{
				i = 1;
			}

			return i != 0;
		}
		
		// Interface entry point that returns the same mapping as the typed
		// createCharacteristicMapping, with the same checks.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge)]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort) 1)]
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.IQvCharacteristicMapping global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.IQvMapping.createCharacteristicMapping(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic primaryCharacteristic, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic secondaryCharacteristic)
		{
			return createCharacteristicMapping(primaryCharacteristic, secondaryCharacteristic);
		}
	}
}
