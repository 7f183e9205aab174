/*
 * Wraps a provider-side info object for the consumer layer. It turns provider members into
 * consumer members, caches them in a map keyed by provider member, and resolves members by name,
 * by presentation, by identifier or from another info object. A lookup by name first normalises
 * key casing, then asks the provider's member cache, then a query view's virtual members, and
 * finally queries the provider with a literal single-member selection. Presentation lists are
 * built lazily, from the provider or from fixed key and text defaults, and are extended once by
 * master data exit services whose extensions later prepare member value access. setupInfoObject
 * must run before the other members, and destroy drops the provider link and the member cache.
 */
using System;
using java;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.selector;
using dramevel.ip.bi.@base.@event;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector {
	
	
	public abstract class InfoObject : global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.InfoObjectMemberAccessor, global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IInfoObjectBase, global::dramevel.ip.bi.@base.application.@base.impl.IDestructible, global::dramevel.ip.bi.@base.@event.IEventListener, global::dramevel.ip.bi.@base.service.xml.IStateDomWriter, global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess, global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IInfoObjectMemberCacheUnique {
		
		/// <summary>
		/// Shared fallback list for providers without presentation support. The static constructor
		/// fills it with KEY and DISPLAY_KEY, and getPresentations copies it when the provider has
		/// no member texts.
		/// </summary>
		private static global::dramevel.ip.bi.@base.application.@base.IModifiableListBase PRESENTATIONS_KEYS_ONLY;
		
		/// <summary>
		/// Same as the keys-only list with TEXT added. getPresentations copies it when the provider
		/// reports member texts.
		/// </summary>
		private static global::dramevel.ip.bi.@base.application.@base.IModifiableListBase PRESENTATIONS_KEYS_TEXT;
		
		/// <summary>
		/// Cache from provider member to consumer member. getMember(provider member),
		/// registerNewMember and getMembersExits fill it. lookupMember and getMember(string) read
		/// it. removeMember, clearMemberCache and destroy empty it.
		/// </summary>
		private global::java.util.HashMap members;
		
		/// <summary>
		/// Set once getMembersExits has loaded all provider exits, so later calls return
		/// membersExit without asking the provider again.
		/// </summary>
		private bool allMembersExitsLoaded;
		
		/// <summary>
		/// Running count behind getNewMemberId; removeMemberId steps it back by one.
		/// </summary>
		private int memberIdCounter;
		
		/// <summary>
		/// Key casing rule that setupInfoObject derives from the provider's member value type: 1
		/// upper-cases keys, -1 lower-cases them, and 0 leaves them as given.
		/// </summary>
		private int memberKeyCase;
		
		/// <summary>
		/// Backing value for isLastGetMemberAccessExact. Each lookup resets it to true, and only
		/// the first-member fallback in getMember_int sets it to false.
		/// </summary>
		private bool lastGetMemberAccessWasExact;
		
		private global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject providerInfoObject;
		
		protected internal global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.ISelectorBase selector;
		
		protected internal global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.PresentationTypeBindingController presentationTypeBindingController;
		
		private global::dramevel.ip.bi.bics.dataaccess.@base.constants.VisualizationLevel defaultVisualizationLevel;
		
		private global::dramevel.ip.bi.bics.dataaccess.@base.constants.VisualizationLevel visualizationLevel;
		
		/// <summary>
		/// Marks that exit extensions have been merged into supportedPresentation, so
		/// setupExitExtensions does the merge only once.
		/// </summary>
		private bool presentationExitsChecked;
		
		/// <summary>
		/// Re-entry guard: setupExitExtensions calls getPresentations, which calls
		/// setupExitExtensions again, and this flag makes that inner call return at once.
		/// </summary>
		private bool inPresentationExitsCheck;
		
		/// <summary>
		/// Lazily built, locked list of supported presentations, including any presentations added
		/// by exit extensions.
		/// </summary>
		private global::dramevel.ip.bi.@base.application.@base.IModifiableListBase supportedPresentation;
		
		/// <summary>
		/// Extensions from master data exits that contributed at least one exit presentation; null
		/// when none did. retrieveExitPresentations walks them.
		/// </summary>
		private global::dramevel.ip.bi.bics.dataaccess.consumer.customerexits.masterdata.IInfoObjectExtension[] infoObjectExtensions;
		
		/// <summary>
		/// Member access presentations, created on the first call to getMemberAccessPresentations.
		/// </summary>
		private global::dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IRequestedObjectsBase requestedPresentation;
		
		/// <summary>
		/// Selection presentations, created on the first call to getSelectionPresentations and
		/// seeded from the member access presentations.
		/// </summary>
		private global::dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IRequestedObjectsBase selectionPresentation;
		
		/// <summary>
		/// Formatter for member values, built lazily by getMemberFormatter. It stays null for
		/// string value types and for unhandled value types.
		/// </summary>
		private global::dramevel.ip.bi.@base.service.formatter.IFormatter memberFormatter;
		
		/// <summary>
		/// Consumer member exits, filled one at a time by getMembersExit and all at once by
		/// getMembersExits.
		/// </summary>
		private global::dramevel.ip.bi.@base.application.@base.IModifiableListBase membersExit;
		
		/// <summary>
		/// Ensures the provider's business object context is requested at most once, even when the
		/// result is null.
		/// </summary>
		private bool businessObjectContextChecked;
		
		private global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.BusinessObjectContext businessObjectContext;
		
		/// <summary>
		/// Single-member selection component that getInputStringForMember reuses to render input
		/// strings.
		/// </summary>
		private global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.ISingleMember inputStringFormatter;
		
		/// <summary>
		/// Structures are excluded from the query view's member caching check in ignoreCache.
		/// </summary>
		public abstract bool isStructure();
		
		/// <summary>
		/// The create methods build a consumer member for each kind of provider member.
		/// createMemberAllTypes picks one by member type.
		/// </summary>
		public abstract global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember createLiteralMember(global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderLiteralMember p0);
		
		public abstract global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember createSingleMemberExit(global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSingleMemberExit p0);
		
		public abstract global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember createMembersExit(global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMembersExit p0);
		
		public abstract global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember createMember(global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember p0);
		
		public abstract global::dramevel.ip.bi.@base.parameter.IParameterList getCustomParameters(string p0);
		
		public abstract void setCustomParameters(string p0, global::dramevel.ip.bi.@base.parameter.IParameterList p1);
		
		public abstract string[] getCustomParameterNamespaces();
		
		public abstract global::dramevel.ip.bi.bics.dataaccess.@base.ICustomParameterContainerBase getCustomParameterContainer();
		
		public abstract global::java.util.Map getCustomParameters();
		
		public abstract void writeStateIntoDom(global::dramevel.ip.bi.@base.service.xml.IDomWriter p0, long p1);
		
		/// <summary>
		/// Exact lookup by name and presentation, with no uniqueness check and '\0' as the leading
		/// character; getMember_int does the work.
		/// </summary>
		public override global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember getMember(string name, global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation) {
			return this.getMember_int(name, presentation, false, (char)'\0');
		}
		
		/// <summary>
		/// Undoes the last getNewMemberId increment. For example, after ids 1 and 2 are handed out
		/// and this is called once, the next getNewMemberId returns 2 again.
		/// </summary>
		public virtual void removeMemberId() {
			this.memberIdCounter--;
		}
		
		/// <summary>
		/// This object listens to requestedPresentation and selectionPresentation; their events are
		/// re-raised to this object's own listeners.
		/// </summary>
		public virtual void onEvent(global::dramevel.ip.bi.@base.@event.IEvent @event) {
			this.raiseEvent(@event);
		}
		
		/// <summary>
		/// Builds the supported presentations on the first call and returns the same locked list
		/// afterwards. setupExitExtensions runs first. On its first run it calls back into this
		/// method, where the re-entry guard stops the loop, the base list is built here, and the
		/// exit presentations are then added to it.
		/// </summary>
		public virtual global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList getPresentations() {
			this.setupExitExtensions();
			if ((this.supportedPresentation == null)) {
				// Providers with presentation support supply their own list, which is copied into
				// a unique list tied to this object's session anchor.
				if ((this.providerInfoObject is global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationSupport)) {
					global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationSupport providerObject = ((global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationSupport)(this.providerInfoObject));
					global::java.util.ArrayList temp = new global::java.util.ArrayList(providerObject.getPresentations().size());
					temp.addAll(((global::java.util.Collection)(providerObject.getPresentations())));
					this.supportedPresentation = global::dramevel.ip.bi.bics.dataaccess.@base.impl.UniqueModifiableList.createUniqueModifiableList(this.getSessionAnchor(), ((global::java.util.List)(temp)));
				}
				else {
					// Otherwise the list holds KEY and DISPLAY_KEY, plus TEXT when the provider
					// has member texts.
					global::java.util.ArrayList temp = new global::java.util.ArrayList(2);
					if (this.providerInfoObject.haveMembersText()) {
						temp.addAll(((global::java.util.Collection)(global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.InfoObject.PRESENTATIONS_KEYS_TEXT)));
					}
					else {
						temp.addAll(((global::java.util.Collection)(global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.InfoObject.PRESENTATIONS_KEYS_ONLY)));
					}
					this.supportedPresentation = global::dramevel.ip.bi.bics.dataaccess.@base.impl.UniqueModifiableList.createUniqueModifiableList(this.getSessionAnchor(), ((global::java.util.List)(temp)));
				}
				// Locking prevents later changes to the list; setupExitExtensions unlocks it
				// briefly to add exit presentations.
				this.supportedPresentation.setLocked(true);
			}
			return this.supportedPresentation;
		}
		
		public virtual string getName() {
			return this.providerInfoObject.getName();
		}
		
		/// <summary>
		/// Hook for subclasses. Returning true means a custom presentation was taken as an
		/// attribute, and setupExitExtensions then leaves it out of the supported presentations.
		/// The base version accepts none.
		/// </summary>
		protected internal virtual bool addCustomAttribute(global::dramevel.ip.bi.bics.dataaccess.consumer.customerexits.masterdata.IInfoObjectExtension @extension, global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation customPresentation) {
			return false;
		}
		
		public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.ISelectorBase getSelector() {
			return this.selector;
		}
		
		/// <summary>
		/// Created once. With presentation support, the list draws from getPresentations, and a
		/// synchronizer links it to the provider's presentations and member access presentations.
		/// Otherwise it starts with one default entry: TEXT when the provider has member texts,
		/// else DISPLAY_KEY.
		/// </summary>
		public virtual global::dramevel.ip.bi.bics.dataaccess.@base.IRestrictedModifiableList getMemberAccessPresentations() {
			if ((this.requestedPresentation == null)) {
				global::dramevel.ip.bi.@base.application.IApplication application = this.getSelector().getApplication();
				if ((this.providerInfoObject is global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationSupport)) {
					global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationSupport providerObject = ((global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationSupport)(this.providerInfoObject));
					this.requestedPresentation = new global::dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.RequestedObjects(application, this.getPresentations(), false);
					this.requestedPresentation.setSynchronizer(new global::dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.PresentationSynchronizer(this.requestedPresentation, providerObject.getPresentations(), providerObject.getMemberAccessPresentations()));
				}
				else {
					global::java.util.ArrayList list = new global::java.util.ArrayList(2);
					if (this.providerInfoObject.haveMembersText()) {
						list.add(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.TEXT);
					}
					else {
						list.add(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY);
					}
					this.requestedPresentation = global::dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.RequestedObjects.createRequestedObjects(application, this.getPresentations(), false, ((global::java.util.List)(list)));
				}
				((global::dramevel.ip.bi.@base.@event.IEventSource)(this.requestedPresentation)).registerEventListener(global::dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED, this);
				((global::dramevel.ip.bi.@base.@event.IEventSource)(this.requestedPresentation)).registerEventListener(global::dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED, this.presentationTypeBindingController);
			}
			return this.requestedPresentation;
		}
		
		/// <summary>
		/// Asks each master data exit once for an info object extension and merges its new exit
		/// presentations into the supported list. Null and already supported presentations are
		/// skipped. A custom presentation treated as an attribute is also skipped when
		/// addCustomAttribute accepts it. With no exit services, the in-progress flag stays set, so
		/// later calls also return at the guard.
		/// </summary>
		public virtual void setupExitExtensions() {
			if ((this.presentationExitsChecked || this.inPresentationExitsCheck)) {
				return;
			}
			this.inPresentationExitsCheck = true;
			global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList exitServices = this.selector.getCustomerExitServices();
			if ((exitServices.size() > 0)) {
				// Ensures supportedPresentation exists; the nested call into this method returns
				// at the guard above.
				this.getPresentations();
				global::java.util.ArrayList list = null;
				this.supportedPresentation.setLocked(false);
				for (int i = 0, __len = exitServices.size(); i < __len; i++) {
					global::dramevel.ip.bi.@base.application.customerexits.IExitService exitService = ((global::dramevel.ip.bi.@base.application.customerexits.IExitService)(exitServices.get(i)));
					if ((exitService.getExit() is global::dramevel.ip.bi.bics.dataaccess.consumer.customerexits.masterdata.IMasterDataExit)) {
						// Each exit call is timed as a profiling event named after this info
						// object.
						global::dramevel.ip.bi.@base.application.statistic.IStatisticEvent @event = this.m_statisticManager.startProfilingEvent(new global::java.lang.StringBuilder("Customer exit: Get master data extension of ").append(this.getName()).ToString());
						global::dramevel.ip.bi.bics.dataaccess.consumer.customerexits.masterdata.IInfoObjectExtension @extension = ((global::dramevel.ip.bi.bics.dataaccess.consumer.customerexits.masterdata.IMasterDataExit)(exitService.getExit())).getInfoObjectExtensions(this);
						this.m_statisticManager.endEvent(@event);
						// Extensions with no exit presentations are neither kept in
						// infoObjectExtensions nor merged.
						if (((@extension != null) 
									&& (@extension.getExitPresentations().size() > 0))) {
							if ((list == null)) {
								list = new global::java.util.ArrayList();
							}
							list.add(@extension);
							for (global::java.util.Iterator iter2 = @extension.getExitPresentations().iterator(); iter2.hasNext(); ) {
								global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation = ((global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation)(iter2.next()));
								if (((presentation != null) 
											&& (!this.supportedPresentation.contains(presentation)))) {
									// Example: a custom presentation with
									// treatCustomPresentationAsAttribute true and
									// addCustomAttribute returning true is not added. If either of
									// the two is false, it is added like any other presentation.
									if ((!(presentation.isCustomPresentation() 
													&& (presentation.treatCustomPresentationAsAttribute() 
													&& this.addCustomAttribute(@extension, presentation))))) {
										this.supportedPresentation.add(presentation);
									}
								}
							}
						}
					}
				}
				// Relocked only after every exit has been asked, so the list is locked again on
				// leaving the merge.
				this.supportedPresentation.setLocked(true);
				if ((list != null)) {
					// Kept as an array for retrieveExitPresentations and getExtensions.
					this.infoObjectExtensions = ((global::dramevel.ip.bi.bics.dataaccess.consumer.customerexits.masterdata.IInfoObjectExtension[])(((object[])(list.toArray(new global::dramevel.ip.bi.bics.dataaccess.consumer.customerexits.masterdata.IInfoObjectExtension[list.size()])))));
				}
				// Both flags change only at the end of a completed merge, so a later call returns
				// at the guard.
				this.presentationExitsChecked = true;
				this.inPresentationExitsCheck = false;
			}
		}
		
		/// <summary>
		/// Normalises a key to the casing in memberKeyCase. Compound info objects keep the key as
		/// given unless the presentation is DISPLAY_KEY_NOT_COMPOUND. Example: with memberKeyCase
		/// 1, the key "ab1" becomes "AB1". The same call on a compound object with a null or KEY
		/// presentation returns "ab1" unchanged.
		/// </summary>
		private string applyMemberKeyCasing(string keyValue, global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation forPresentation) {
			if (this.isCompound()) {
				if (((forPresentation == null) 
							|| (forPresentation != global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY_NOT_COMPOUND))) {
					return keyValue;
				}
			}
			string targetValue;
			switch (this.memberKeyCase) {
				case 1:
				{
					targetValue = keyValue.ToUpperInvariant();
					// If invariant upper-casing changed the length, the per-character conversion
					// is used instead. It yields a string as long as the input.
					if ((keyValue.Length != targetValue.Length)) {
						targetValue = this.convertCasingIgnoreLocale(keyValue, true);
					}
					break;
				}
				case -1:
				{
					targetValue = keyValue.ToLowerInvariant();
					if ((keyValue.Length != targetValue.Length)) {
						targetValue = this.convertCasingIgnoreLocale(keyValue, false);
					}
					break;
				}
				default:
				{
					targetValue = keyValue;
					break;
				}
			}
			return targetValue;
		}
		
		/// <summary>
		/// Only providers with presentation support can report compound keys; all others count as
		/// not compound.
		/// </summary>
		public virtual bool isCompound() {
			return ((this.providerInfoObject is global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationSupport) 
						&& ((global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationSupport)(this.providerInfoObject)).isCompound());
		}
		
		/// <summary>
		/// Converts each char separately with the Java character rules, so the result has as many
		/// chars as the input. Null is returned as null.
		/// </summary>
		private string convertCasingIgnoreLocale(string keyValue, bool toUpper) {
			int b = (toUpper ? 1 : 0);
			if ((keyValue != null)) {
				char[] targetChar = keyValue.ToCharArray();
				if ((b != 0)) {
					for (int i = 0; (i < targetChar.Length); i++) {
						targetChar[i] = global::java.lang.Character.toUpperCase(targetChar[i]);
					}
				}
				else {
					for (int i = 0; (i < targetChar.Length); i++) {
						targetChar[i] = global::java.lang.Character.toLowerCase(targetChar[i]);
					}
				}
				keyValue = new string(targetChar);
			}
			return keyValue;
		}
		
		/// <summary>
		/// Looks a member up only in the provider's member cache. Unique-aware cache support is
		/// preferred over plain cache support, and a hit is wrapped through getMember(provider
		/// member), which also fills the consumer cache. Unlike getMember_int, this method neither
		/// checks virtual members nor queries the provider, so a miss returns null.
		/// </summary>
		private global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember getCachedMember_int(string value, global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation, bool checkUnique, char ignoreLeading) {
			int b = (checkUnique ? 1 : 0);
			int b0 = ((int)(ignoreLeading));
			// Providers without member access support cannot be asked for members at all.
			if ((this.providerInfoObject is global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport) 
						== false) {
				throw new global::java.lang.UnsupportedOperationException(NO_MEMBER_ACCESS_SUPPORT);
			}
			// Casing is applied only for key presentations, and it happens before the null check.
			if (((presentation != null) 
						&& presentation.isKeyPresentation())) {
				value = this.applyMemberKeyCasing(value, presentation);
			}
			if (((value == null) 
						|| (presentation == null))) {
				throw new global::dramevel.ip.bi.@base.application.exceptions.ApplicationProgramErrorException("Name or presentation null!");
			}
			if ((this.providerInfoObject is global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessCacheUniqueSupport) 
						== true) {
				// The uniqueness flag and the leading character reach only the unique-aware cache;
				// the plain cache takes just the value and the presentation.
				global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember member = ((global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessCacheUniqueSupport)(this.providerInfoObject)).getCachedMember(value, presentation, (b != 0), ((char)(b0)));
				if ((member != null)) {
					return this.getMember(member);
				}
			}
			else {
				if ((this.providerInfoObject is global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessCacheSupport) 
							== true) {
					global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember member = ((global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessCacheSupport)(this.providerInfoObject)).getCachedMember(value, presentation);
					if ((member != null)) {
						return this.getMember(member);
					}
				}
			}
			return null;
		}
		
		/// <summary>
		/// Returns the cached consumer member for a provider member, or creates it on a miss. A new
		/// member is cached only when caching is allowed, the member is not a literal and it has a
		/// regular key. Literals and members with special keys are therefore rebuilt on each call.
		/// </summary>
		public override global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember getMember(global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember providerMember) {
			this.lastGetMemberAccessWasExact = true;
			if ((providerMember == null)) {
				return null;
			}
			global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember member = this.lookupMember(providerMember);
			if ((member == null)) {
				member = this.createMemberAllTypes(providerMember);
				if ((member == null)) {
					// A null from the type dispatch is treated as a program error and is not
					// returned.
					throw new global::dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException("Member based on provider member is not created");
				}
				if (((this.ignoreCache() == false) 
							&& ((member.getType() != global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.LITERAL_MEMBER) 
							&& (member.getKeyType() == global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberKeyType.REGULAR_KEY)))) {
					// Keyed by the provider member, so lookupMember and the next call here find it
					// again.
					this.members.put(providerMember, member);
				}
			}
			return member;
		}
		
		/// <summary>
		/// Resolves a name in a given presentation in stages: first the provider's member cache,
		/// then a virtual member of the query view, then a provider query with a literal
		/// single-member selection. From the query result it takes the member whose value equals
		/// the name, preferring regular keys and then the lexicographically first. If no value
		/// equals the name, it falls back to the first returned member.
		/// </summary>
		private global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember getMember_int(string name, global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation, bool checkUnique, char ignoreLeading) {
			int b = (checkUnique ? 1 : 0);
			int b0 = ((int)(ignoreLeading));
			this.lastGetMemberAccessWasExact = true;
			if ((this.providerInfoObject is global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport) 
						== false) {
				throw new global::java.lang.UnsupportedOperationException(NO_MEMBER_ACCESS_SUPPORT);
			}
			if (((presentation != null) 
						&& presentation.isKeyPresentation())) {
				name = this.applyMemberKeyCasing(name, presentation);
			}
			if (((name == null) 
						|| (presentation == null))) {
				throw new global::dramevel.ip.bi.@base.application.exceptions.ApplicationProgramErrorException("Name or presentation null!");
			}
			global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember member = null;
			if ((this.providerInfoObject is global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessCacheUniqueSupport) 
						== true) {
				global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember providerMember = ((global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessCacheUniqueSupport)(this.providerInfoObject)).getCachedMember(name, presentation, (b != 0), ((char)(b0)));
				if ((providerMember != null)) {
					member = this.getMember(providerMember);
				}
			}
			else {
				if ((this.providerInfoObject is global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessCacheSupport) 
							== true) {
					global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember providerMember = ((global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessCacheSupport)(this.providerInfoObject)).getCachedMember(name, presentation);
					if ((providerMember != null)) {
						member = this.getMember(providerMember);
					}
				}
			}
			// Checked after the cache lookup, and returned even when that lookup already found a
			// member.
			global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember virtualMember = this.getVirtualMember(name);
			if ((virtualMember != null)) {
				return virtualMember;
			}
			if ((member == null)) {
				// Fallback: a literal member holding the name in the requested presentation is
				// wrapped in a single-member selection and sent to the provider.
				global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderLiteralMember literalMember = this.getProviderMemberAccessor().createPresentationLiteralMember();
				if ((literalMember != null)) {
					literalMember.setValue(presentation, name);
					global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSingleMember singleMemberSelection = ((global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSingleMember)(this.getProviderMemberAccessor().createSelectionComponent(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.SINGLE_MEMBER)));
					singleMemberSelection.set(literalMember);
					global::java.util.List providerMembers = this.getProviderMemberAccessor().getMembers(((global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent)(singleMemberSelection)));
					if ((providerMembers.size() > 0)) {
						global::java.util.List members = this.getMembersFromProviderMembers(providerMembers);
						// Providers that order members choose the result themselves through
						// getFirstMember.
						if ((this.providerInfoObject is global::dramevel.ip.bi.util.IProviderMemberOrdering)) {
							member = ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember)(((global::dramevel.ip.bi.util.IProviderMemberOrdering)(this.providerInfoObject)).getFirstMember(name, presentation, members)));
						}
						else {
							for (int i = 0, __len = members.size(); i < __len; i++) {
								global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember crtBestMatch = ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember)(members.get(i)));
								if (((crtBestMatch != null) 
											&& name.Equals(crtBestMatch.getValue(presentation)))) {
									// Example: if two returned members both have the value "A" in
									// the presentation and only one has a regular key, the one
									// with the regular key is kept.
									member = this.getFirstLexicographicalMember(member, crtBestMatch);
								}
							}
						}
						// A name containing '*' returns null here instead of an approximate
						// member. Example: for the name "10", if the query returns members valued
						// "100" and "101", the first one returned is used and the access is marked
						// inexact.
						if (((member == null) 
									&& (name.IndexOf('*') == -1))) {
							this.lastGetMemberAccessWasExact = false;
							member = ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember)(members.get(0)));
						}
					}
				}
			}
			return member;
		}
		
		/// <summary>
		/// Virtual members come only from a query view's module manager; with any other selector
		/// there are none.
		/// </summary>
		private global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember getVirtualMember(string name) {
			if ((this.selector is global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView)) {
				global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView queryView = ((global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView)(this.selector));
				return queryView.getModuleManager().getVirtualMember(name);
			}
			return null;
		}
		
		/// <summary>
		/// Tie rule between two candidates. A null side yields the other, and a regular key beats
		/// any other key type. Otherwise ObjectSorting picks the lexicographically first.
		/// </summary>
		protected internal virtual global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember getFirstLexicographicalMember(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember member1, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember member2) {
			if ((member1 == null)) {
				return member2;
			}
			if ((member2 == null)) {
				return member1;
			}
			global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberKeyType keyType1 = member1.getKeyType();
			global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberKeyType keyType2 = member2.getKeyType();
			if (((keyType1 == global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberKeyType.REGULAR_KEY) 
						&& (keyType2 != global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberKeyType.REGULAR_KEY))) {
				return member1;
			}
			if (((keyType2 == global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberKeyType.REGULAR_KEY) 
						&& (keyType1 != global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberKeyType.REGULAR_KEY))) {
				return member2;
			}
			return ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember)(global::dramevel.ip.bi.util.ObjectSorting.getFirstLexicographicalMember(member1, member2)));
		}
		
		/// <summary>
		/// Public form with no presentation; on compound info objects it returns the key unchanged.
		/// </summary>
		public virtual string applyMemberKeyCasing(string keyValue) {
			return this.applyMemberKeyCasing(keyValue, ((global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation)(null)));
		}
		
		/// <summary>
		/// True when the provider has excluded member caching for this consumer. For a query view,
		/// this applies only to non-structure info objects whose query view provider supports
		/// capability exclusion. For a variable processor, the provider variable processor is
		/// asked. In every other case caching stays on.
		/// </summary>
		private bool ignoreCache() {
			if (((this.selector is global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView) 
						&& ((this.selector.getProviderObject() is global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvConsumerCapabilityExclusion) 
						&& (this.isStructure() == false)))) {
				return ((global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvConsumerCapabilityExclusion)(this.selector.getProviderObject())).isConsumerCapabilityExcluded(global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.ProviderQvConsumerCapabilities.MEMBER_CACHING);
			}
			else {
				if ((this.selector is global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.variableprocessor.VariableProcessor)) {
					global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.variableprocessor.VariableProcessor var = ((global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.variableprocessor.VariableProcessor)(this.selector));
					global::dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessor provider = var.getProviderVariableProcessor();
					if ((provider is global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvConsumerCapabilityExclusion)) {
						return ((global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvConsumerCapabilityExclusion)(provider)).isConsumerCapabilityExcluded(global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.ProviderQvConsumerCapabilities.MEMBER_CACHING);
					}
				}
			}
			return false;
		}
		
		/// <summary>
		/// Reads the cache only and creates nothing. It resets the exactness flag even for a null
		/// argument.
		/// </summary>
		public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember lookupMember(global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember providerMember) {
			this.lastGetMemberAccessWasExact = true;
			if ((providerMember == null)) {
				return null;
			}
			return ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember)(this.members.get(providerMember)));
		}
		
		/// <summary>
		/// Dispatches on the provider member type to the matching abstract factory. Nodes are
		/// handled specially. On a characteristic, the node is created by the node type of the
		/// characteristic's hierarchy that matches the node's hierarchy. On a node type, it is
		/// created here only if the node belongs to this node type or to the same info object.
		/// Anything else is a program error.
		/// </summary>
		protected internal virtual global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember createMemberAllTypes(global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember providerMember) {
			if ((providerMember.getType() == global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.LITERAL_MEMBER)) {
				return this.createLiteralMember(((global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderLiteralMember)(providerMember)));
			}
			else {
				if ((providerMember.getType() == global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.SINGLE_MEMBER_EXIT)) {
					return this.createSingleMemberExit(((global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSingleMemberExit)(providerMember)));
				}
				else {
					if ((providerMember.getType() == global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.MEMBER_EXITS)) {
						return this.createMembersExit(((global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMembersExit)(providerMember)));
					}
					else {
						if (providerMember.getType().isNode()) {
							global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNode node = ((global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNode)(providerMember));
							if ((this is global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.ICharacteristicBase)) {
								global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.ICharacteristicBase baseCharacteristic = ((global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.ICharacteristicBase)(this));
								global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderHierarchy parentHierarchy = node.getNodeType().getHierarchy();
								global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy.IHierarchyBase hierarchy = baseCharacteristic.getHierarchy(parentHierarchy);
								// Both the hierarchy and its node type must exist; if either is
								// missing, a program error is thrown.
								if ((hierarchy == null)) {
									throw new global::dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException("Hierarchy needs to be assigned.");
								}
								global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IInfoObjectBase nodeType = ((global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IInfoObjectBase)(hierarchy.getNodeType(node.getNodeType().getName())));
								if ((nodeType == null)) {
									throw new global::dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException("Node type missing.");
								}
								return nodeType.createMember(providerMember);
							}
							else {
								if ((((this is global::dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INodeType) 
											&& this.providerInfoObject.Equals(node.getNodeType())) 
											|| ((this is global::dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INodeType) 
											&& providerMember.getInfoObject().Equals(node.getInfoObject())))) {
									return this.createMember(providerMember);
								}
								else {
									throw new global::dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException(string.Concat(string.Concat(string.Concat("Invalid info object type for a node of type ", node.getNodeType().getName()), ": "), base.GetType().FullName));
								}
							}
						}
						else {
							return this.createMember(providerMember);
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Deep-copies a selection component into one bound to this info object. Lists are rebuilt
		/// child by child through recursion, and children whose copy comes back null are left out.
		/// A leaf whose copyContent fails makes the whole copy null. allowNotExistingValues is
		/// passed down to every copyContent call. A null input gives null.
		/// </summary>
		public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent createSelectionComponent(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent component, bool allowNotExistingValues) {
			int b = (allowNotExistingValues ? 1 : 0);
			if ((component == null)) {
				return null;
			}
			global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent selectionComponent = this.createSelectionComponent(component.getType());
			if ((component is global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList)) {
				global::dramevel.ip.bi.@base.application.@base.IModifiableList selectionComponents = ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList)(selectionComponent)).getComponents();
				for (global::java.util.Iterator iter2 = ((global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList)(((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList)(component)).getComponents())).unmodifiableIterator(); iter2.hasNext(); ) {
					global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent crtComponent = ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent)(iter2.next()));
					global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent copiedComponent = this.createSelectionComponent(crtComponent, (b != 0));
					if ((copiedComponent != null)) {
						selectionComponents.add(copiedComponent);
					}
				}
			}
			else {
				if ((selectionComponent.copyContent(component, (b != 0)) == false)) {
					return null;
				}
			}
			return selectionComponent;
		}
		
		/// <summary>
		/// Creates the provider component first and wraps it in the consumer class for its type.
		/// SINGLE_MEMBER, INTERVAL, RANGE, UNION and INTERSECT map one to one, and
		/// CHARACTERISTIC_SELECTION yields a component list. Any other type throws
		/// InvalidSelection.
		/// </summary>
		public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent createSelectionComponent(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType componentType) {
			global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent providerComponent = this.getProviderMemberAccessor().createSelectionComponent(componentType);
			if ((componentType == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.SINGLE_MEMBER)) {
				return ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent)(global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection.SingleMember.createSingleMember(this, ((global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSingleMember)(providerComponent)))));
			}
			else {
				if ((componentType == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.INTERVAL)) {
					return ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent)(global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection.Interval.createInterval(this, ((global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderInterval)(providerComponent)))));
				}
				else {
					if ((componentType == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.RANGE)) {
						return ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent)(global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection.Range.createRange(this, ((global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderRange)(providerComponent)))));
					}
					else {
						if ((componentType == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.CHARACTERISTIC_SELECTION)) {
							global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection.IComponentListBase componentList = global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection.ComponentList.createObject(this.getSessionAnchor(), this, ((global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponentList)(providerComponent)));
							return ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent)(componentList));
						}
						else {
							if ((componentType == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.UNION)) {
								return ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent)(global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection.Union.createUnion(this, ((global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderUnion)(providerComponent)))));
							}
							else {
								if ((componentType == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.INTERSECT)) {
									return ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent)(global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection.Intersect.createIntersect(this, ((global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderIntersect)(providerComponent)))));
								}
								else {
									throw new global::dramevel.ip.bi.bics.exceptions.BicsBaseRuntimeException("InvalidSelection", new object[] {
												componentType});
								}
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Returns a consumer exit by name and, on a miss, creates it from the provider exit and
		/// adds it to membersExit. The first call only creates the empty list, so lookups by name
		/// start with the next call. Returns null when the provider lacks exit support or has no
		/// exit of that name. Exits created here are not put into the members map.
		/// </summary>
		public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IMembersExit getMembersExit(string name) {
			if ((this.providerInfoObject is global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberExitSupport)) {
				global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IMembersExit exit = null;
				if ((this.membersExit != null)) {
					exit = ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IMembersExit)(this.membersExit.get(name)));
				}
				else {
					this.membersExit = global::dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createModifiableList(((global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.InfoObjectMemberAccessor)(this)).getSessionAnchor());
				}
				if ((exit != null)) {
					return exit;
				}
				global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMembersExit providerMemberExit = ((global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberExitSupport)(this.providerInfoObject)).getMembersExit(name);
				if ((providerMemberExit == null)) {
					return null;
				}
				// Single-member exits have their own factory; every other exit goes through
				// createMembersExit.
				if ((providerMemberExit is global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSingleMemberExit)) {
					exit = ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IMembersExit)(this.createSingleMemberExit(((global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSingleMemberExit)(providerMemberExit)))));
				}
				else {
					exit = ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IMembersExit)(this.createMembersExit(providerMemberExit)));
				}
				this.membersExit.add(exit);
				return exit;
			}
			return null;
		}
		
		/// <summary>
		/// Loads all provider exits once. For each, it creates a consumer exit, stores it in both
		/// the members map and membersExit, and finally marks the load as done. Later calls return
		/// the list as it stands. Without exit support, the list stays empty but is still marked as
		/// loaded.
		/// </summary>
		public virtual global::java.util.List getMembersExits() {
			if ((this.allMembersExitsLoaded == false)) {
				if ((this.membersExit == null)) {
					this.membersExit = global::dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createModifiableList(((global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.InfoObjectMemberAccessor)(this)).getSessionAnchor());
				}
				if ((this.providerInfoObject is global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberExitSupport)) {
					global::java.util.List providerExits = ((global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberExitSupport)(this.providerInfoObject)).getMembersExits();
					if ((providerExits != null)) {
						for (global::java.util.Iterator iter2 = providerExits.iterator(); iter2.hasNext(); ) {
							global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMembersExit providerMemberExit = ((global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMembersExit)(iter2.next()));
							global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IMembersExit consumerMemberExit;
							if ((providerMemberExit is global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSingleMemberExit)) {
								consumerMemberExit = ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IMembersExit)(this.createSingleMemberExit(((global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSingleMemberExit)(providerMemberExit)))));
							}
							else {
								consumerMemberExit = ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IMembersExit)(this.createMembersExit(providerMemberExit)));
							}
							if ((consumerMemberExit == null)) {
								throw new global::dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException("Member based on provider member is not created");
							}
							this.members.put(providerMemberExit, consumerMemberExit);
							this.membersExit.add(consumerMemberExit);
						}
					}
				}
				this.allMembersExitsLoaded = true;
			}
			return this.membersExit;
		}
		
		/// <summary>
		/// Created once, with the supported presentations as its pool and the current member access
		/// presentations as its starting content.
		/// </summary>
		public virtual global::dramevel.ip.bi.bics.dataaccess.@base.IRestrictedModifiableList getSelectionPresentations() {
			if ((this.selectionPresentation == null)) {
				this.selectionPresentation = new global::dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.RequestedObjects(this.getSelector().getApplication(), this.getPresentations(), false);
				this.selectionPresentation.addAll(((global::java.util.Collection)(this.getMemberAccessPresentations())));
				((global::dramevel.ip.bi.@base.@event.IEventSource)(this.selectionPresentation)).registerEventListener(global::dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED, this);
				((global::dramevel.ip.bi.@base.@event.IEventSource)(this.selectionPresentation)).registerEventListener(global::dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED, this.presentationTypeBindingController);
			}
			return this.selectionPresentation;
		}
		
		/// <summary>
		/// SELECTION maps to the selection list; every other type maps to the member access list.
		/// </summary>
		public virtual global::dramevel.ip.bi.bics.dataaccess.@base.IRestrictedModifiableList getPresentationsForType(global::dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType type) {
			if ((type == global::dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.SELECTION)) {
				return this.getSelectionPresentations();
			}
			else {
				return this.getMemberAccessPresentations();
			}
		}
		
		/// <summary>
		/// Reads documents through the selector's document selection service, casting the selector
		/// to SelectionObject. Document-layer exceptions are reported to the selector's message
		/// manager at ERROR level, and null is returned.
		/// </summary>
		public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.km.IBIResourceList getDocuments() {
			try {
				global::dramevel.ip.bi.bics.dataaccess.consumer.km.selection.IDocumentsSelectionService documentsService = ((global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.SelectionObject)(this.getSelector())).getDocumentsSelectionService();
				if ((documentsService == null)) {
					return null;
				}
				return documentsService.getDocuments(((global::dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled)(this)), ((global::dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentType)(null)));
			}
			catch (global::dramevel.ip.bi.km.@base.BIKmBaseException error) {
				((global::dramevel.ip.bi.@base.application.message.IMessageProducer)(((global::dramevel.ip.bi.@base.application.service.@base.BaseService)(((global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.SelectionObject)(this.getSelector())))).getMessageManagerBase())).addExceptionMessage(global::dramevel.ip.bi.@base.application.message.Level.ERROR, global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess).TypeHandle), "DocumentServiceError", error);
				return null;
			}
		}
		
		public virtual void bindPresentationType(global::dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType type, global::dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType otherType) {
			this.presentationTypeBindingController.bindPresentationType(type, otherType);
		}
		
		/// <summary>
		/// Semantic type support is a provider capability; without it, getSemanticalType returns
		/// null.
		/// </summary>
		public virtual bool hasSemanticalType() {
			return (this.getProviderObject() is global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderInfoObjectSemanticalTypeSupport);
		}
		
		public virtual string getBaseInfoObjectName() {
			return this.providerInfoObject.getBaseInfoObjectName();
		}
		
		/// <summary>
		/// Built at most once. A provider without context support, or one returning a null context,
		/// leaves the result null from then on.
		/// </summary>
		public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdBusinessObjectContext getBusinessObjectContext() {
			if ((this.businessObjectContextChecked == false)) {
				this.businessObjectContextChecked = true;
				if ((this.providerInfoObject is global::dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdBusinessObjectContextSupport)) {
					global::dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdBusinessObjectContext providerContext = ((global::dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdBusinessObjectContextSupport)(this.providerInfoObject)).getBusinessObjectContext();
					if ((providerContext != null)) {
						this.businessObjectContext = new global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.BusinessObjectContext(this, providerContext);
					}
				}
			}
			return this.businessObjectContext;
		}
		
		public virtual global::dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType getPresentationTypeBinding(global::dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType type) {
			return this.presentationTypeBindingController.getPresentationTypeBinding(type);
		}
		
		/// <summary>
		/// Follows binding chains recursively. Equal types, including two nulls, are bound; a
		/// single null is not. If type has a binding, the check continues from that binding;
		/// otherwise otherType's binding is tried. Example: with SELECTION bound to MEMBER_ACCESS,
		/// asking about SELECTION and MEMBER_ACCESS replaces SELECTION by MEMBER_ACCESS, and the
		/// equality check returns true. When neither side has a binding, the last call compares
		/// with null and returns false.
		/// </summary>
		public virtual bool arePresentationTypesBound(global::dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType type, global::dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType otherType) {
			if ((type == otherType)) {
				return true;
			}
			if (((type == null) 
						|| (otherType == null))) {
				return false;
			}
			if ((this.getPresentationTypeBinding(type) != null)) {
				return this.arePresentationTypesBound(this.getPresentationTypeBinding(type), otherType);
			}
			return ((this.getPresentationsForType(otherType) != null) 
						&& this.arePresentationTypesBound(type, this.getPresentationTypeBinding(otherType)));
		}
		
		/// <summary>
		/// Copies the presentations for a type. When this object is an attribute container, it also
		/// adds the presentation of each attribute whose provider is a
		/// PresentationAttributeProvider, so custom attribute presentations count as well.
		/// </summary>
		private global::java.util.List getPresentationsForTypeWithCustomAttributePresentations(global::dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType presentationType) {
			global::java.util.ArrayList presentations = new global::java.util.ArrayList(((global::java.util.Collection)(this.getPresentationsForType(presentationType))));
			if ((this is global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttributeContainer)) {
				global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttributeContainer attributeContainer = ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttributeContainer)(this));
				global::dramevel.ip.bi.@base.application.@base.IModifiableList attributes = attributeContainer.getAttributesForPresentationType(presentationType);
				if (((attributes != null) 
							&& (attributes.size() > 0))) {
					for (int i = 0, __len = attributes.size(); i < __len; i++) {
						global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IAttributeBase attribute = ((global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IAttributeBase)(attributes.get(i)));
						global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttribute providerAttribute = attribute.getProviderAttribute();
						if ((providerAttribute is global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.PresentationAttributeProvider)) {
							presentations.add(((global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.PresentationAttributeProvider)(providerAttribute)).getPresentation());
						}
					}
				}
			}
			return presentations;
		}
		
		/// <summary>
		/// Lets each exit extension prepare master data access for the given members, limited to
		/// those of its exit presentations that are currently requested for the presentation type.
		/// Example: an extension with exit presentations P1 and P2, where only P2 is requested, is
		/// called with [P2]. An extension with no requested presentations is not called at all.
		/// </summary>
		public virtual void retrieveExitPresentations(global::java.util.Collection members, global::dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType presentationType) {
			if ((this.infoObjectExtensions != null)) {
				global::java.util.List presentations = this.getPresentationsForTypeWithCustomAttributePresentations(presentationType);
				for (int i = 0; (i < this.infoObjectExtensions.Length); i++) {
					global::dramevel.ip.bi.bics.dataaccess.consumer.customerexits.masterdata.IInfoObjectExtension @extension = this.infoObjectExtensions[i];
					global::java.util.ArrayList exitPresentations = new global::java.util.ArrayList(@extension.getExitPresentations());
					// Walks backwards, so removing by index does not shift entries that are still
					// to be checked.
					for (int j = (exitPresentations.size() - 1); (j >= 0); j--) {
						if ((presentations.contains(exitPresentations.get(j)) == false)) {
							exitPresentations.remove(j);
						}
					}
					if ((exitPresentations.size() > 0)) {
						global::dramevel.ip.bi.@base.application.statistic.IStatisticEvent statisticEvent = this.m_statisticManager.startProfilingEvent(new global::java.lang.StringBuilder("Customer exit: Master data prepare value access of ").append(this.getName()).ToString());
						@extension.prepareForMasterDataAccess(members, exitPresentations);
						this.m_statisticManager.endEvent(statisticEvent);
					}
				}
			}
		}
		
		/// <summary>
		/// Two InfoObjects are compared through the provider member accessor. For other
		/// implementations, base info object names are compared when this object has one; otherwise
		/// the plain names are compared.
		/// </summary>
		public virtual bool isCompatible(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject other) {
			if ((other is global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.InfoObject)) {
				return this.getProviderMemberAccessor().isCompatible(((global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.InfoObject)(other)).providerInfoObject);
			}
			if ((this.getBaseInfoObjectName() != null)) {
				return this.getBaseInfoObjectName().Equals(other.getBaseInfoObjectName());
			}
			return other.getName().Equals(this.getName());
		}
		
		/// <summary>
		/// Creates a provider literal member through the accessor and wraps it with
		/// createLiteralMember.
		/// </summary>
		public global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ILiteralMember createPresentationLiteralMember() {
			return ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ILiteralMember)(this.createLiteralMember(this.getProviderMemberAccessor().createPresentationLiteralMember())));
		}
		
		/// <summary>
		/// Searches only members already cached, after key casing with no presentation. Among
		/// members whose name equals the key, regular keys come before other key types, and
		/// alternative name matches come after both. Within each group, ties go to the
		/// lexicographically first. A miss falls through to a virtual member and then to the base
		/// accessor's lookup.
		/// </summary>
		public override global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember getMember(string name) {
			this.lastGetMemberAccessWasExact = true;
			name = this.applyMemberKeyCasing(name);
			global::java.util.Iterator iter2 = this.members.values().iterator();
			global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember regularKeyMatch = null;
			global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember otherKeyMatch = null;
			global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember alternativeNameMatch = null;
			while (iter2.hasNext()) {
				global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember crtMember = ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember)(iter2.next()));
				if (crtMember.getName().Equals(name)) {
					if ((crtMember.getKeyType() == global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberKeyType.REGULAR_KEY)) {
						regularKeyMatch = this.getFirstLexicographicalMember(regularKeyMatch, crtMember);
					}
					else {
						otherKeyMatch = this.getFirstLexicographicalMember(otherKeyMatch, crtMember);
					}
				}
				if ((crtMember.hasAlternativeName() 
							&& crtMember.getAlternativeName().Equals(name))) {
					alternativeNameMatch = this.getFirstLexicographicalMember(alternativeNameMatch, crtMember);
				}
			}
			if ((regularKeyMatch != null)) {
				return regularKeyMatch;
			}
			if ((otherKeyMatch != null)) {
				return otherKeyMatch;
			}
			if ((alternativeNameMatch != null)) {
				return alternativeNameMatch;
			}
			global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember virtualMember = this.getVirtualMember(name);
			if ((virtualMember != null)) {
				return virtualMember;
			}
			return base.getMember(name);
		}
		
		public virtual bool hasDefaultVisualizationLevel() {
			if ((this.visualizationLevel == global::dramevel.ip.bi.bics.dataaccess.@base.constants.VisualizationLevel.DEFAULT)) {
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// Raises STATE_CHANGED only when the level actually changes. Null resets to the default
		/// level. Because setupInfoObject never leaves that default as null or DEFAULT, the reset
		/// stores a concrete level, and hasDefaultVisualizationLevel becomes false.
		/// </summary>
		public virtual void setVisualizationLevel(global::dramevel.ip.bi.bics.dataaccess.@base.constants.VisualizationLevel visualizationLevel) {
			if ((visualizationLevel != null)) {
				if ((this.visualizationLevel != visualizationLevel)) {
					this.visualizationLevel = visualizationLevel;
					this.raiseEvent(global::dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED);
				}
			}
			else {
				this.setVisualizationLevel(this.defaultVisualizationLevel);
			}
		}
		
		/// <summary>
		/// This class has no result member, and asking for one is a program error; both identifier
		/// lookups route RESULT here.
		/// </summary>
		public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember getResultMember() {
			throw new global::dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException();
		}
		
		/// <summary>
		/// Interprets split identifier parts by their count. For MEMBER and SERVER_BASED_FORMULA,
		/// the name is the last part of a 3-part or 2-part identifier and is looked up with
		/// getMember(string). For LITERAL_MEMBER, a new literal takes its presentation and value
		/// from the last two parts of a 4-part or 3-part identifier. Other counts leave the member
		/// null or the literal without a value, and other types return null.
		/// </summary>
		private global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember getMemberByIdentifierInternal(global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType memberType, string[] components) {
			this.lastGetMemberAccessWasExact = true;
			global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember member = null;
			if ((memberType == global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.RESULT)) {
				return this.getResultMember();
			}
			if (((memberType == global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.MEMBER) 
						|| (memberType == global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.SERVER_BASED_FORMULA))) {
				if ((components.Length == 3)) {
					member = this.getMember(components[2]);
				}
				else {
					if ((components.Length == 2)) {
						member = this.getMember(components[1]);
					}
				}
			}
			else {
				if ((memberType == global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.LITERAL_MEMBER)) {
					global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ILiteralMember literalMember = this.createPresentationLiteralMember();
					if ((components.Length == 4)) {
						literalMember.setValue(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.get(components[2]), components[3]);
					}
					else {
						if ((components.Length == 3)) {
							literalMember.setValue(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.get(components[1]), components[2]);
						}
					}
					member = literalMember;
				}
			}
			return member;
		}
		
		/// <summary>
		/// Special null and empty members exist only through the special key members accessor;
		/// without it, both helpers return null.
		/// </summary>
		private global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember getProviderNullMember() {
			if ((this.providerInfoObject is global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSpecialKeyMembersAccessor)) {
				return ((global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSpecialKeyMembersAccessor)(this.providerInfoObject)).getNullMember();
			}
			return null;
		}
		
		private global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember getProviderEmptyMember() {
			if ((this.providerInfoObject is global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSpecialKeyMembersAccessor)) {
				return ((global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSpecialKeyMembersAccessor)(this.providerInfoObject)).getEmptyMember();
			}
			return null;
		}
		
		/// <summary>
		/// Built once and shared by all instances; both lists are created with a null session
		/// anchor.
		/// </summary>
		static InfoObject() {
			global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.InfoObject.PRESENTATIONS_KEYS_ONLY = global::dramevel.ip.bi.bics.dataaccess.@base.impl.UniqueModifiableList.createUniqueModifiableList(((global::dramevel.ip.bi.@base.service.session.ISessionAnchor)(null)), global::java.util.Arrays.asList(new global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation[] {
						global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY,
						global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY}));
			global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.InfoObject.PRESENTATIONS_KEYS_TEXT = global::dramevel.ip.bi.bics.dataaccess.@base.impl.UniqueModifiableList.createUniqueModifiableList(((global::dramevel.ip.bi.@base.service.session.ISessionAnchor)(null)), global::java.util.Arrays.asList(new global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation[] {
						global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY,
						global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY,
						global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.TEXT}));
		}
		
		/// <summary>
		/// Sets only in-memory defaults; the object is usable once setupInfoObject has linked it to
		/// a selector and a provider.
		/// </summary>
		public InfoObject() {
			this.members = new global::java.util.HashMap();
			this.allMembersExitsLoaded = false;
			this.memberIdCounter = 0;
			this.memberKeyCase = 0;
			this.lastGetMemberAccessWasExact = true;
		}
		
		/// <summary>
		/// Must run before the other members. It links the member accessor, provider and selector,
		/// derives memberKeyCase from the provider's value type, creates the binding controller and
		/// fixes the default visualization level. A provider default that is null or DEFAULT
		/// becomes NORMAL. The current level starts at DEFAULT, so getVisualizationLevel reports
		/// the default.
		/// </summary>
		protected internal void setupInfoObject(global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.ISelectorBase selector, global::dramevel.ip.bi.@base.application.service.IServiceBase service, global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject providerInfoObject) {
			this.setupInfoObjectMemberAccessor(service, providerInfoObject);
			this.providerInfoObject = providerInfoObject;
			this.selector = selector;
			// Any value type other than the two string casings keeps the 0 set in the constructor,
			// so keys are used as given.
			if ((this.providerInfoObject.getMemberValueType() == global::dramevel.ip.bi.@base.application.@base.ValueType.LOWER_CASE_STRING)) {
				this.memberKeyCase = -1;
			}
			else {
				if ((this.providerInfoObject.getMemberValueType() == global::dramevel.ip.bi.@base.application.@base.ValueType.UPPER_CASE_STRING)) {
					this.memberKeyCase = 1;
				}
			}
			this.presentationTypeBindingController = new global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.PresentationTypeBindingController(((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject)(this)));
			if ((providerInfoObject is global::dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdVisualizationLevelSupport)) {
				this.defaultVisualizationLevel = ((global::dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdVisualizationLevelSupport)(providerInfoObject)).getDefaultVisualizationLevel();
			}
			if (((this.defaultVisualizationLevel == null) 
						|| (this.defaultVisualizationLevel == global::dramevel.ip.bi.bics.dataaccess.@base.constants.VisualizationLevel.DEFAULT))) {
				this.defaultVisualizationLevel = global::dramevel.ip.bi.bics.dataaccess.@base.constants.VisualizationLevel.NORMAL;
			}
			this.visualizationLevel = global::dramevel.ip.bi.bics.dataaccess.@base.constants.VisualizationLevel.DEFAULT;
		}
		
		/// <summary>
		/// Forwards the request to providers with presentation support; otherwise nothing happens.
		/// </summary>
		public virtual void retrievePresentations(global::java.util.Collection presentations) {
			if ((this.providerInfoObject is global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationSupport)) {
				((global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationSupport)(this.providerInfoObject)).retrievePresentations(presentations);
			}
		}
		
		/// <summary>
		/// Translates consumer members to their provider objects, dropping those without one,
		/// before calling the provider. An empty member collection skips the call.
		/// </summary>
		public virtual void retrievePresentations(global::java.util.Collection presentations, global::java.util.Collection members) {
			if (((this.providerInfoObject is global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationSupport) 
						&& (members.size() > 0))) {
				global::java.util.ArrayList providerMembers = new global::java.util.ArrayList(members.size());
				for (global::java.util.Iterator iter2 = members.iterator(); iter2.hasNext(); ) {
					global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember providerMember = ((global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember)(((global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess)(iter2.next())).getProviderObject()));
					if ((providerMember != null)) {
						providerMembers.add(providerMember);
					}
				}
				((global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationSupport)(this.providerInfoObject)).retrievePresentations(presentations, ((global::java.util.Collection)(providerMembers)));
			}
		}
		
		/// <summary>
		/// String value types get no formatter and are re-checked on each call. Numbers get a
		/// number formatter from the application settings: INTEGER allows no fraction digits, other
		/// numbers allow 0 to 8, and PERCENT appends " %" to both sign suffixes, so an empty suffix
		/// becomes " %". Calendar day, date time and time span use the application's formatters.
		/// Other types leave the result null.
		/// </summary>
		public virtual global::dramevel.ip.bi.@base.service.formatter.IFormatter getMemberFormatter() {
			if ((this.memberFormatter == null)) {
				global::dramevel.ip.bi.@base.application.@base.ValueType valueType = this.providerInfoObject.getMemberValueType();
				if (valueType.isString()) {
					return null;
				}
				if (valueType.isNumber()) {
					global::dramevel.ip.bi.@base.service.formatter.INumberFormatterBase numberFormatter = this.service.getApplication().getSettings().createNumberFormatter();
					if ((valueType == global::dramevel.ip.bi.@base.application.@base.ValueType.INTEGER)) {
						numberFormatter.setMaximumFractionDigits(0);
					}
					else {
						numberFormatter.setMaximumFractionDigits(8);
						numberFormatter.setMinimumFractionDigits(0);
					}
					if ((valueType == global::dramevel.ip.bi.@base.application.@base.ValueType.PERCENT)) {
						numberFormatter.setNegativeSuffix(string.Concat(numberFormatter.getNegativeSuffix(), " %"));
						numberFormatter.setPositiveSuffix(string.Concat(numberFormatter.getPositiveSuffix(), " %"));
					}
					this.memberFormatter = numberFormatter;
				}
				else {
					if ((valueType == global::dramevel.ip.bi.@base.application.@base.ValueType.CALENDAR_DAY)) {
						this.memberFormatter = this.service.getApplication().getCalendarDayFormatter();
					}
					else {
						if ((valueType == global::dramevel.ip.bi.@base.application.@base.ValueType.DATE_TIME)) {
							this.memberFormatter = this.service.getApplication().getDateTimeFormatter();
						}
						else {
							if ((valueType == global::dramevel.ip.bi.@base.application.@base.ValueType.TIMESPAN)) {
								this.memberFormatter = this.service.getApplication().getTimeSpanFormatter();
							}
						}
					}
				}
			}
			return this.memberFormatter;
		}
		
		/// <summary>
		/// The overloads pass false for the uniqueness check and '\0' as the leading character when
		/// these are not given.
		/// </summary>
		public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember getCachedMember(string value, global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation) {
			return this.getCachedMember_int(value, presentation, false, (char)'\0');
		}
		
		public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember getCachedMember(string value, global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation, bool checkUnique) {
			return this.getCachedMember_int(value, presentation, checkUnique, (char)'\0');
		}
		
		public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember getCachedMember(string value, global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation, bool checkUnique, char ignoreLeading) {
			return this.getCachedMember_int(value, presentation, checkUnique, ignoreLeading);
		}
		
		public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember getMember(string name, global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation, bool checkUnique) {
			return this.getMember_int(name, presentation, checkUnique, (char)'\0');
		}
		
		public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember getMember(string name, global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation, bool checkUnique, char ignoreLeading) {
			return this.getMember_int(name, presentation, checkUnique, ignoreLeading);
		}
		
		/// <summary>
		/// Falls back to a virtual member when the base accessor finds nothing for the identifier.
		/// </summary>
		public override global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember getMemberByGlobalIdentifier(string identifier) {
			global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember member = base.getMemberByGlobalIdentifier(identifier);
			if ((member == null)) {
				return this.getVirtualMember(identifier);
			}
			return member;
		}
		
		public override global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember getMemberByIdentifier(string identifier) {
			global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember member = base.getMemberByIdentifier(identifier);
			if ((member == null)) {
				return this.getVirtualMember(identifier);
			}
			return member;
		}
		
		/// <summary>
		/// Reports whether member caching is allowed, which is true unless ignoreCache finds it
		/// excluded.
		/// </summary>
		public virtual bool supportsMemberCaching() {
			return (this.ignoreCache() == false);
		}
		
		/// <summary>
		/// Reports whether the last lookup was exact; only the first-member fallback in
		/// getMember_int sets this to false.
		/// </summary>
		public override bool isLastGetMemberAccessExact() {
			return this.lastGetMemberAccessWasExact;
		}
		
		/// <summary>
		/// Drops the supported and requested presentation lists, the provider link and the member
		/// cache. Methods that read the provider or the member map cannot be used afterwards.
		/// </summary>
		public override void destroy() {
			this.supportedPresentation = null;
			this.requestedPresentation = null;
			this.providerInfoObject = null;
			if ((this.members != null)) {
				this.members.clear();
			}
			this.members = null;
		}
		
		/// <summary>
		/// A characteristic is its own root. An attribute climbs through its containers until it
		/// reaches a characteristic, and anything else has no root.
		/// </summary>
		public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic getRootCharacteristic() {
			if ((this is global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic)) {
				return ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic)(this));
			}
			if ((this is global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttribute)) {
				global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttribute attribute = ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttribute)(this));
				global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttributeContainer container = attribute.getAttributeContainer();
				if ((container is global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic)) {
					return ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic)(container));
				}
				if ((container is global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IAttributeBase)) {
					return ((global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IAttributeBase)(container)).getRootCharacteristic();
				}
			}
			return null;
		}
		
		/// <summary>
		/// Wraps a fresh provider component list in a consumer component list tied to this info
		/// object's session anchor.
		/// </summary>
		public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList createSelectionComponentList() {
			global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponentList providerComponentList = this.getProviderMemberAccessor().createSelectionComponentList();
			global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection.IComponentListBase componentList = global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection.ComponentList.createObject(((global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.InfoObjectMemberAccessor)(this)).getSessionAnchor(), this, providerComponentList);
			return componentList;
		}
		
		public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent createSelectionComponent(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent component) {
			return this.createSelectionComponent(component, false);
		}
		
		/// <summary>
		/// Narrows getMembersExit to single-member exits; other exit kinds give null.
		/// </summary>
		public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ISingleMemberExit getSingleMemberExit(string name) {
			global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IMembersExit exit = this.getMembersExit(name);
			if (((exit != null) 
						&& (exit is global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ISingleMemberExit))) {
				return ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ISingleMemberExit)(exit));
			}
			return null;
		}
		
		public virtual string getText() {
			return this.providerInfoObject.getText();
		}
		
		/// <summary>
		/// Empties the consumer member cache; members are recreated on their next lookup.
		/// </summary>
		public virtual void clearMemberCache() {
			this.members.clear();
		}
		
		/// <summary>
		/// Renders this object's state DOM under its name.
		/// </summary>
		public override string ToString() {
			return global::dramevel.ip.bi.bics.dataaccess.@base.impl.StateDomConverterServices.getString(((global::dramevel.ip.bi.@base.service.xml.IStateDomWriter)(this)), this.getName(), 5L);
		}
		
		/// <summary>
		/// Caches a member created elsewhere, keyed by its provider object, under the same rules as
		/// getMember except that the key type is not checked.
		/// </summary>
		protected internal virtual void registerNewMember(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember member) {
			if (((member.getType() != global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.LITERAL_MEMBER) 
						&& (this.ignoreCache() == false))) {
				this.members.put(((global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember)(((global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess)(member)).getProviderObject())), member);
			}
		}
		
		/// <summary>
		/// Filters the full exit list, loading it first if needed, down to single-member exits.
		/// </summary>
		public virtual global::java.util.List getSingleMemberExits() {
			global::java.util.List exits = this.getMembersExits();
			global::java.util.ArrayList singleExits = new global::java.util.ArrayList(exits.size());
			for (global::java.util.Iterator iter2 = exits.iterator(); iter2.hasNext(); ) {
				global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IMembersExit exit = ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IMembersExit)(iter2.next()));
				if ((exit is global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ISingleMemberExit)) {
					singleExits.add(exit);
				}
			}
			return singleExits;
		}
		
		/// <summary>
		/// Increments before returning, so the first id handed out is 1.
		/// </summary>
		public virtual int getNewMemberId() {
			this.memberIdCounter++;
			return this.memberIdCounter;
		}
		
		protected internal virtual int getMemberIdCounter() {
			return this.memberIdCounter;
		}
		
		public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.ISelectorBase getSelectorBase() {
			return this.selector;
		}
		
		public virtual global::dramevel.ip.bi.km.@base.MetaObjectType getType() {
			return global::dramevel.ip.bi.km.@base.MetaObjectType.INFOOBJECT;
		}
		
		/// <summary>
		/// Document metadata is not tracked for info objects; the created and updated getters
		/// return null.
		/// </summary>
		public virtual string getCreatedBy() {
			return null;
		}
		
		public virtual global::java.util.Date getCreatedOn() {
			return null;
		}
		
		public virtual string getUpdatedBy() {
			return null;
		}
		
		public virtual global::java.util.Date getUpdatedOn() {
			return null;
		}
		
		/// <summary>
		/// Counts as having documents only when the document list exists and is not empty; document
		/// errors caught in getDocuments count as none.
		/// </summary>
		public virtual bool hasDocuments() {
			global::dramevel.ip.bi.bics.dataaccess.consumer.km.IBIResourceList documentList = this.getDocuments();
			if (((documentList != null) 
						&& (documentList.size() > 0))) {
				return true;
			}
			return false;
		}
		
		public virtual bool hasAlternativeName() {
			return this.providerInfoObject.hasAlternativeName();
		}
		
		public virtual string getAlternativeName() {
			return this.providerInfoObject.getAlternativeName();
		}
		
		/// <summary>
		/// Only providers with presentation metadata support can mark the info object as document
		/// relevant.
		/// </summary>
		public virtual bool isDocumentRelevant() {
			return ((this.providerInfoObject is global::dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdPresentationSupport) 
						&& ((global::dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdPresentationSupport)(this.providerInfoObject)).isDocumentRelevant());
		}
		
		/// <summary>
		/// Reads one presentation type's settings from a DOM node. The binding attribute is applied
		/// first, and a non-null binding ends reading for every type except RESULT_SET. Otherwise,
		/// PRESENTATION children replace the list's content. Each is resolved by name in the
		/// supported list or, failing that, through Presentation.get and the best match among
		/// supported presentations. Unresolved names are skipped. Returns true on every path.
		/// </summary>
		protected internal virtual bool readPresentationsFromDom(global::dramevel.ip.bi.@base.service.xml.IDomReader domReader, global::dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType presentationType) {
			global::dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType bindingType = global::dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.get(domReader.getAttributeString("binding"));
			this.bindPresentationType(presentationType, bindingType);
			if (((bindingType != null) 
						&& (presentationType != global::dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.RESULT_SET))) {
				return true;
			}
			global::dramevel.ip.bi.bics.dataaccess.@base.IRestrictedModifiableList presentations = this.getPresentationsForType(presentationType);
			if (domReader.hasChildren()) {
				presentations.clear();
				domReader.firstChild();
				global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList availablePresentations = this.getPresentations();
				do {
					if ("PRESENTATION".Equals(domReader.getName())) {
						string presAsString = domReader.getString();
						global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation = ((global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation)(availablePresentations.get(presAsString)));
						if ((presentation == null)) {
							presentation = global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.get(presAsString);
							if ((presentation != null)) {
								presentation = global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.searchForBestMatch(availablePresentations.unmodifiableList(), presentation);
							}
						}
						if ((presentation != null)) {
							presentations.add(presentation);
						}
					}
				}
				while (domReader.next());
				// An empty result gets one fallback entry: the first of TEXT,
				// DISPLAY_KEY_MIXED_COMPOUNDMENT and DISPLAY_KEY that is supported, or else the
				// first supported presentation.
				if ((presentations.size() == 0)) {
					if (this.getPresentations().contains(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.TEXT)) {
						presentations.add(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.TEXT);
					}
					else {
						if (this.getPresentations().contains(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY_MIXED_COMPOUNDMENT)) {
							presentations.add(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY_MIXED_COMPOUNDMENT);
						}
						else {
							if (this.getPresentations().contains(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY)) {
								presentations.add(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY);
							}
							else {
								if ((this.getPresentations().size() > 0)) {
									presentations.add(((global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation)(this.getPresentations().get(0))));
								}
							}
						}
					}
				}
				// Closes the child traversal opened by firstChild; reached only when there were
				// children.
				domReader.childrenCompleted();
			}
			return true;
		}
		
		public virtual global::dramevel.ip.bi.@base.application.@base.ValueType getMemberNameValueType() {
			return this.providerInfoObject.getMemberValueType();
		}
		
		public virtual global::dramevel.ip.bi.@base.application.@base.SemanticValueType getSemanticalType() {
			if (this.hasSemanticalType()) {
				return ((global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderInfoObjectSemanticalTypeSupport)(this.getProviderObject())).getSemanticalType();
			}
			return null;
		}
		
		protected internal override global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IInfoObjectBase getMemberAccessorInfoObject() {
			return this;
		}
		
		/// <summary>
		/// Providers without presentation support use the plain SELECTOR type.
		/// </summary>
		public virtual global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.SelectionPresentationType getDefaultSelectorPresentation() {
			if ((this.providerInfoObject is global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationSupport)) {
				return this.getProviderMemberAccessor().getDefaultSelectorPresentation();
			}
			else {
				return global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.SelectionPresentationType.SELECTOR;
			}
		}
		
		public virtual bool hasBusinessObjectContext() {
			if ((this.getBusinessObjectContext() != null)) {
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// Null until setupExitExtensions has found an extension with exit presentations.
		/// </summary>
		public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.customerexits.masterdata.IInfoObjectExtension[] getExtensions() {
			return this.infoObjectExtensions;
		}
		
		/// <summary>
		/// Preparation for member access runs the exit extensions for the MEMBER_ACCESS
		/// presentations.
		/// </summary>
		protected internal override void prepareMembersForMemberAccess(global::java.util.Collection members) {
			this.retrieveExitPresentations(members, global::dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.MEMBER_ACCESS);
		}
		
		/// <summary>
		/// Custom presentations carry their own maximum length, and standard ones ask the
		/// provider's presentation metadata. Without that metadata, the length is 0.
		/// </summary>
		public virtual int getPresentationLength(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation) {
			if (presentation.isCustomPresentation()) {
				return presentation.getCustomValueMaxLength();
			}
			else {
				if ((this.providerInfoObject is global::dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdPresentationSupport)) {
					return ((global::dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdPresentationSupport)(this.providerInfoObject)).getPresentationLength(presentation);
				}
			}
			return 0;
		}
		
		/// <summary>
		/// Maps a member that may belong to another info object onto this one. Members of this
		/// object are returned unchanged. From a compatible characteristic, literals are copied
		/// into a new literal, exits are looked up by name, nodes are found in this
		/// characteristic's assigned hierarchy, and other members are looked up by name, converting
		/// between compound and non-compound keys. From anything else, an attribute of this
		/// container with the member's info object name resolves it; otherwise the result is null.
		/// </summary>
		public override global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember getMember(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember member) {
			this.lastGetMemberAccessWasExact = true;
			if ((member == null)) {
				return null;
			}
			if ((member.getInfoObject() == this)) {
				return member;
			}
			global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject memberInfoObject = member.getInfoObject();
			if ((memberInfoObject is global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic)) {
				// An incompatible characteristic is a program error, not a miss.
				if ((this.isCompatible(memberInfoObject) == false)) {
					throw new global::dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException();
				}
				if ((member is global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ILiteralMember)) {
					global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ILiteralMember literalMember = ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ILiteralMember)(member));
					global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ILiteralMember literalMemberForThisInfoObject = this.createPresentationLiteralMember();
					literalMemberForThisInfoObject.setValue(literalMember.getPresentation(), literalMember.getValue(literalMember.getPresentation()));
					return literalMemberForThisInfoObject;
				}
				else {
					if ((member is global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IMembersExit)) {
						global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IMembersExit exit = ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IMembersExit)(member));
						return this.getMembersExit(exit.getName());
					}
					else {
						if ((member.getType().isNode() 
									&& (this is global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic))) {
							global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic characteristic = ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic)(this));
							if ((characteristic.isHierarchyAssigned() == false)) {
								return null;
							}
							global::dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INodeType nodeType = characteristic.getHierarchy().getNodeType(((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INode)(member)).getNodeType().getName());
							if ((nodeType == null)) {
								return null;
							}
							return nodeType.getMember(member.getName());
						}
						else {
							// Example: from a compound source, its KEY_NOT_COMPOUND value is
							// looked up here by name. From a non-compound source into a compound
							// object, a literal member whose KEY_NOT_COMPOUND is set to the source
							// name is returned instead of a lookup.
							if ((member.getInfoObject().isCompound() != this.isCompound())) {
								if (member.getInfoObject().isCompound()) {
									return this.getMember(member.getValue(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY_NOT_COMPOUND));
								}
								else {
									global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ILiteralMember wantedMember = this.createPresentationLiteralMember();
									wantedMember.setValue(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY_NOT_COMPOUND, member.getName());
									return wantedMember;
								}
							}
							else {
								return this.getMember(member.getName());
							}
						}
					}
				}
			}
			else {
				if ((this is global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttributeContainer)) {
					global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttribute attribute = ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttributeContainer)(this)).getAttribute(memberInfoObject.getName());
					if ((attribute != null)) {
						if ((member is global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ILiteralMember)) {
							global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ILiteralMember literalMember2 = ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ILiteralMember)(member));
							global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ILiteralMember optional = attribute.createPresentationLiteralMember();
							optional.setValue(literalMember2.getPresentation(), literalMember2.getValue(literalMember2.getPresentation()));
							return optional;
						}
						else {
							if ((member is global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IMembersExit)) {
								global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IMembersExit me = ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IMembersExit)(member));
								return attribute.getMembersExit(me.getName());
							}
							else {
								return attribute.getMember(member.getName());
							}
						}
					}
				}
			}
			return null;
		}
		
		/// <summary>
		/// DEFAULT means following the default level, which is returned in its place.
		/// </summary>
		public virtual global::dramevel.ip.bi.bics.dataaccess.@base.constants.VisualizationLevel getVisualizationLevel() {
			if (this.hasDefaultVisualizationLevel()) {
				return this.defaultVisualizationLevel;
			}
			return this.visualizationLevel;
		}
		
		public virtual global::dramevel.ip.bi.bics.dataaccess.@base.constants.VisualizationLevel getDefaultVisualizationLevel() {
			return this.defaultVisualizationLevel;
		}
		
		/// <summary>
		/// Reuses one single-member component for every call. Each call replaces its member, so the
		/// component holds the member passed most recently.
		/// </summary>
		public virtual string getInputStringForMember(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember member) {
			if ((this.inputStringFormatter == null)) {
				this.inputStringFormatter = ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.ISingleMember)(this.createSelectionComponent(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.SINGLE_MEMBER)));
			}
			this.inputStringFormatter.set(member);
			return this.inputStringFormatter.getInputString();
		}
		
		/// <summary>
		/// RESULT goes to getResultMember, which throws here; all other types are decoded by part
		/// count.
		/// </summary>
		public override global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember getMemberByIdentifier(global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType memberType, string[] components) {
			this.lastGetMemberAccessWasExact = true;
			if ((memberType == global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.RESULT)) {
				return this.getResultMember();
			}
			else {
				return this.getMemberByIdentifierInternal(memberType, components);
			}
		}
		
		/// <summary>
		/// Global identifiers are decoded the same way as local ones.
		/// </summary>
		public override global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember getMemberByGlobalIdentifier(global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType memberType, string[] components) {
			this.lastGetMemberAccessWasExact = true;
			if ((memberType == global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.RESULT)) {
				return this.getResultMember();
			}
			else {
				return this.getMemberByIdentifierInternal(memberType, components);
			}
		}
		
		/// <summary>
		/// Built anew on each call through the type dispatch and not put into the member cache.
		/// </summary>
		public override global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember getNullMember() {
			global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember nullMember = this.getProviderNullMember();
			if ((nullMember != null)) {
				return this.createMemberAllTypes(nullMember);
			}
			else {
				return null;
			}
		}
		
		public override global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember getEmptyMember() {
			global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember emptyMember = this.getProviderEmptyMember();
			if ((emptyMember != null)) {
				return this.createMemberAllTypes(emptyMember);
			}
			else {
				return null;
			}
		}
		
		/// <summary>
		/// Scans the cache for the first entry holding the member and removes it. Literals, and
		/// objects that ignore caching, are skipped, matching what registerNewMember stores.
		/// </summary>
		protected internal virtual void removeMember(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember member) {
			if (((member.getType() != global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.LITERAL_MEMBER) 
						&& (this.ignoreCache() == false))) {
				global::java.util.Iterator iter2 = this.members.entrySet().iterator();
				while (iter2.hasNext()) {
					global::java.util.MapEntry entry2 = ((global::java.util.MapEntry)(iter2.next()));
					if (entry2.getValue().Equals(member)) {
						iter2.remove();
						break;
					}
				}
			}
		}
		
		/// <summary>
		/// Only providers with unique-aware cache support can report a conversion exit.
		/// </summary>
		public virtual bool hasConversionExit() {
			return ((this.providerInfoObject is global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessCacheUniqueSupport) 
						&& ((global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessCacheUniqueSupport)(this.providerInfoObject)).hasConversionExit());
		}
		
		/// <summary>
		/// Explicit interface form that forwards to the virtual getSelector.
		/// </summary>
		global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext.getSelector() {
			return this.getSelector();
		}
	}
}
