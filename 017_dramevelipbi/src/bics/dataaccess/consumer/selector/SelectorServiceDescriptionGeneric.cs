/*
 * Holds the description of a selector service, much of it restored from a view XML document. The
 * view can be given as a string, a stream or a ready DOM reader. Each setter stores it and then
 * calls analyseViewXml, which walks the SERVICE_DESCRIPTION elements and hands each child to
 * analyseViewXmlDetail. Children that step does not claim, if they carry text, become extension
 * properties. The detail step fills the customer exit descriptions, the pre-selection space XML,
 * the characteristic names and two structure member lists. A view given as a string is parsed into
 * a reader only when one is first requested, and afterSetup drops both the string and the reader.
 */
using System.Runtime.CompilerServices;
using java.io;
using java.lang;
using java.util;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection;
using dramevel.ip.bi.@base.application.customerexits;
using dramevel.ip.bi.@base.application.rri;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.application.service.@base;
using dramevel.ip.bi.@base.application.variableprocessor;
using dramevel.ip.bi.@base.service.objectfactory;
using dramevel.ip.bi.@base.service.xml;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.selector {
	[Implements(new string[] {"dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelectorServiceDescriptionGeneric"})]
	[Signature("<S::Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/ISelector;>Lcom/sap/ip/bi/base/application/service/base/BaseSystemServiceDescription<TS;>;Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/ISelectorServiceDescriptionGeneric<TS;>;")]
	public class SelectorServiceDescriptionGeneric : BaseSystemServiceDescription, ISelectorServiceDescriptionGeneric {
		// These three lists are created once in the constructor and are cleared, not replaced, on
		// each analysis, so a list obtained from a getter stays the same object across setViewXml
		// calls.
		[Signature("Ljava/util/List<Ljava/lang/String;>;")]
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private List characteristicNames;
		
		[Signature("Ljava/util/List<Ljava/lang/String;>;")]
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private List structure1MemberNames;
		
		[Signature("Ljava/util/List<Ljava/lang/String;>;")]
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private List structure2MemberNames;
		
		private IVariableContainerBase variableContainer;
		
		private bool ignoreViewVariableValues;
		
		private IResultProperties rriResultProperties;
		
		private IOBNReceiverParameters obnParameters;
		
		// xmlString and xmlReader hold the view in two forms; the setters that take a reader or a
		// stream set the string to null.
		private string xmlString;
		
		private IDomReader xmlReader;
		
		[Signature("Ljava/util/List<Lcom/sap/ip/bi/base/application/customerexits/IExitServiceDescription;>;")]
		private List exitServices;
		
		private ITransientHierarchyRepository transientHierarchyRepository;
		
		private string preSpaceXml;
		
		private ISelection preSelectionSpace;
		
		[LineNumberTable(new byte[] {
			73, 107, 167, 135, 102, 169
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getViewXml() {
			// A stored string wins over the reader, so a view set as text comes back exactly as it
			// was given.
			if (xmlString != null)
				return xmlString;
			
			// Without a string, the reader's ToString form is returned; the result is null when
			// neither form is present.
			IDomReader d = getViewXmlDomReader();
			if (d != null)
				return d.ToString();
			
			return null;
		}
		
		[LineNumberTable(new byte[] {
			93, 118, 102, 166
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IDomReader getViewXmlDomReader() {
			// The reader is built at most once per stored string; setViewXml(string) nulls the
			// reader so the next call rebuilds it.
			if (xmlReader == null && xmlString != null) {
				domReaderByString();
				// When domReaderByStream succeeds, its reader replaces the one built from the
				// string; if it meets an unsupported encoding, the string-built reader stays in
				// place.
				domReaderByStream();
			}
			return xmlReader;
		}
		
		[LineNumberTable(new byte[] {
			102, 120
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void domReaderByString() {
			xmlReader = DomReaderWriterFactory.createDomReader(xmlString, true, true, "BICS_VIEW");
		}
		
		[LineNumberTable(new byte[] {
			107, 98, 145, 103, 101, 178, 127, 19,
			191, 24, 150, 159, 0, 191, 22, 127,
			19, 166
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void domReaderByStream() {
			try {
				ByteArrayInputStream stream;
				// Looks for the encoding named in the XML declaration so that the text is turned
				// into bytes in that same encoding.
				int encodingStart = String.instancehelper_indexOf(xmlString, "<?xml version=\"1.0\" encoding=\"");
				if (encodingStart >= 0) {
					// 30 is the length of the searched prefix, so encodingStart now points at the
					// first character of the encoding name; for a declaration with
					// encoding="ISO-8859-1", the substring up to the next quote is ISO-8859-1.
					encodingStart += 30;
					int index = String.instancehelper_indexOf(xmlString, "\"", encodingStart);
					try {
						stream = new ByteArrayInputStream(String.instancehelper_getBytes(xmlString, String.instancehelper_substring(xmlString, encodingStart, index)));
					} catch (UnsupportedEncodingException) {
						// An encoding name the platform does not support falls back to UTF-8.
						stream = new ByteArrayInputStream(String.instancehelper_getBytes(xmlString, "UTF-8"));
					}
				} else {
					// Without a declared encoding, the text is encoded as UTF-8.
					stream = new ByteArrayInputStream(String.instancehelper_getBytes(xmlString, "UTF-8"));
				}
				xmlReader = DomReaderWriterFactory.createDomReader(stream, true, true, "BICS_VIEW");
			} catch (UnsupportedEncodingException) {
			}
		}
		
		[Throws(new string[] {"java.lang.CloneNotSupportedException"})]
		[LineNumberTable(391)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object clone() {
			return base.clone();
		}
		
		[LineNumberTable(new byte[] {
			160, 75, 103, 103, 102
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setViewXml(string xml) {
			xmlString = xml;
			// Dropping the reader makes analyseViewXml build a fresh one from the new string
			// instead of walking the previous document.
			xmlReader = null;
			analyseViewXml();
		}
		
		[LineNumberTable(new byte[] {
			160, 211, 135, 134, 134, 107, 166, 149,
			166, 107, 198, 140, 107, 184, 136, 166,
			136, 166
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void analyseViewXml() {
			IDomReader i = getViewXmlDomReader();
			if (i == null)
				return;
			
			i.restart();
			if (i.hasChildren()) {
				i.firstChild();
				do {
					// Only SERVICE_DESCRIPTION elements at the top level are analysed. Each one
					// found resets the parsed state first, so with several such elements the last
					// one's characteristics, members and properties remain.
					if (String.instancehelper_equals("SERVICE_DESCRIPTION", i.getName())) {
						resetForViewXmlAnalysis();
						if (i.hasChildren()) {
							i.firstChild();
							do {
								// Children the detail step does not claim are stored as extension
								// properties under their element name, but only when they carry
								// text.
								if (!analyseViewXmlDetail(i) && i.getString() != null)
									getPropertiesExt().put(i.getName(), i.getString());
							} while (i.next());
							// Each firstChild is paired with childrenCompleted after its loop, so
							// the walk returns to the enclosing level before continuing.
							i.childrenCompleted();
						}
					}
				} while (i.next());
				i.childrenCompleted();
			}
		}
		
		[LineNumberTable(new byte[] {
			160, 87, 115, 103, 102
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setViewXml(InputStream inputStream) {
			// The stream is parsed at once and the string is cleared, so later getViewXml calls
			// return this reader's ToString form.
			IDomReader i = xmlReader = DomReaderWriterFactory.createDomReader(inputStream, true, true, "BICS_VIEW");
			
			xmlString = null;
			analyseViewXml();
		}
		
		[LineNumberTable(new byte[] {
			160, 106, 135, 134, 108, 127, 7, 198
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void getViewXml(OutputStream outputStream) {
			string v = getViewXml();
			if (v != null) {
				try {
					// Writes the view as UTF-8 whatever encoding its declaration names. The writer
					// is flushed but not closed, so the caller's stream stays open, and an
					// IOException is swallowed.
					OutputStreamWriter outputStreamWriter = new OutputStreamWriter(outputStream, "UTF-8");
					outputStreamWriter.write(v);
					outputStreamWriter.flush();
				} catch (IOException) {
				}
			}
		}
		
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/base/application/customerexits/IExitServiceDescription;>;")]
		[LineNumberTable(new byte[] {
			160, 251, 107, 172
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual List getCustomerExitServiceDescriptions() {
			// Created on first use with room for two entries, so this getter never returns null.
			if (exitServices == null)
				exitServices = new ArrayList(2);
			
			return exitServices;
		}
		
		[LineNumberTable(new byte[] {
			160, 137, 135, 144, 139, 107, 166, 117,
			118, 113, 177, 107, 103, 198, 115, 136,
			166, 141, 139, 166, 98, 117, 109, 103,
			98, 117, 107, 134, 117, 103, 141, 136,
			134, 98, 117, 110, 107, 134, 117, 104,
			144, 136, 134, 162
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual bool analyseViewXmlDetail(IDomReader domReader) {
			// Returns true when the element was consumed here; false tells analyseViewXml to treat
			// it as a plain property. Being virtual, it can be overridden to handle more element
			// names.
			string name = domReader.getName();
			if (String.instancehelper_equals("CUSTOMER_EXITS", name)) {
				// Exit descriptions are cleared only here and not in resetForViewXmlAnalysis, so a
				// view without a CUSTOMER_EXITS element keeps the exits already present.
				getCustomerExitServiceDescriptions().clear();
				if (domReader.hasChildren()) {
					domReader.firstChild();
					do {
						if (String.instancehelper_equals("CUSTOMER_EXIT", domReader.getName())) {
							// Each CUSTOMER_EXIT element becomes a new exit description created
							// with this description's session anchor. Its name and type attributes
							// set the subtype and type, and each of its child elements becomes an
							// extension property of that exit.
							IExitServiceDescription t = (IExitServiceDescription) IExitService.SERVICE_TYPE.createServiceDescription(getSessionAnchor());
							t.setSubTypeName(domReader.getAttributeString("name"));
							t.setType(domReader.getAttributeString("type"));
							if (domReader.hasChildren()) {
								Map v = t.getPropertiesExt();
								domReader.firstChild();
								do {
									v.put(domReader.getName(), domReader.getString());
								} while (domReader.next());
								domReader.childrenCompleted();
							}
							getCustomerExitServiceDescriptions().add(t);
						}
					} while (domReader.next());
					domReader.childrenCompleted();
				}
				return true;
			}
			if (String.instancehelper_equals("PRE_SELECTION_SPACE", domReader.getName())) {
				// The whole PRE_SELECTION_SPACE element, tags included, is kept as XML text and is
				// not parsed further here.
				string xml = domReader.toString(domReader.getCurrentNode());
				setPreSelectionSpaceXml(xml);
				return true;
			}
			if (String.instancehelper_equals("CHARACTERISTICS", domReader.getName())) {
				if (domReader.hasChildren()) {
					domReader.firstChild();
					do {
						if (String.instancehelper_equals("CHARACTERISTIC", domReader.getName())) {
							string str = domReader.getString();
							// Names are appended in document order to a list cleared by
							// resetForViewXmlAnalysis, and repeated names are kept.
							getCharacteristicNames().add(str);
						}
					} while (domReader.next());
					domReader.childrenCompleted();
				}
				return true;
			}
			if (!String.instancehelper_equals("STRUCTURE_MEMBERS", domReader.getName()))
				return false;
			// The structure attribute selects the list: 0 for the first structure, 1 for the
			// second. Any other value makes getStructureMemberNames throw
			// IllegalArgumentException, but only once a MEMBER child is met.
			int index = (int)domReader.getAttributeInt("structure");
			if (domReader.hasChildren()) {
				domReader.firstChild();
				do {
					if (String.instancehelper_equals("MEMBER", domReader.getName())) {
						string memberName = domReader.getString();
						List t = getStructureMemberNames(index);
						t.add(memberName);
					}
				} while (domReader.next());
				domReader.childrenCompleted();
			}
			return true;
		}
		
		public virtual IVariableContainerBase getVariableContainer() {
			return variableContainer;
		}
		
		public virtual void setVariableContainer(IVariableContainerBase variableContainer) {
			this.variableContainer = variableContainer;
		}
		
		public virtual void setIgnoreViewVariableValues(bool ignoreValues) {
			ignoreViewVariableValues = ignoreValues;
		}
		
		public virtual bool getIgnoreViewVariableValues() {
			return ignoreViewVariableValues;
		}
		
		public virtual void setRRIResult(IResultProperties rriProperties) {
			rriResultProperties = rriProperties;
		}
		
		public virtual IResultProperties getRRIResult() {
			return rriResultProperties;
		}
		
		[LineNumberTable(new byte[] {
			18, 233, 52, 139, 139, 235, 73
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal SelectorServiceDescriptionGeneric(ServiceType serviceType)
			: base(serviceType) {
			characteristicNames = new ArrayList();
			structure1MemberNames = new ArrayList();
			structure2MemberNames = new ArrayList();
		}
		
		[LineNumberTable(103)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IOBNReceiverParameters createOBNReceiverParameters() {
			// Returns a new parameters object that is not stored until it is passed to
			// setOBNReceiverParameters.
			return new OBNReceiverParameters();
		}
		
		public virtual IOBNReceiverParameters getOBNReceiverParameters() {
			return obnParameters;
		}
		
		public virtual void setOBNReceiverParameters(IOBNReceiverParameters parameters) {
			obnParameters = parameters;
		}
		
		[LineNumberTable(118)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getViewXml(IObjectFactory objectFactory) {
			// The object factory is ignored; this and the other factory overloads delegate to the
			// versions without it.
			return getViewXml();
		}
		
		[LineNumberTable(138)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IDomReader getViewXmlDomReader(IObjectFactory objectFactory) {
			return getViewXmlDomReader();
		}
		
		[LineNumberTable(new byte[] {
			160, 70, 103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setViewXml(string xml, IObjectFactory objectFactory) {
			setViewXml(xml);
		}
		
		[LineNumberTable(new byte[] {
			160, 82, 103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setViewXml(InputStream inputStream, IObjectFactory objectFactory) {
			setViewXml(inputStream);
		}
		
		[LineNumberTable(new byte[] {
			160, 94, 103, 103, 102
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setViewXml(IDomReader reader) {
			xmlReader = reader;
			xmlString = null;
			analyseViewXml();
		}
		
		[LineNumberTable(new byte[] {
			160, 101, 103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void getViewXml(OutputStream outputStream, IObjectFactory objectFactory) {
			getViewXml(outputStream);
		}
		
		public virtual ITransientHierarchyRepository getTransientHierarchyRepository() {
			return transientHierarchyRepository;
		}
		
		public virtual void setTransientHierarchyRepository(ITransientHierarchyRepository transientHierarchyRepository) {
			this.transientHierarchyRepository = transientHierarchyRepository;
		}
		
		protected internal override void afterSetup() {
			// Only the raw view is dropped; names, exits and properties already parsed from it
			// stay.
			this.xmlString = null;
			this.xmlReader = null;
		}
		
		public virtual void setPreSelectionSpaceXml(string preSelectionSpaceXml) {
			preSpaceXml = preSelectionSpaceXml;
		}
		
		public virtual string getPreSelectionSpaceXml() {
			return preSpaceXml;
		}
		
		[Signature("()Ljava/util/List<Ljava/lang/String;>;")]
		public virtual List getCharacteristicNames() {
			return characteristicNames;
		}
		
		[Signature("(I)Ljava/util/List<Ljava/lang/String;>;")]
		[LineNumberTable(new byte[] {
			161, 41, 102, 103, 103, 135
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual List getStructureMemberNames(int i) {
			// Indexes 0 and 1 map to the two structure lists; for example,
			// getStructureMemberNames(2) throws IllegalArgumentException.
			if (i == 0)
				return structure1MemberNames;
			
			if (i == 1)
				return structure2MemberNames;
			
			throw new IllegalArgumentException();
		}
		
		[LineNumberTable(new byte[] {
			160, 125, 103, 102
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void resetForViewXmlAnalysis() {
			// Extension properties, characteristics and structure members are cleared here. Exits
			// are handled elsewhere.
			Map map = getPropertiesExt();
			map.clear();
			characteristicNames.clear();
			structure1MemberNames.clear();
			structure2MemberNames.clear();
		}
	}
}
