/*
 * Answers questions about external variable dependencies held in an RFC table. In that table each
 * row names a variable in VAR_NAME and lists what it depends on in a nested DEPENDENT_ON table
 * keyed by NAME. Every public lookup goes through getExternalDependencyInternal, which rewinds the
 * table and scans it, so the table's row cursor is shared state that each call moves.
 * getExternalDependingVariableList combines that outer lookup with a search of the nested table
 * and turns the match into a design-time variable bound to the stored query.
 */
using System.Runtime.CompilerServices;
using java.lang;
using java.util;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.bics.dataaccess.provider.designtime.variable;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.variable;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime
{
	public class ProviderDtVariableExternalDependency : Object
	{
		/// <summary>
		/// The query passed to every variable created here. refCharacteristicIsPresent also
		/// searches its characteristics.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private ProviderDtQuery providerDtQuery;

		/// <summary>
		/// The table of dependency rows. It may be null, and then every lookup finds nothing.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IRfcTable externalDependency;

		[LineNumberTable(new byte[] {
			159, 160, 104, 103, 103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ProviderDtVariableExternalDependency(ProviderDtQuery providerDtQuery, IRfcTable externalDependency)
		{
			this.providerDtQuery = providerDtQuery;
			this.externalDependency = externalDependency;
		}

		/// <summary>
		/// Returns null when variableName has no dependency rows, or when none of its nested rows
		/// names dependingOnVariableName.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {
			21, 108, 104, 108, 105, 112,
			143
		})]
		public virtual IProviderDtVariable getExternalDependingVariableList(string variableName,
			string dependingOnVariableName)
		{
			if (this.hasExternalDependency(variableName))
			{
				IRfcTableRow externalDependencyInternal = this.getExternalDependencyInternal(variableName);
				IRfcTable table = externalDependencyInternal.getTable("DEPENDENT_ON");
				// The match is case-insensitive, and a missing match yields null.
				IRfcTableRow dependentOnTableRow = this.getDependentOnTableRow(table, dependingOnVariableName);
				if (dependentOnTableRow == null)
				{
					return null;
				}
				// Marks the matched nested row with VPARSEL "T" before the variable is built from
				// it. The change stays in the table row, so later reads of that row see it.
				dependentOnTableRow.set("VPARSEL", "T");
				return ProviderDtVariable.createVariable(this.providerDtQuery, dependentOnTableRow);
			}
			return null;
		}

		/// <summary>
		/// Returns the raw dependency row for variableName, or null, using the same scan as the
		/// other lookups.
		/// </summary>
		[LineNumberTable(29)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IRfcTableRow getExternalDependency(string variableName)
		{
			return this.getExternalDependencyInternal(variableName);
		}

		/// <summary>
		/// True only when a row for variableName exists and its DEPENDENT_ON table has at least one
		/// row. A row with an empty nested table counts as having no dependency.
		/// </summary>
		[LineNumberTable(new byte[] {
			159, 180, 104
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool hasExternalDependency(string variableName)
		{
			IRfcTableRow externalDependencyInternal = this.getExternalDependencyInternal(variableName);
			if (externalDependencyInternal != null && externalDependencyInternal.getTable("DEPENDENT_ON").size() > 0)
			{
				return true;
			}
			return false;
		}

		[LineNumberTable(new byte[] {
			159, 190, 107, 130, 139, 112,
			108, 108, 113, 162, 109
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private IRfcTableRow getExternalDependencyInternal(string variableName)
		{
			if (this.externalDependency == null)
			{
				return null;
			}
			// Rewinds before each scan, so the result does not depend on where an earlier lookup
			// left the cursor.
			this.externalDependency.beforeFirstRow();
			do
			{
				if (this.externalDependency.nextRow())
				{
					IRfcTableRow tableRow = this.externalDependency.getTableRow();
					string varName = tableRow.getString("VAR_NAME");
					// Returns the first row with a non-empty VAR_NAME that equals variableName.
					if (varName != null && varName != "" && varName == variableName)
					{
						return tableRow;
					}
				}
			}
			while (this.externalDependency.hasNext());
		    return null;
		}

		[LineNumberTable(new byte[] {
			33, 107, 130, 134, 103, 118,
			130, 104
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private IRfcTableRow getDependentOnTableRow(IRfcTable table, string dependingOnVariableName)
		{
			// Checks for an empty nested table first, because the loop below reads the current row
			// before it advances.
			if (table.size() == 0)
			{
				return null;
			}
			table.firstRow();
			do
			{
				IRfcTableRow tableRow = table.getTableRow();
				if (String.instancehelper_equalsIgnoreCase(dependingOnVariableName, tableRow.getString("NAME")))
				{
					return tableRow;
				}
			}
			while (table.nextRow());
			return null;
		}

		/// <summary>
		/// Tells whether the query has a characteristic whose name matches
		/// referenceCharacteristicName, ignoring case, and stops at the first match. A query with
		/// no characteristics gives false.
		/// </summary>
		[LineNumberTable(new byte[] {
			47, 127, 3, 113, 2, 232,
			69
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool refCharacteristicIsPresent(string referenceCharacteristicName)
		{
			Iterator enumerator = this.providerDtQuery.getCharacteristics().iterator();
			while (enumerator.hasNext())
			{
				ProviderDtCharacteristicBase providerDtCharacteristicBase =
					(ProviderDtCharacteristicBase) enumerator.next();
				if (String.instancehelper_equalsIgnoreCase(referenceCharacteristicName,
					providerDtCharacteristicBase.getName()))
				{
					return true;
				}
			}
			return false;
		}
	}
}
