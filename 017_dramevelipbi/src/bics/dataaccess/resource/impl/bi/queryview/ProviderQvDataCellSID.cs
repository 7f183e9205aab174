/*
 * Maps between integer SIDs and the text values of the characteristic this data cell is based on,
 * keeping the pairs in one cache map that every lookup method reads and fills. The constructor
 * fixes the characteristic name and id. From the metadata structure it also works out whether new
 * members are allowed and whether value help exists. getSidForValue first searches the cache,
 * then, depending on those flags, asks the member accessor, returns a fixed SID, or calls the
 * BICS_PROV_GET_SID function. getValueForSid fills the cache from member and presentation tables
 * on its first use and once more after refreshMappingCache, and falls back to the SID as text.
 */
using System;

using System.Collections.Generic;
using ikvm.@internal;
using ikvm.runtime;

using java;
using java.lang;
using java.util;
using java.awt;

using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.application.service.rfcproxy;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview{
	[IKVM.Attributes.ImplementsAttribute(new string[]{"dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvDataCellMemberAccess"})]
	public class ProviderQvDataCellSID : ProviderQvDataCell, IProviderQvDataCellMemberAccess {
		// Lets getValueForSid rescan the tables once on a cache miss. It starts true, is cleared
		// after each scan and is set again only by refreshMappingCache.
		private bool mappingRefresh;
		
		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private string chanm;
		
		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private int chanmid;
		
		private bool allowNew;
		
		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private bool f4support;
		
		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private bool newMasterDataSupported;
		
		// SID-to-value cache. It stays null until the first method that stores an entry creates
		// it, and put replaces any earlier value for the same SID.
		[IKVM.Attributes.SignatureAttribute("Ljava/util/Map<Ljava/lang/Integer;Ljava/lang/String;>;")]
		private java.util.Map mappings;
		
		// Member accessor found by getMemberAccessor or injected through setMemberAccessor; once
		// it is non-null it is returned without another search.
		private dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport memberAccessor;
		
		// Selector service created at most once by getMemberAccessor. It is kept even when none of
		// its characteristics matches.
		private dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderSelector masterDataSelector;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{92, 104})]
		public ProviderQvDataCellSID(IRfcStructure metaDataCell, ProviderQueryView queryView, bool resetCache):this(metaDataCell, queryView){
		}

		// After the branches below, allowNew and f4support are never both true: each branch either
		// sets f4support only when allowNew is false, or sets allowNew to the negation of
		// f4support. Example: HAS_NO_CHECK_TABLE present and false, with F4 support true, gives
		// allowNew false and f4support true.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{16, 234, 51, 231, 78, 113, 241, 97, 176, 113, 123, 103, 101, 167, 181, 113, 123, 103, 101, 167, 165, 113, 248, 69, 140})]
		public ProviderQvDataCellSID(IRfcStructure metaDataCell, ProviderQueryView queryView)
            :base(metaDataCell, queryView) {
            ProviderQvDataCellSID a = this;
            this.mappingRefresh = true;
            this.chanm = metaDataCell.getString("BASED_ON_CHANM");
            this.chanmid = metaDataCell.getInt("BASED_ON_CHANMID");
            // The plain check-table field is preferred. The BW4 variant is read only when the
            // plain one is absent, and both are handled the same way.
            if (metaDataCell.hasField("HAS_NO_CHECK_TABLE")) {
                this.allowNew = metaDataCell.getBoolean("HAS_NO_CHECK_TABLE");
                if (!this.allowNew && metaDataCell.getBoolean("BASED_ON_CHA_F4_SUPPORT")) {
                    this.f4support = true;
                } else {
                    this.f4support = false;
                }
            } else if (metaDataCell.hasField("HAS_NO_CHECK_TABLE_BW4")) {
                this.allowNew = metaDataCell.getBoolean("HAS_NO_CHECK_TABLE_BW4");
                if (!this.allowNew && metaDataCell.getBoolean("BASED_ON_CHA_F4_SUPPORT")) {
                    this.f4support = true;
                } else {
                    this.f4support = false;
                }
            } else {
                // Neither check-table field exists, so the F4 flag alone decides: value help on
                // means new members are not allowed, and value help off means they are.
                ProviderQvDataCellSID b = this;
                var f4supportdcl = metaDataCell.getBoolean("BASED_ON_CHA_F4_SUPPORT");
                f4support = f4supportdcl;
                b.allowNew = !f4support;
            }
            // Read once here, so later changes in the query view do not change which branch
            // getSidForValue takes.
            this.newMasterDataSupported = queryView.isNewMasterDataSupported();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{160, 147, 107, 108, 120, 118, 12, 232, 72, 139, 139, 105, 102, 226, 69, 237, 69, 139, 105, 102, 159, 29, 194, 119, 103, 119, 114, 104, 105, 127, 3, 130, 142, 107, 203, 113, 174, 116, 138})]
		public virtual Integer getSidForValue(string value){
			// Reverse lookup over the cache that compares each stored value with the given text.
			// Its cost grows with the number of cached entries, and the first match the iteration
			// reaches is returned.
			if (mappings != null) {
				Set a = mappings.entrySet();
				Iterator b = a.iterator();
				while (b.hasNext()) {
					var next = b.next();
					var mapEntry = (MapEntry)next;
                    if (java.lang.String.instancehelper_equals((string)mapEntry.getValue(), value))
                        return (Integer)mapEntry.getKey();
				}
			}
			// With new master data supported, only the cached member lookup is tried, and only
			// when value help exists. Any miss yields the fixed SID 2000009000 rather than null,
			// and nothing is cached for it.
			if (this.newMasterDataSupported) {
				if (this.f4support) {
					Integer c = this.getSidForValueWithMemberAccess(value, true);
					if (c != null)
						return c;
				}
				return new Integer(2000009000);
			} else if (!this.allowNew) {
				Integer d = this.getSidForValueWithMemberAccess(value, false);
				if (d == null)
					((dramevel.ip.bi.@base.application.message.IMessageProducer)this.queryView.getApplication().getMessageManagerBase()).addMessage(dramevel.ip.bi.@base.application.message.Level.WARNING, ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.resource.impl.bi.exceptions.BicsResourceBwRuntimeException).TypeHandle), "NoMasterDataCell", new object[]{this.getCharactersticTextForMessage(), value});
				return d;
			} else {
				
                // New members are allowed and new master data is not supported, so the SID comes
                // from the function call. If the graceful creation yields null, the method returns
                // null without calling anything.
                var rfcProxy = ((ProviderSelectionObject)queryView).getRfcProxy();
				var createFunctionWithGracefulFailure = rfcProxy.createFunctionWithGracefulFailure("BICS_PROV_GET_SID");
				if(createFunctionWithGracefulFailure != null){
				
                    IRfcFunction e = createFunctionWithGracefulFailure;
					e.getImportingParameters().set("I_CHARACTERISTIC_NAME", this.chanm);
					e.getImportingParameters().set("I_VALUE", value);

					e.execute();
					IRfcStructure f = e.getExportingParameters();
					// Input flagged invalid returns null and leaves the cache unchanged.
					if(f.hasField("E_INVALID_INPUT") && f.getBoolean("E_INVALID_INPUT")) return null;
					int i = f.getInt("E_SID");
					if(mappings == null) {
						mappings = new HashMap();
					}
					// The cache stores the converted value when one is returned, so a later lookup
					// with the caller's original text may miss that entry and call the function
					// again.
					if(f.hasField("E_VALUE_CONVERTED")) {
						value = f.getString("E_VALUE_CONVERTED");
					}
					mappings.put(Integer.valueOf(i), value);
					return Integer.valueOf(i);
				}
                return null;
			}
		}
		
		// The first call creates the cache and fills it from the tables, then clears
		// mappingRefresh. If getSidForValue already created the cache, that scan is skipped, and
		// the flag, still true from the constructor, lets the first miss scan instead. Scanning
		// moves the current row of both tables. A SID still missing after that returns null for 0.
		// Any other SID posts a warning and comes back as text, so 42 gives "42", which is not
		// cached.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{118, 171, 107, 114, 102, 140, 118, 136, 200, 231, 69, 119, 198, 107, 114, 102, 140, 118, 136, 200, 167, 215, 102, 102, 194, 127, 34, 199})]
		public virtual string getValueForSid(int sid, IRfcTable members, IRfcTable memberPresentation) {
			IRfcTable a = members;
			IRfcTable b = memberPresentation;
			if (mappings == null) {
				mappings = new HashMap();
				IRfcTableRow c = a.getTableRowByFieldValue("NODE_TYPE_ID", this.chanmid);
				if (c != null) {
					a.setRow(c.getRow());
					// A do-while fits because setRow already placed the cursor on the first row
					// whose NODE_TYPE_ID equals chanmid. The walk runs to the table's end, and the
					// check skips rows of other node types between matches.
					do {
						if (a.getInt("NODE_TYPE_ID") == this.chanmid) {
							fillMappings(a, b);
						}
					} while (a.nextRow());
				}
				mappingRefresh = false;
			}
			var d = (string)mappings.get(Integer.valueOf(sid));
			if (d == null) {
				if (mappingRefresh) {
					IRfcTableRow e = a.getTableRowByFieldValue("NODE_TYPE_ID", this.chanmid);
					if (e != null) {
						a.setRow(e.getRow());
						do {
							if (a.getInt("NODE_TYPE_ID") == this.chanmid) {
								fillMappings(a, b);
							}
						} while (a.nextRow());
					}
					mappingRefresh = false;
					d = (string)mappings.get(Integer.valueOf(sid));
				}
				if (d == null) {
					// SID 0 is treated as no value: it returns null with no warning.
					if (sid == 0) 
                        return null;
					((dramevel.ip.bi.@base.application.message.IMessageProducer)this.queryView.getApplication().getMessageManagerBase()).addMessage(dramevel.ip.bi.@base.application.message.Level.WARNING, ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.resource.impl.bi.exceptions.BicsResourceBwRuntimeException).TypeHandle), "NoMasterDataCell", new object[]{this.getCharactersticTextForMessage(), Integer.ToString(sid)});
					d = Integer.ToString(sid);
				}
			}
			return d;
		}

		// Reads only the cache and never scans tables or calls the backend. It returns null when
		// the cache is missing or has no entry for the SID.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{160, 214, 124, 146})]
		public virtual string getMappedValueForSid(Integer sid) {
			if (mappings != null && mappings.containsKey(sid)) {
				return (string)mappings.get(sid);
			}
			return null;
		}

		// Existing entries stay. Only the next miss in getValueForSid may rescan the tables, which
		// overwrites entries with the same SID and adds new ones.
		public virtual void refreshMappingCache() {
			mappingRefresh = true;
		}

		// Reads the current members row. The presentation indexes are 1-based, hence setRow(d -
		// 1). It checks presentation rows d to e inclusive and stores, under MEMBER_ID, the VALUE
		// of the first row whose PRESENTATION is 2. Example: FROM 5 and TO 7 check table rows 4, 5
		// and 6, and if none matches no entry is added. If FROM is greater than TO, no row is
		// checked.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{160, 113, 108, 108, 108, 105, 103, 113, 109, 116, 133, 231, 58, 232, 72})]
		private void fillMappings(IRfcTable a, IRfcTable b) {
			int c = a.getInt("MEMBER_ID");
			int d = a.getInt("PRESENTATION_INDEX_FROM");
			int e = a.getInt("PRESENTATION_INDEX_TO");
			b.setRow(d - 1);
			for (int f = d; f <= e; f ++) {
				if (b.getInt("PRESENTATION") == 2) {
					string i = b.getString("VALUE");
					mappings.put(Integer.valueOf(c), i);
					break;
				}
				b.nextRow();
			}
		}

		// Builds the text for NoMasterDataCell warnings. It starts with the first structure
		// member's text, or both members' texts combined by ComponentSerializer, or KEYFIGURE when
		// there is no first member. The characteristic name follows in parentheses, for example
		// KEYFIGURE followed by a space and the name in brackets. resolveAndRelease yields the
		// finished string.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{160, 239, 112, 107, 108, 112, 114, 101, 159, 3, 108, 109, 108})]
		private string getCharactersticTextForMessage(){
			dramevel.ip.bi.util.builder.bi.BiStringBuilder bi = dramevel.ip.bi.util.builder.bi.BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(ProviderQvDataCell).TypeHandle));
			if (structureMember_1 == null) {
				bi.append("KEYFIGURE");
			} else {
				if (structureMember_2 == null) {
					bi.append(structureMember_1.getText());
				} else {
					bi.append(dramevel.ip.bi.bics.dataaccess.@base.impl.ComponentSerializer.serialize(structureMember_1.getText(), structureMember_2.getText()));
				}
			}
			bi.append(" (");
			bi.append(this.chanm);
			bi.append(")");
			return bi.resolveAndRelease();
		}

		// b selects getCachedMember when true and getMember when false, both keyed by the display
		// key. A found member's id and display-key value go into the cache and the id is returned.
		// A null accessor or no member gives null, and getMemberAccessor may throw before either
		// lookup.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{159, 58, 67, 102, 127, 9, 101, 159, 9, 102, 103, 107, 139, 127, 3, 142})]
		private Integer getSidForValueWithMemberAccess(string a, bool b) {
			int c = b ? 1 : 0;
			dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember d;
			if (c == 0) {
				d = this.getMemberAccessor() == null ? null : ((ProviderInfoObject)this.memberAccessor).getMember(a, Presentation.DISPLAY_KEY);
			} else {
				d = this.getMemberAccessor() == null ? null : ((ProviderInfoObject)this.memberAccessor).getCachedMember(a, Presentation.DISPLAY_KEY);
			}
			if (d != null) {
				ProviderInfoObjectMember e = (ProviderInfoObjectMember)d;
				if (mappings == null) {
					mappings = new HashMap();
				}
				mappings.put(Integer.valueOf(e.getId()), e.getValue(Presentation.DISPLAY_KEY));
				return Integer.valueOf(e.getId());
			}
			return null;
		}

        // Returns the stored accessor if present. Otherwise it creates the selector once, for this
        // characteristic only, with the query view's system alias, due date and info provider
        // name. It then takes the first characteristic whose name equals chanm and that supports
        // member access. If none qualifies it throws InvalidCharacteristic; it returns null only
        // when service creation yields null.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 161, 1, 107, 167, 107, 123, 118, 103, 109, 113, 127, 2, 159, 3, 107, 113, 98, 101, 108, 127, 2, 108, 231, 60, 232, 71, 191, 5 })]
        private dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport getMemberAccessor() {
            if (this.memberAccessor != null) {
                return this.memberAccessor;
            }
            if (this.masterDataSelector == null) {
                dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderSelectorServiceDescription a = (IProviderSelectorServiceDescription)dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderSelector.SERVICE_TYPE_SELECTOR.createServiceDescription(this.queryView.getApplication());
                a.setSystemAlias(this.queryView.getSystemDescription().getSystemAlias());
                java.util.List b = a.getCharacteristicNames();
                b.add(this.chanm);
                a.setDueDate(this.queryView.getDueDate());
                a.getPropertiesExt().put("INFO_PROVIDER", this.queryView.getInfoProvider().getName());
                this.masterDataSelector = (IProviderSelector)((IServiceDescription)a).createService(this.queryView.getApplication(), this.queryView);
            }
            if (this.masterDataSelector != null) {
                java.util.Iterator c = masterDataSelector.getCharacteristics().iterator();
                while (c.hasNext()) {
                    dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristic d = (IProviderCharacteristic)c.next();
                    if (java.lang.String.instancehelper_equals(this.chanm, d.getName()) && d is IProviderMemberAccessSupport) {
                        this.memberAccessor = (IProviderMemberAccessSupport)d;
                        return this.memberAccessor;
                    }
                }
                // Reached only when the selector exists but none of its characteristics qualifies.
                // Because the selector stays cached, later calls repeat this search and throw
                // again.
                dramevel.ip.bi.bics.dataaccess.resource.impl.bi.exceptions.BicsResourceBwRuntimeException.hst();
                throw java.lang.Throwable.__unmap((System.Exception)new dramevel.ip.bi.bics.dataaccess.resource.impl.bi.exceptions.BicsResourceBwRuntimeException("InvalidCharacteristic", new object[]{this.chanm}));
            }
            return null;
        }
		public virtual bool supportsValueHelp() {
			return f4support;
		}

		public virtual string getBaseCharacteristicName() {
			return chanm;
		}
		
		// Replaces any accessor found lazily. Passing null makes the next getMemberAccessor search
		// the selector again.
		public virtual void setMemberAccessor(IProviderMemberAccessSupport memberAccessor) {
			this.memberAccessor = memberAccessor;
		}

		public virtual bool isNewMemberAllowed() {
			return allowNew;
		}

		// When new master data is not supported and value help exists, the request is ignored and
		// allowNew is forced false, so in that mode both flags are never true together. In every
		// other case the flag is set as asked. Example: newMasterDataSupported false, f4support
		// true and allow true give allowNew false, so getSidForValue takes the member lookup path.
		public virtual void setNewMemberAllowed(bool allow) {
			int a = allow ? 1 : 0;
			if (!newMasterDataSupported && f4support) {
				allowNew = false;
			} else {
				allowNew = a != 0;
			}
		}
	}
}
