/*
 * Builds column headers for a grid from query characteristics, and resolves member values by
 * handing that work to a helper service. calculateHeaders turns a characteristic list, given
 * directly or taken from an axis, into header objects. These headers replace the grid's current
 * headers only after flushGrid has run. resolveMembers resets the processing status, clears
 * member-origin messages and delegates to a MemberGridHelperService bound to this grid. It then
 * copies every message the query view gained during the call into the grid, even when the call
 * throws. A resolve mode and a set of boolean options are fixed by the constructors, changed
 * through setters and exposed through getters.
 */
using System;
using System.Runtime.CompilerServices;
using java;
using java.util;
using dramevel.ip.bi.bics.dataaccess.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.message;
using IKVM.Attributes;
using Console = System.Console;
using StackTrace = System.Diagnostics.StackTrace;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl {
	[global::IKVM.Attributes.ImplementsAttribute(new string[] {"dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.IMemberGrid"})]
	public class MemberGrid : DataGrid, IMemberGrid, IDataGrid {
		
		// The resolve mode callers ask for. It defaults to AdvancedWithDependencies, and
		// getRuntimeResolveMode maps it to the mode actually reported.
		protected internal IMemberGrid.ResolveMode mode;
		
		// Within this class, this flag and the boolean options below it are written only by the
		// constructors and their setters and read only by their getters.
		protected internal bool forceDeriveEmpty;
		
		protected internal bool forceFillUnassignedEmpty;
		
		protected internal bool forceIgnoreEmpty;
		
		protected internal bool enableConsiderMemberDependencies;
		
		protected internal bool allowNotCompounded;
		
		protected internal bool allowMixedCompounded;
		
		protected internal bool forceCaseInsensitiveMember;
		
		protected internal bool forceMemberTrim;

        protected internal bool forceFallbackPresentation;
		
		// Has a getter but no setter here. Both constructors set it to false, and
		// applyDefaultProperties sets it to false again.
		protected internal bool enableNewMembers;
		
		protected internal bool ignoreCompoundLimiter;
		
		// Built on first use by resolveMembers and rebuilt whenever it reports a grid other than
		// this one, so resolving always goes through a service bound to this grid.
		internal MemberGridHelperService resolvingService;
		
		// Null until the first reset. getCurrentProcessingStatus turns a null into NLG_Ok, and
		// resolveMembers resets it to NLG_Ok at the start of every run.
		protected internal DataGridProcessingStatus dataGridProcessingStatus;
		
		// Stores a new status. With overrideOkOnly set, a status already present that is not
		// NLG_Ok is kept, so the first problem reported in a run is not overwritten by later ones.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {159, 30, 131, 127, 2, 129, 103})]
		protected internal virtual void setCurrentProcessingStatus(DataGridProcessingStatus processingStatus, bool overrideOkOnly) {
            int overrideOkOnly1 = overrideOkOnly ? 1 : 0;
            // Example: the status is NLG_Ok and a call passes a non-OK status A with true, so A is
            // stored. A second call with B and true then returns early here, and A stays. With
            // false, the assignment below always happens.
            if (overrideOkOnly1 != 0 && this.dataGridProcessingStatus != null && this.dataGridProcessingStatus != DataGridProcessingStatus.NLG_Ok)
            {
                return;
            }
            this.dataGridProcessingStatus = processingStatus;
		}
		
		// Runs last in both constructors, so its value wins over the field assignments made just
		// before it.
		private void  applyDefaultProperties() {
			this.enableNewMembers = false;
    	}
		
		// Builds one header per chosen presentation of each non-null characteristic, followed by
		// headers for that characteristic's result-set attributes when addAttributes is set.
		// Returns null for a null or empty list. Otherwise it returns a list that may still be
		// empty, for instance when every element is null.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("(Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvCharacteristic;>;ZZZ)Ljava/util/" +
            "ArrayList<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/datagrid/IDataGridHeader;>;")]
		[LineNumberTable(new byte[] {159, 100, 137, 98, 178, 134, 123, 167, 99, 163, 102, 137, 103, 137, 116, 124, 135, 113, 102, 229, 59, 233, 76, 102, 137, 103, 124, 103, 105, 156, 113, 102, 229, 60, 233, 61, 233, 33, 236, 114})]
		protected internal virtual ArrayList calculateHeaders(List characteristics, bool useSelectorPresentations, bool addAttributes, bool addAllPresentations) {
            int useSelectorPresentations1 = useSelectorPresentations ? 1 : 0;
			int addAllPresentations1 = addAllPresentations ? 1 : 0;
			int addAttributes1 = addAttributes ? 1 : 0;
			ArrayList headers = null;

			if (characteristics != null && characteristics.size() > 0)
			{
				headers = new ArrayList();
				Iterator characteristicIterator = characteristics.iterator();
				while (characteristicIterator.hasNext())
				{
					IQvCharacteristic characteristic = (IQvCharacteristic) characteristicIterator.next();
					if (characteristic != null)
					{
						IRestrictedModifiableList presentations = null;
						IModifiableList attributes = null;
						
						//use per default as first choice the result set presentations
						if (useSelectorPresentations1 == 0)
						{
							presentations = characteristic.getResultSetPresentations();
						}
						
						//fallback selection presentations
						if (presentations == null)
						{
							presentations = characteristic.getSelectionPresentations();
						}
						
						// Null presentations are skipped, and without addAllPresentations the loop
						// stops after the first non-null one. Example: presentations [null, P1,
						// P2] give a single header for P1, or headers for P1 and P2 when
						// addAllPresentations is true.
						if (presentations != null && presentations.size() > 0)
						{
							Iterator presentationIterator = presentations.iterator();
							while (presentationIterator.hasNext())
							{
								Presentation presentation = (Presentation) presentationIterator.next();
								if (presentation != null)
								{
									headers.add(new DataGridHeader(this, characteristic, presentation));
									if (addAllPresentations1 == 0)
									{
										break;
									}
								}
							}
						}
						
						// attributes stays null unless requested, so the attribute block below
						// runs only when addAttributes is set.
						if (addAttributes1 != 0)
						{
							attributes = (IModifiableList) characteristic.getResultSetAttributes();
						}
						
						if (attributes != null)
						{
							Iterator attributeIterator = attributes.iterator();
							while (attributeIterator.hasNext())
							{
								IQvAttribute attribute = (IQvAttribute) attributeIterator.next();
								if (attribute != null)
								{
                                    IRestrictedModifiableList presentations1 = attribute.getResultSetPresentations();
                                    Iterator presentationIterator = presentations1.iterator();
									// Each attribute contributes its first result-set
									// presentation, or all of them when addAllPresentations is
									// set. Attribute headers follow the characteristic's own
									// headers in the list.
									while (presentationIterator.hasNext())
									{
										Presentation presentation = (Presentation) presentationIterator.next();
										headers.add(new DataGridHeader(this, attribute, presentation));
										if (addAllPresentations1 == 0)
										{
											break;
										}
									}
								}
							}
						}
					}
				}
			}
			return headers;
		}
		
		
		// Runs one member resolution and returns the helper service's result. The status and the
		// member messages are reset first, so each call reports only its own outcome.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[] {"dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl.DataGridException"})]
		[LineNumberTable(new byte[] {159, 42, 131, 166, 107, 241, 69, 124, 204, 113, 218, 255, 20, 69, 118, 119, 104, 54, 237, 57, 130, 162, 118, 119, 104, 54, 237, 69})]
		public virtual bool resolveMembers(bool doClientActions) {
            int doClientActions1 = doClientActions ? 1 : 0;
			resetCurrentProcessingStatus();

			flushMessages(IDataGridMessage.MessageOrigin.Member);

			// The message count is taken before resolving so that only messages added during this
			// call are copied into the grid afterwards.
			int noOfExcMessagesBeforeExec = queryView.getMessageManagerBase().size();
			bool retVal = false;

			try
			{
				// The helper is created when missing and replaced when it is bound to a different
				// grid.
				if (resolvingService == null || resolvingService.getGrid() != this)
				{
					resolvingService = new MemberGridHelperService(this);
				}
				// For a new-line grid that uses the new-line check, client actions are switched
				// off whatever the argument says. In every other case the argument passes through
				// unchanged.
				if (doClientActions1 != 0 && (this is INewLineGrid))
				{
                    doClientActions1 = doClientActions1 & (((INewLineGrid) this).isNewLineCheckUsed() ? 0 : 1);
				}
				retVal = resolvingService.resolveMembers(doClientActions1 != 0);
			}
			catch (Exception)
			{
				//-- Adding Messages created during resolving members to datagrid
				if (queryView.getMessageManagerBase().size() > noOfExcMessagesBeforeExec)
				{
					// On failure the new messages are still copied into the grid before the
					// exception is rethrown, so callers can read what went wrong. The bare throw
					// keeps the original stack trace.
					IMessage[] messages = queryView.getMessageManagerBase().getMessages().toArray();
					for (int i = noOfExcMessagesBeforeExec; i < messages.Length; i++)
					{
						this.addMessage(new DataGridMessage(this, messages[i], IDataGridMessage.MessageOrigin.Member));
					}
				}
				throw;
			}

			//-- Adding Messages created during resolving members to datagrid
			if (queryView.getMessageManagerBase().size() > noOfExcMessagesBeforeExec)
			{
				// Example: with 3 messages before the call and 5 after, the entries at indices 3
				// and 4 become DataGridMessage objects with origin Member. This depends on the
				// manager only appending messages during the call.
				IMessage[] messages = queryView.getMessageManagerBase().getMessages().toArray();
				for (int i = noOfExcMessagesBeforeExec; i < messages.Length; i++)
				{
					this.addMessage(new DataGridMessage(this, messages[i], IDataGridMessage.MessageOrigin.Member));
				}
			}
			return retVal;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {161, 90, 107})]
		protected internal virtual void  resetCurrentProcessingStatus() {
			dataGridProcessingStatus = DataGridProcessingStatus.NLG_Ok;
		}

        // Default options: AdvancedWithDependencies mode, empty values ignored, member
        // dependencies considered, not-compounded members allowed, mixed compounding off, members
        // trimmed, fallback presentation on, compound limiter ignored and new members off.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 47, 233, 159, 190, 235, 69, 231, 69, 231, 69, 231, 69, 231, 69, 231, 69, 231, 69, 231, 69, 231, 69, 231, 69, 231, 69, 231, 77, 102 })]
        public MemberGrid(IQueryView queryView)
            : base(queryView)
        {
            this.mode = IMemberGrid.ResolveMode.AdvancedWithDependencies;
            this.forceDeriveEmpty = false;
            this.forceFillUnassignedEmpty = false;
            this.forceIgnoreEmpty = true;
            this.enableConsiderMemberDependencies = true;
            this.allowNotCompounded = true;
            this.allowMixedCompounded = false;
            this.forceCaseInsensitiveMember = false;
            this.forceMemberTrim = true;
            this.forceFallbackPresentation = true;
            this.enableNewMembers = false;
            this.ignoreCompoundLimiter = true;
            this.applyDefaultProperties();
        }

        // Same defaults as the single-argument constructor, except that the given mode replaces
        // the default one. A null mode is stored as is; while a query view is present,
        // getRuntimeResolveMode then reports it as AdvancedMemberByCharacteristic.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 57, 233, 159, 180, 235, 69, 231, 69, 231, 69, 231, 69, 231, 69, 231, 69, 231, 69, 231, 69, 231, 69, 231, 69, 231, 69, 231, 87, 135, 102 })]
        public MemberGrid(IQueryView queryView, IMemberGrid.ResolveMode mode)
            : base(queryView)
        {
            this.mode = IMemberGrid.ResolveMode.AdvancedWithDependencies;
            this.forceDeriveEmpty = false;
            this.forceFillUnassignedEmpty = false;
            this.forceIgnoreEmpty = true;
            this.enableConsiderMemberDependencies = true;
            this.allowNotCompounded = true;
            this.allowMixedCompounded = false;
            this.forceCaseInsensitiveMember = false;
            this.forceMemberTrim = true;
            this.forceFallbackPresentation = true;
            this.enableNewMembers = false;
            this.ignoreCompoundLimiter = true;
            this.mode = mode;
            this.applyDefaultProperties();
        }
		
		// Builds headers from an axis's characteristics using result-set presentations. A null
		// axis, an axis without characteristics or one with an active hierarchy leaves the grid
		// untouched and returns false. Because the list is known to be non-empty here,
		// calculateHeaders returns a list, and the method returns true even if that list holds no
		// headers.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {159, 112, 134, 191, 3, 112, 134, 134, 135, 226, 69})]
		public virtual bool createHeaders(IQvAxis axis, bool addAttributes, bool addAllPresentations) {
			int addAttributes1 = addAttributes ? 1 : 0;
			int addAllPresentations1 = addAllPresentations ? 1 : 0;
			if (axis != null && ((List) axis.getCharacteristics()).size() > 0 && !axis.isHierarchyActive())
			{
				ArrayList headers = calculateHeaders(axis.getCharacteristics(), false, addAttributes1 != 0, addAllPresentations1 != 0);
				if (headers != null)
				{
					// The grid is flushed only when a replacement list exists and before the new
					// headers are stored, so a call that returns false keeps the old headers.
					flushGrid();
					this.headers = headers;
					return true;
				}
			}
			return false;
		}
		
		// Same as the axis overload but takes an explicit list and lets the caller choose selector
		// presentations. It returns true whenever the list is non-empty.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("(Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvCharacteristic;>;ZZZ)Z")]
		[LineNumberTable(new byte[] {159, 107, 134, 178, 107, 134, 134, 135, 226, 69})]
		public virtual bool createHeaders(List characteristics, bool useSelectorPresentations, bool addAttributes, bool addAllPresentations) {
            int addAttributes1 = addAttributes ? 1 : 0;
			int addAllPresentations1 = addAllPresentations ? 1 : 0;
			if (characteristics != null && characteristics.size() > 0)
			{
				ArrayList headers = calculateHeaders(characteristics, useSelectorPresentations, addAttributes1 != 0, addAllPresentations1 != 0);
				if (headers != null)
				{
					flushGrid();
					this.headers = headers;
					return true;
				}
			}
			return false;
		}
		
		public virtual bool isForceDeriveEmpty() {
			return forceDeriveEmpty;
		}
		
		public virtual void  setForceDeriveEmpty(bool forceDeriveEmpty) {
			int forceDeriveEmpty1 = forceDeriveEmpty?1:0;
			this.forceDeriveEmpty = (forceDeriveEmpty1 != 0);
		}
		
		public virtual bool isForceFillUnassignedEmpty() {
			return forceFillUnassignedEmpty;
		}
		
		public virtual void  setForceFillUnassignedEmpty(bool forceFillUnassignedEmpty) {
			int forceFillUnassignedEmpty1 = forceFillUnassignedEmpty ? 1 : 0;
			this.forceFillUnassignedEmpty = (forceFillUnassignedEmpty1 != 0);
		}
		
		public virtual bool isForceIgnoreEmpty() {
			return forceIgnoreEmpty;
		}

        public virtual void setForceIgnoreEmpty(bool forceIgnoreEmpty)
        {
            int forceIgnoreEmpty1 = forceIgnoreEmpty ? 1 : 0;
			this.forceIgnoreEmpty = (forceIgnoreEmpty1 != 0);
		}
		
		public virtual bool isForceCaseInsensitiveMember() {
			return forceCaseInsensitiveMember;
		}
		
		public virtual void  setForceCaseInsensitiveMember(bool forceCaseInsensitiveMember) {
			int forceCaseInsensitiveMember1 = forceCaseInsensitiveMember ? 1 : 0;
			this.forceCaseInsensitiveMember = (forceCaseInsensitiveMember1 != 0);
		}
		
		public virtual bool isForceMemberTrim() {
			return forceMemberTrim;
		}
		
		public virtual void  setForceMemberTrim(bool forceMemberTrim) {
			int forceMemberTrim1 = forceMemberTrim ? 1 : 0;
			this.forceMemberTrim = (forceMemberTrim1 != 0);
		}

        public virtual bool isConsiderMemberDependencies()
        {
            return this.enableConsiderMemberDependencies;
        }
		
        public virtual void setConsiderMemberDependencies(bool enableConsiderMemberDependencies)
        {
            int enableConsiderMemberDependencies1 = enableConsiderMemberDependencies ? 1 : 0;
			this.enableConsiderMemberDependencies = (enableConsiderMemberDependencies1 != 0);
		}
		
		public virtual bool isAllowNotCompounded() {
			return allowNotCompounded;
		}
		
		public virtual void  setAllowNotCompounded(bool allowNotCompounded) {
			int allowNotCompounded1 = allowNotCompounded ? 1 : 0;
			this.allowNotCompounded = (allowNotCompounded1 != 0);
		}
		
		public virtual bool isAllowMixedCompounded() {
			return allowMixedCompounded;
		}
		
		// Acts only on an actual change. Switching the option on makes each characteristic header
		// that uses the mixed-compound display key presentation set that presentation again.
		// Switching it off touches no headers.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {159, 66, 131, 108, 167, 102, 103, 102, 120, 113, 144, 237, 60, 232, 75})]
		public virtual void setAllowMixedCompounded(bool allowMixedCompounded) {
			int allowMixedCompounded1 = allowMixedCompounded ? 1 : 0;
			if ((this.allowMixedCompounded?1:0) != allowMixedCompounded1)
			{
				this.allowMixedCompounded = (allowMixedCompounded1 != 0);
				if (allowMixedCompounded1 != 0)
				{
					ArrayList headers = getHeaders();
					if (headers != null)
					{
						Iterator headerIterator = ((AbstractList) headers).iterator();
						while (headerIterator.hasNext())
						{
							IDataGridHeader header = (IDataGridHeader) headerIterator.next();
							if (header != null && header.isCharacteristicHeader() && header.getPresentation() == Presentation.DISPLAY_KEY_MIXED_COMPOUNDMENT)
							{
								//old Mixed Compound Display Key presentation is not valid any longer => update header
								header.setPresentation(header.getPresentation());
							}
						}
					}
				}
			}
		}
		
		public virtual bool isForceFallbackPresentation() {
            return this.forceFallbackPresentation;
        }
		
		public virtual void setForceFallbackPresentation(bool forceUseFallbackPresentation) {
			int forceUseFallbackPresentation1 = forceUseFallbackPresentation ? 1 : 0;
			this.forceFallbackPresentation = (forceUseFallbackPresentation1 != 0);
		}
		
		public virtual bool isNewMembersAllowed() {
			return enableNewMembers;
		}
		
		public virtual bool isIgnoreCompoundLimiter() {
			return ignoreCompoundLimiter;
		}
		
		public virtual void  setIgnoreCompoundLimiter(bool ignoreCompoundLimiter) {
			int ignoreCompoundLimiter1 = ignoreCompoundLimiter?1:0;
			this.ignoreCompoundLimiter = (ignoreCompoundLimiter1 != 0);
		}
		
		// Without a query view the mode is Unknown. The four known modes are returned unchanged.
		// Any other stored value, including Unknown or null, is reported as
		// AdvancedMemberByCharacteristic.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {160, 239, 139, 198, 112, 198, 112, 198, 112, 198, 112, 198})]
		public virtual IMemberGrid.ResolveMode getRuntimeResolveMode() {
            if (queryView == null)
            {
                return IMemberGrid.ResolveMode.Unknown;
            }
            if (mode == IMemberGrid.ResolveMode.Basic)
            {
                return IMemberGrid.ResolveMode.Basic;
            }
            if (mode == IMemberGrid.ResolveMode.BasicMemberCache)
            {
                return IMemberGrid.ResolveMode.BasicMemberCache;
            }
            if (mode == IMemberGrid.ResolveMode.AdvancedMemberByCharacteristic)
            {
                return IMemberGrid.ResolveMode.AdvancedMemberByCharacteristic;
            }
            if (mode == IMemberGrid.ResolveMode.AdvancedWithDependencies)
            {
                return IMemberGrid.ResolveMode.AdvancedWithDependencies;
            }
            return IMemberGrid.ResolveMode.AdvancedMemberByCharacteristic;
		}
		
		public virtual IMemberGrid.ResolveMode getResolveMode() {
			return mode;
		}
		
		// Changes only the requested mode. The reported mode is derived again on each
		// getRuntimeResolveMode call.
		public virtual void  setResolveMode(IMemberGrid.ResolveMode mode) {
			this.mode = mode;
		}
		
		// Resolves with client actions switched off.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable((ushort) 395)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[] {"dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl.DataGridException"})]
		public virtual bool resolveMembers() {
            return resolveMembers(false);
        }

        // Starts the status at NLG_Ok when it is still null, so callers never receive null from
        // here.
        [MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {161, 69, 107, 134})]
		public virtual DataGridProcessingStatus getCurrentProcessingStatus() {
			if (dataGridProcessingStatus == null)
			{
				resetCurrentProcessingStatus();
			}
			return dataGridProcessingStatus;
		}
	}

}
