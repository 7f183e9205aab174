/*
 * Sorts the fields of a relational query into characteristics and key figures when a role provider
 * is built, then serves those two lists. The constructor reads the group-by and aggregation field
 * sets from the provider support and walks the query's fields in order. It wraps each field in a
 * DefaultCharacteristic, a DefaultKeyfigure or both. The wrappers only hold their field, and every
 * characteristic shares one static presentation list. Nothing changes after construction, and
 * supportsRoles reports false.
 */
using System;
using System.Runtime.CompilerServices;
using java;
using java.lang;
using java.util;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.relational.optional;
using dramevel.ip.bi.bics.dataaccess.provider.relational.optional.rolesupport;
using dramevel.ip.bi.@base.application.@base;
using IKVM.Attributes;
using ikvm.runtime;

namespace dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview
{
	
	[ImplementsAttribute(new[] { "dramevel.ip.bi.bics.dataaccess.provider.relational.optional.rolesupport.IRoleSupport" })]
	[ModifiersAttribute(Modifiers.Super)]
	
	internal sealed class RelDefaultRoleProvider : global::java.lang.Object, IRoleSupport
	{
		[ImplementsAttribute(new[] { "dramevel.ip.bi.bics.dataaccess.provider.relational.optional.rolesupport.IKeyfigure" })]
		[InnerClass(null, Modifiers.Static)]
		[SourceFile("RelDefaultRoleProvider.java")]
		
		internal sealed class DefaultKeyfigure : global::java.lang.Object, IKeyfigure
		{
			[ModifiersAttribute(Modifiers.Private | Modifiers.Final)]
			private IField field = null;
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[]
			{
				45, 104, 103
			})]
			internal DefaultKeyfigure(IField @field)
			{

				this.field = @field;
			}

			public IField getValueField()
			{
				return this.field;
			}
		}

		[ImplementsAttribute(new[] { "dramevel.ip.bi.bics.dataaccess.provider.relational.optional.rolesupport.ICharacteristic" })]
		[SourceFile("RelDefaultRoleProvider.java")]
		[InnerClass(null, Modifiers.Static)]
		
		internal sealed class DefaultCharacteristic : global::java.lang.Object, ICharacteristic, IAttribute
		{
			[ModifiersAttribute(Modifiers.Private | Modifiers.Final)]
			private IField field = null;

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[]
			{
				65, 104, 103
			})]

			internal DefaultCharacteristic(IField @field)
			{
				
				this.field = @field;
			}

			public IField getKeyField()
			{
				return this.field;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(132)]
			
			public List getPresentations()
			{
				return RelDefaultRoleProvider.presentations;
			}

			
			// Every presentation maps to the same key field, so KEY and DISPLAY_KEY resolve
			// identically.
			public IField getPresentationField(Presentation presentation)
			{
				return this.field;
			}

			
			public bool hasAttributes()
			{
				return false;
			}

			
			public List getAttributes()
			{
				return null;
			}
		}

		[ModifiersAttribute(Modifiers.Private | Modifiers.Final)]
		private List characteristics = null;

		[ModifiersAttribute(Modifiers.Private | Modifiers.Final)]
		private List keyfigures = null;

		// One fixed-size list from Arrays.asList; every DefaultCharacteristic returns this same
		// instance rather than a copy.
		internal static List presentations = Arrays.asList(new object[]
		{
			Presentation.KEY,
			Presentation.DISPLAY_KEY
		});

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159, 171, 104, 107, 235, 69, 103, 102,
			103, 103, 101, 102, 198, 178, 101, 99,
			110, 109, 115, 131, 109, 115, 131, 135,
			127, 3, 115, 101, 113, 115, 115, 101,
			243, 44, 236, 89
		})]
		
		internal RelDefaultRoleProvider(IRelationalProviderSupport relationalProviderSupport)
		{

			this.characteristics = new ArrayList();
			this.keyfigures = new ArrayList();
			IGroupBySupport iGroupBySupport = relationalProviderSupport.getGroupBySupport();
			Set set;
			Set collection;
			// Without group-by support both sets are empty, so every field falls through to the
			// value-type rules below.
			if (iGroupBySupport != null)
			{
				set = iGroupBySupport.getGroupByFields();
				collection = iGroupBySupport.getAggregationFields();
			}
			else
			{
				set = Collections.EMPTY_SET;
				collection = Collections.EMPTY_SET;
			}
			Iterator iterator = relationalProviderSupport.getRelationalQuery().getFields().iterator();
			while (iterator.hasNext())
			{
				// This flag is set to 0 once either set claims the field. A field in both sets
				// becomes both a characteristic and a key figure.
				int unassigned = 1;
				IField iField = (IField)iterator.next();
				if (set.contains(iField))
				{
					this.characteristics.add(new RelDefaultRoleProvider.DefaultCharacteristic(iField));
					unassigned = 0;
				}
				if (collection.contains(iField))
				{
					this.keyfigures.add(new RelDefaultRoleProvider.DefaultKeyfigure(iField));
					unassigned = 0;
				}
				if (unassigned != 0)
				{
					// Fields that neither set claims are classified by value type. DOUBLE or
					// PERCENT become key figures only, any other type whose isNumber is true
					// becomes both, and everything else becomes a characteristic. Example: with no
					// group-by support and query fields [text, PERCENT, other numeric],
					// characteristics get text and other numeric, and key figures get PERCENT and
					// other numeric, each in query order.
					if (iField.getValueType() == global::dramevel.ip.bi.@base.application.@base.ValueType.DOUBLE || iField.getValueType() == global::dramevel.ip.bi.@base.application.@base.ValueType.PERCENT)
					{
						this.keyfigures.add(new RelDefaultRoleProvider.DefaultKeyfigure(iField));
					}
					else if (iField.getValueType().isNumber())
					{
						this.keyfigures.add(new RelDefaultRoleProvider.DefaultKeyfigure(iField));
						this.characteristics.add(new RelDefaultRoleProvider.DefaultCharacteristic(iField));
					}
					else
					{
						this.characteristics.add(new RelDefaultRoleProvider.DefaultCharacteristic(iField));
					}
				}
			}
		}

		
		// Returns the list built by the constructor itself, not a copy.
		public List getCharacteristics()
		{
			return this.characteristics;
		}

		
		public List getKeyfigures()
		{
			return this.keyfigures;
		}

		
		public bool supportsRoles()
		{
			return false;
		}
	}
}
