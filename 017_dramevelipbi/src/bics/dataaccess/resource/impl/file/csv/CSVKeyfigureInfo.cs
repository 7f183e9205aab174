/*
 * Builds the list of file provider key figures for a CSV source from rule rows and the
 * position-to-field map in CSVFieldInfo. The constructor makes two passes over the rules. The
 * first pass creates one key figure per VALUE rule, and the second attaches every other rule's
 * field to the already created key figure of the same name. getKeyfigures exposes the list, and
 * ToString prints one key figure per line.
 */
#pragma warning disable 109

#pragma warning restore 109
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.@file.csv
{
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Super)]
	internal sealed class CSVKeyfigureInfo : java.lang.Object
	{
		/// <summary>
		/// Filled only in the constructor, in the order the VALUE rules appear.
		/// </summary>
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]		[global::IKVM.Attributes.SignatureAttribute("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/file/utilities/FileProviderKeyfigure;>;")]		private java.util.List keyfigures;
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 28, 125, 113, 2, 232, 69 })]
		private dramevel.ip.bi.bics.dataaccess.resource.impl.@file.utilities.FileProviderKeyfigure getKeyFigure(string name)
		{
			java.util.Iterator it = keyfigures.iterator();
			while (it.hasNext())
			{
				dramevel.ip.bi.bics.dataaccess.resource.impl.@file.utilities.FileProviderKeyfigure fg = (dramevel.ip.bi.bics.dataaccess.resource.impl.@file.utilities.FileProviderKeyfigure)it.next();
                // Returns the first key figure with exactly that name. When two VALUE rules share
                // a name, later non-VALUE fields attach to the first one.
                if(java.lang.String.instancehelper_equals(fg.getName(), (object)name))
				{
					return fg;
				}
			}
			return null;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 159, 200, 235, 70, 135, 133, 140, 139, 184, 146, 109, 109, 112, 106, 103, 135, 137, 238, 44, 235, 91, 135, 133, 140, 139, 184, 114, 107, 135, 237, 51, 232, 81 })]
		[global::IKVM.Attributes.SignatureAttribute("(Ljava/util/List<[Ljava/lang/String;>;Ljava/util/List<Ljava/lang/String;>;Lcom/sap/ip/bi/bics/dataaccess/resource/impl/file/csv/CSVFieldInfo;)V")]
		internal CSVKeyfigureInfo(java.util.List rules, java.util.List defitions, CSVFieldInfo infos)
		{
			CSVKeyfigureInfo _this = this;
			keyfigures = new java.util.ArrayList();
			java.util.Iterator it = rules.iterator();
			while (it.hasNext())
			{
				string[] rule = (string[])it.next();
				// Rule positions are 1-based while the field map is 0-based, so a rule[3] of "3"
				// looks up position 2. A non-numeric rule[3] makes parseInt throw
				// NumberFormatException, even for non-VALUE rules. Each rule needs at least six
				// entries, because rule[5] is read.
				int fieldPosition = java.lang.Integer.parseInt(rule[3]) - 1;
				dramevel.ip.bi.bics.dataaccess.provider.relational.IField field = (dramevel.ip.bi.bics.dataaccess.provider.relational.IField)infos.getPositionFieldMap().@get((object)java.lang.Integer.valueOf(fieldPosition));
                if(java.lang.String.instancehelper_equals(rule[5], (object)"VALUE"))
				{
					dramevel.ip.bi.bics.dataaccess.resource.impl.@file.utilities.FileProviderKeyfigure fileProviderKeyFigure = new dramevel.ip.bi.bics.dataaccess.resource.impl.@file.utilities.FileProviderKeyfigure(rule[1], rule[2]);
					fileProviderKeyFigure.addField(rule[5], field);
					// The aggregation column is optional. When it is absent or null no mode is
					// set, and an unrecognized name falls back to SUM.
					if (rule.Length > 7 && rule[7] != null)
					{
						dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode aggregationMode = dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode.get(rule[7]);
						if (aggregationMode == null)
						{
							aggregationMode = dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode.SUM;
						}
						fileProviderKeyFigure.setAggregationMode(aggregationMode);
					}
					keyfigures.add((object)fileProviderKeyFigure);
				}
			}
			// A separate second pass lets a non-VALUE rule appear in the input before the VALUE
			// rule it belongs to.
			it = rules.iterator();
			while (it.hasNext())
			{
				string[] rule = (string[])it.next();
				int fieldPosition = java.lang.Integer.parseInt(rule[3]) - 1;
				dramevel.ip.bi.bics.dataaccess.provider.relational.IField field = (dramevel.ip.bi.bics.dataaccess.provider.relational.IField)infos.getPositionFieldMap().@get((object)java.lang.Integer.valueOf(fieldPosition));
                if(!java.lang.String.instancehelper_equals(rule[5], (object)"VALUE"))
				{
					dramevel.ip.bi.bics.dataaccess.resource.impl.@file.utilities.FileProviderKeyfigure fg = getKeyFigure(rule[1]);
					// Fields whose rule names no existing VALUE key figure are dropped without
					// error.
					if (fg != null)
					{
						// rule[5] is the role under which the field is added; it is the same slot
						// that holds VALUE for the key figure's main field.
						fg.addField(rule[5], field);
					}
				}
			}
		}
		
		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/file/utilities/FileProviderKeyfigure;>;")]
		internal java.util.List getKeyfigures()
		{
			// Returns the list itself, so changes made by callers show up here.
			return keyfigures;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.NameSig("toString", "()Ljava.lang.String;")]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 42, 144, 103, 114, 109, 236, 61, 242, 70 })]
		public override string ToString()
		{
			dramevel.ip.bi.util.builder.bi.BiStringBuilder bsb = dramevel.ip.bi.util.builder.bi.BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(CSVKeyfigureInfo).TypeHandle));
			for (int i = 0; i < keyfigures.size(); i++)
			{
				dramevel.ip.bi.bics.dataaccess.resource.impl.@file.utilities.FileProviderKeyfigure fg = (dramevel.ip.bi.bics.dataaccess.resource.impl.@file.utilities.FileProviderKeyfigure)keyfigures.get(i);
				// Each key figure's own string is followed by a newline, so a non-empty result
				// ends with a newline.
				bsb.append(fg.ToString());
				bsb.append("\n");
			}
			return bsb.resolveAndRelease();
		}
	}
}
