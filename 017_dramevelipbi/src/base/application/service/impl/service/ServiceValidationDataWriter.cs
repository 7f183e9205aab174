/*
 * Collects a grid of validation cells and sends it through one remote function call. startWriter
 * opens the function, sets its context and binds its data table. The add methods then append one
 * table row per cell, stamped with a column (X) and row (Y) position, a type, an alert level and a
 * drill state. startNewRow moves to the next grid row, and submitData executes the call and drops
 * the function and table. The pending call and the cursor live in instance fields, so calls must
 * follow that order on one instance.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using ikvm.runtime;

using java;
using java.lang;
using java.util;


//namespace: dramevel.ip.bi.base.application.service.impl.service
namespace dramevel.ip.bi.@base.application.service.impl.service
{
	[Signature("Lcom/sap/ip/bi/base/application/service/RfcService<Lcom/sap/ip/bi/base/application/service/base/IServiceValidationDataWriter;>;Lcom/sap/ip/bi/base/application/service/base/IServiceValidationDataWriter;")]
	[Implements(new string[]{ "dramevel.ip.bi.base.application.service.base.IServiceValidationDataWriter" })]
	public class ServiceValidationDataWriter : RfcService, dramevel.ip.bi.@base.application.service.@base.IServiceValidationDataWriter
	{
	  	// Pending remote function. It is null before startWriter and again after submitData, which
	  	// uses null to mean there is nothing to send.
	  	private dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunction currentFunction;
	  
		// Data table of currentFunction that every add method writes into; it lives and is cleared
		// together with currentFunction.
		private dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable currentTable;
	  
		// 1-based column of the next cell, post-incremented per cell and reset by startNewRow.
		private int x;

		// 1-based grid row stamped on each cell; only startNewRow advances it.
		private int y;

		[LineNumberTable(12)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ServiceValidationDataWriter(): base()
		{
		}

		[LineNumberTable(new byte[] { 159, 166, 118, 118, 123, 103, 103 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void startWriter(string identifier)
		{
		 	// Opens a fresh call for each writer session. Any earlier unsubmitted function and
		 	// table are replaced, not sent.
		 	this.currentFunction = 
 		getRfcProxy().createFunctionWithoutGracefulFailure("RSBOLAP_BICS_VALIDATION_DATA");
 		this.currentFunction.getImportingParameters().set("I_CONTEXT", identifier);
 		this.currentTable = this.currentFunction.getTablesParameters().getTable("I_T_DATA");
 		// The cursor restarts at column 1, row 1 for every session, so positions never carry over
 		// from an earlier grid.
 		this.x = 1;
 		this.y = 1;
		}

		[LineNumberTable(new byte[] { 33, 107, 127, 4, 118, 113, 113, 113, 114,
					      114 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void addDataRow(string value, int type, string drillState, int tLevel, int alertLevel)
		{
 		// Each cell becomes its own table row. Example: after startWriter, three addElement calls
 		// write X=1, 2, 3 with Y=1; after startNewRow the next cell gets X=1, Y=2. Calling this
 		// before startWriter fails, because currentTable is still null.
 		this.currentTable.appendRow();
 		this.currentTable.set("X", this.x++);
 		this.currentTable.set("Y", this.y);
 		this.currentTable.set("TYPE", type);
 		this.currentTable.set("VALUE", value);
 		this.currentTable.set("DRILLSTATE", drillState);
 		this.currentTable.set("TLEVEL", tLevel);
 		this.currentTable.set("ALERTLEVEL", alertLevel);
		}

		[LineNumberTable(new byte[] { 159, 175, 105 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void addElement(string value)
		{
			addElement(value, 0, 0);
		}

		[LineNumberTable(new byte[] { 159, 180, 105 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void addElement(string value, int type)
		{
			addElement(value, type, 0);
		}

		[LineNumberTable(new byte[] { 159, 185, 111 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void addElement(string value, int type, int alertLevel)
		{
			// Plain cells carry an empty drill state and level 0. The shorter overloads also
			// default type and alert level to 0.
			addDataRow(value, type, "", 0, alertLevel);
		}

		[LineNumberTable(new byte[] { 159, 130, 67, 107 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void addNodeElement(string nodeValue, int displayLevel, bool expanded)
		{
			int i;
			if (expanded)
				i = 1;

			else
				i = 0;
			// Forwards with type and alert level 0.
			addNodeElement(nodeValue, displayLevel, i != 0, 0, 0);
		}

		[LineNumberTable(new byte[] { 159, 129, 99, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void addNodeElement(string nodeValue, int displayLevel, bool expanded, int type)
		{
 			int isExpanded;
 			if (expanded)
 				isExpanded = 1;

 			else
 				isExpanded = 0;
 			addNodeElement(nodeValue, displayLevel, isExpanded != 0, type, 0);
		}

		[LineNumberTable(new byte[] { 159, 128, 131, 127, 2 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void addNodeElement(string nodeValue, int displayLevel, bool expanded, int type, int alertLevel)
		{
			int i;
			if (expanded)
				i = 1;

			else
				i = 0;
			string drillState;
			// Drill state E marks an expanded node and C a collapsed one; displayLevel is stored
			// as TLEVEL.
			if (i == 0)
				drillState = "C";

			else
				drillState = "E";
			addDataRow(nodeValue, type, drillState, displayLevel, alertLevel);
		}

        [LineNumberTable(new byte[] { 13, 106 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void addLeafElement(string leafValue, int displayLevel)
		{
			addLeafElement(leafValue, displayLevel, 0, 0);
		}

        [LineNumberTable(new byte[] { 18, 106 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void addLeafElement(string leafValue, int displayLevel, int type)
		{
			addLeafElement(leafValue, displayLevel, type, 0);
		}

        [LineNumberTable(new byte[] { 23, 112 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void addLeafElement(string leafValue, int displayLevel, int type, int alertLevel)
		{
			// Leaves use the same row layout as nodes but are tagged with drill state L.
			addDataRow(leafValue, type, "L", displayLevel, alertLevel);
		}

		[LineNumberTable(new byte[] { 28, 103, 110 })]
		public virtual void startNewRow()
		{
		 	// Only moves the cursor; no table row is written until the next add call.
		 	this.x = 1;
 		this.y++;
		}

		[LineNumberTable(new byte[] { 45, 107, 108, 103, 135 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void submitData()
		{
		 	// Without a pending function, such as on a second submit, nothing happens.
		 	if (this.currentFunction != null)
 		{
 			this.currentFunction.execute();
 			// Clearing both references means any add call after a submit needs a new startWriter
 			// first.
 			this.currentFunction = (dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunction)null;
 			this.currentTable = (dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable)null;
 		}
		}

		// Reports the service as not shareable; each instance carries its own pending call and
		// cursor.
		public override bool isShareable()
		{
			return false;
		}
	}

} //namespace: dramevel.ip.bi.base.application.service.impl.service
