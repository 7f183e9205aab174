namespace dramevel.ip.bi.bics.dataaccess.consumer.km.selection
{
    using System;
    using System.Runtime.CompilerServices;
    using global::dramevel.ip.bi.@base.application.service;
    using global::dramevel.ip.bi.@base.@event;
    using global::dramevel.ip.bi.bics.dataaccess.consumer.km.source;
    using global::dramevel.ip.bi.bics.dataaccess.consumer.queryview;
    using global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
    using global::dramevel.ip.bi.bics.dataaccess.consumer.selector;
    using global::dramevel.ip.bi.bics.dataaccess.consumer.km.metadata;
    using global::java;
    using global::java.util;
    using IKVM.Attributes;
    
    
    /// <summary>
    /// Contract for the system service that finds documents attached to query views, data cells,
    /// members and meta objects. It is both a system service and an event source, so callers obtain
    /// it from the session by SERVICE_TYPE and register listeners for the event types declared
    /// below.
    /// </summary>
    [Implements(new string[] {
                "dramevel.ip.bi.base.application.service.ISystemService", 
                "dramevel.ip.bi.base.event.IEventSource"})]
    public interface IDocumentsSelectionService : ISystemService, IEventSource
    {
        
        // The Signature attribute keeps the generic binding between the service description type
        // and this service type for Java callers; the C# field itself is the non-generic
        // ServiceType.
        [Signature("Lcom/sap/ip/bi/base/application/service/ServiceType<Lcom/sap/ip/bi/bics/dataaccess/consumer/km/selection/IDocumentsSelectionServiceDescription;Lcom/sap/ip/bi/bics/dataaccess/consumer/km/selection/IDocumentsSelectionService;>;")]
        new static readonly ServiceType SERVICE_TYPE = ServiceType.create("DOCUMENTS_SELECTION_SERVICE", ikvm.runtime.Util.getClassFromTypeHandle(typeof(IDocumentsSelectionService).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(IDocumentsSelectionServiceDescription).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(impl.DocumentsSelectionServiceDescription).TypeHandle));

        /**
         *  The event type for event DOCUMENTS_CHANGED.<p>
         *
         *  <p>Detailed Description:</p>
         *  <p>This event is rased when the Documents have changed.</p>
         *
         *  <p>Event data are:</p>
         *    <ul>
         *    <li>data:     null<li>
         *    </ul>
         *
         *<pre>
         *  // How to register your method to be executed on this event:
         *  iIEventSourceReceiver.addEvenListener(
         *    IDocumentsSelectionService.DOCUMENTS_CHANGED,
         *    new IEventReceiver(...)
         *  );
         *</pre>
         */
        static readonly EventType DOCUMENTS_CHANGED;

        /**
         *  The event type for event DOCUMENTS_CONTENT_CHANGED.<p>
         *
         *  <p>Detailed Description:</p>
         *  <p>The members of QueryView have changed.</p>
         *
         *  <p>Event data are:</p>
         *    <ul>
         *    <li>data:     null<li>
         *    </ul>
         *
         *<pre>
         *  // How to register your method to be executed on this event:
         *  session.addEventListener(
         *    IDocumentsSelectionService.DOCUMENTS_CONTENT_CHANGED,
         *    new IEventReceiver(...)
         *  );
         *</pre>
         */
        static readonly EventType DOCUMENTS_CONTENT_CHANGED;

        // Third event type of this service, raised through raiseEvent like the two above; only its
        // name ties it to documents being created or deleted.
        static readonly EventType DOCUMENTS_NEW_OR_DELETED;
        
        /**
         * Returns all documents to a document enabled element and a specific document type.
         * <p>
         * Example:
         * <pre>
         * &lt;%
         *       IDocumentsSelectionService dss = session.getSystemService(IDocumentsSelectionService.SERVICE_TYPE);
         *       IDictionary dict = session.getDictionary();
         *
         *       IDocumentType idt = (IDocumentType) dict.getObject(
         *               IDocumentType.CLASS_NAME,
         *               "1234"
         *       );
         *       // First get all documents of a specific document type and some query cells or parent elements:
         *       IBIResourceList ibirlDocs = dss.getDocuments( qv, /*Query Cells or Parent Element* /, idt );
         *
         *       %&gt;
         *         &lt;table cellspacing="2" cellpadding="0"&gt;
         *           &lt;tr&gt;
         *
         *           &lt;td&gt;Document Type&lt;/td&gt;
         *
         *           &lt;td&gt;Infoobject Type&lt;/td&gt;
         *
         *           &lt;td&gt;User&lt;/td&gt;
         *
         *           &lt;td&gt;Name&lt;/td&gt;
         *
         *           &lt;td&gt;Change Date&lt;/td&gt;
         *
         *           &lt;td&gt;Change Link&lt;/td&gt;
         *         &lt;/tr&gt;
         *         &lt;% while (ibirlDocs.hasNext()) {%&gt;
         *         &lt;tr&gt;
         *           &lt;td&gt;&lt;%=ibirlDocs.getResource().getKmResourceType().getName() %&gt; &lt;// document type name &gt;&lt;/td&gt;
         *           &lt;td&gt;&lt;%=ibirlDocs.getResource().getInfoObjectReferenceType().getName() %&gt; &lt;// info object name &gt;&lt;/td&gt;
         *           &lt;td&gt;&lt;%=ibirlDocs.getResource().getUser() %&gt; &lt;// user name &gt;&lt;/td&gt;
         *           &lt;td&gt;&lt;%= ibirlDocs.getResource().toString()  %&gt; &lt;// name &gt;&lt;/td&gt;
         *           &lt;td&gt;&lt;%=ibirlDocs.getResource().getChangedAt() %&gt; &lt;// changed at &gt;&lt;/td&gt;
         *           &lt;td&gt;
         *               &lt;form id="previewOfAllDocuments" action="bijsp/km/selection/preview.jsp"&gt; &lt;!--  name of the jsp-Page --&gt;
         *                <input type="hidden" id="classname" name="classname" value="&lt;%=ibirlDocs.getResource().getClass().getName() %&gt;" />
         *                <input type="hidden" id="resourceid" name="resourceid" value="&lt;%=ibirlDocs.getResource().getId() %&gt;" />
         *                <input type="hidden" id="sessionId" name="sessionId" value="&lt;% session.getId(); %&gt;" />
         *                <input type="submit" name="doctest" value="Preview document"/>
         *               &lt;/form&gt;
         *           &lt;/td&gt;
         *         &lt;/tr&gt;
         *         &lt;% } %&gt;
         *         &lt;/table&gt;
         *</pre>
         *@param ide may not be null, may not be a member.
         *@param idt may not be null
         *@return the documents as IBIResourceList. All documents of the document enabled element and the specified document type. May not be null, may be empty.
         **/
        [Throws(new string[] {
                    "dramevel.ip.bi.km.base.BIKmBaseException"})]
        IBIResourceList getDocuments(IDocumentsEnabled ide, IDocumentType idt);

        /**
         * Returns all cells in all non-hidden members of a data provider which effectively have documents as IPivotBaseCells with the documents
         * attached. This method performs the corresponding check for each cell and each corresponding
         * document type and should therefore be used as rarely as possible.
         * <p>
         * Note  that hierarchical members or members representing virtual free characteristics may have effective
         * documents but not corresponding cells in the pivot table.
         * </p>
         * <p>
         * Example:
         * <pre>
         * &lt;%
         *       IDocumentsSelectionService dss = session.getSystemService(IDocumentsSelectionService.SERVICE_TYPE);
         *
         *       Set s = dss.getCellsWithDocuments(qv);
         *
         *       Iterator it = s.iterator();
         *       while (it.hasNext()) {
         *       %&gt;
         *       &lt;%=((PivotBaseCell) it.next()).getLabel()%&gt;
         *       &lt;% }%&gt;
         *</pre>
         *@param iqv may not be null
         *@return A Set of PivotBaseCells, may be empty.
         **/
        [Throws(new string[] {
                    "dramevel.ip.bi.km.base.BIKmBaseException"})]
        [Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQueryView;)Ljava/util/Set<Lcom/sap" +
            "/ip/bi/bics/dataaccess/consumer/queryview/resultset/IRsDataCell;>;")]
        Set getCellsWithDocuments(IQueryView iqv);

        /**
         * Checks if a data cell has documents.
         * <p>
         * This method can only be applied to cells of a data provider that is in document mode.
         * </p>
         *<p>
         * Example:
         * <pre>
         * &lt;%
         * // first get IRsData object from data provider to get IRsDataCell (two alternatives)
         * IResultSet irs = ( IResultSet ) qv.getDataProvider().getRsData().getResultSet( IRsData.ROW_AXIS );
         * qv.getDataProvider().getRsData().next();
         * IRsDataCell irdc = ( IRsDataCell ) qv.getDataProvider().getRsData().getMemberForCell( irs.getRsData() );
         *
         * // Pivotbasecell
         * IRsDataCell irdc = ((IPivotBaseCell) qv.getPivotTable().getRowGridArea().getRowGrid().getRowList().get(0)).getRsDataCell();
         *
         * IDocumentsSelectionService dss =  session.getSystemService(IDocumentsSelectionService.SERVICE_TYPE);
         *
         * boolean descision = dss.hasDocuments( irdc );
         *
         * if (descision) {
         * %&gt;
         *     &lt;h1&gt;HAS DOCUMENTS&lt;/h1&gt;
         * &lt;% }
         * else {
         * %&gt;
         *     &lt;h1&gt;DON'T HAVE DOCUMENTS&lt;/h1&gt;
         * &lt;% }%&gt;
         *</pre>
         *@param irdc not null, may not be a have a null-id (must be resource)
         *@return true or false
         **/
        [Throws(new string[] {
                    "dramevel.ip.bi.km.base.BIKmBaseException"})]
        bool hasDocuments(IRsDataCell irdc);

        /**
         * Returns all documents attached to a data cell.
         *<p>
         * This method can only be applied to cells of a data provider that is in document mode.
         * </p>
         * <p>
         * Example:
         * <pre>
         * &lt;%
         * // how to get IRsDataCell object
         * IResultSet irs = ( IResultSet ) qv.getDataProvider().getRsData().getResultSet( IRsData.ROW_AXIS );
         * qv.getDataProvider().getRsData().next();
         * IRsDataCell irdc = ( IRsDataCell ) qv.getDataProvider().getRsData().getMemberForCell( irs.getRsData() );
         *
         * // alternative to get IRsDataCell from Pivotbasecell
         * // IRsDataCell irdc = ((PivotBaseCell) qv.getPivotTable().getRowGridArea().getRowGrid().getRowList().get(0)).getRsDataCell();
         *
         * // Service for Documents from DataCell
         * IDocumentsSelectionService dss =  session.getSystemService(IDocumentsSelectionService.SERVICE_TYPE);
         *
         * // The documents to the DataCell
         * IBIResourceList ibirl = dss.getDocuments( irdc );
         * %&gt;
         * &lt;table&gt;
         * &lt;% while (ibirl.hasNext()) {
         * %&gt;
         * &lt;tr&gt;
         *   &lt;td&gt;&lt;%=ibirl.getResource().getKmResourceType().getName() %&gt;&lt;/td&gt;
         *   &lt;td&gt;&lt;%=ibirl.getResource().getInfoObjectReferenceType().getName() %&gt;&lt;/td&gt;
         *   &lt;td&gt;&lt;%=ibirl.getResource().getUser() %&gt;&lt;/td&gt;
         *   &lt;td&gt;&lt;%=ibirl.getResource().getChangedAt() %&gt;&lt;/td&gt;
         *   &lt;td&gt;&lt;%=ibirl.getResource().toString() %&gt; &lt;/td&gt;
         * &lt;/tr&gt;
         * &lt;% } %&gt;
         *</pre>
         *@param irdc must not be null, may not be a member (must be resource)
         *@return IBIResourceList or IBIResourceListItem, may not be null, may be empty
         **/
        [Throws(new string[] {
                    "dramevel.ip.bi.km.base.BIKmBaseException"})]
        IBIResourceList getDocuments(IRsDataCell irdc);

        /**
         * Returns all documents selected by a selection object.
         * <p>
         * Example:
         *<pre>
         * &lt;%
         * IDocumentsSelectionService dss = session.getSystemService(IDocumentsSelectionService.SERVICE_TYPE);
         *
         * ISelection selection = dss.getSelection( ide /* document enabled element found reference of documents and type * /);
         *
         * selection.setFilter( IFilter.CLASS_NAME_CHARACTERISTICMEMBER, "0CALDAY", 2, null, IOperator.BT, IConstant.LONG, "20090101", "20090201", null );
         * selection.setFilter( IFilter.CLASS_NAME_CHARACTERISTICMEMBER, "0COSTELM", 2, null, IOperator.BT, IConstant.LONG,
         *               "0","2", null );
         *
         * IBIResourceList ibirl = null;
         *
         * ibirl = selection.getResourceList();
         *
         * %&gt;
         * &lt;table&gt;
         * &lt;% while (ibirl.hasNext()) {
         * %&gt;
         * &lt;tr&gt;
         *   &lt;td&gt;&lt;%=ibirl.getResource().getKmResourceType().getName() %&gt;&lt;/td&gt;
         *   &lt;td&gt;&lt;%=ibirl.getResource().getInfoObjectReferenceType().getName() %&gt;&lt;/td&gt;
         *   &lt;td&gt;&lt;%=ibirl.getResource().getUser() %&gt;&lt;/td&gt;
         *   &lt;td&gt;&lt;%=ibirl.getResource().getChangedAt() %&gt;&lt;/td&gt;
         *   &lt;td&gt;&lt;%=ibirl.getResource().toString() %&gt; &lt;/td&gt;
         * &lt;/tr&gt;
         * &lt;% } %&gt;
         *</pre>
         *@param ide may not be null, may not be a member.
         *@return ISelection, may not be null
         **/
        [Throws(new string[] {
                    "dramevel.ip.bi.km.base.BIKmBaseException"})]
        ISelection getSelection(IDocumentsEnabled ide);

        /**
         * Filters a Set of IRsDataCells returned by getCellsWithDocuments(IQueryView) for cells which
         * have a particular set of documents attached. This is more performant than
         * already calling hasDocuments for a set of
         * cells (i.e. this method uses searches to retrieve the set).
         * <p>
         * Note  that hierarchical members or members representing virtual free characteristics may have effective
         * documents but not corresponding cells in the pivot table.
         * </p>
         * <p>
         * Example:
         * <pre>
         * &lt;%
         * IDocumentsSelectionService dss = session.getSystemService(IDocumentsSelectionService.SERVICE_TYPE);
         *
         * String str = "9AC6B4F4C51E523ACBD814CC58651F33";
         * IDocumentType idt = ( IDocumentType ) dict.getObject( IDocumentType.CLASS_NAME, str);
         *
         * Set s = dss.getCellsWithDocuments(qv);
         *
         * Iterator it = s.iterator();
         * while (it.hasNext()) {
         * %&gt;
         * &lt;%=((PivotBaseCell) it.next()).getLabel()%&gt;
         * &lt;% }%&gt;
         *</pre>
         *
         *@param iqv may not be null
         *@param s all data cells from one axis from a pivot (result of  getCellsWithDocuments(IQueryView])), may not be null,
         *may be a Set with one row or column, may have cells with and cells without Documents,  all cells must be row or
         *all cells must be columns
         *@return a Set with cells with the specified document types attached. Every cell represents a row or a column, All documents of this row or column must be of the type of the specified document types, May not be null, may be empty
         **/
        [Throws(new string[] {
                    "dramevel.ip.bi.km.base.BIKmBaseException"})]
        Set getCellsWithDocuments(IQueryView iqv, Set s);

        /**
         * Returns documents attached to the members of a data provider.
         *
         * <p>
         * Example:
         * <pre>
         * &lt;%
         * IDocumentsSelectionService ss =  session.getSystemService(IDocumentsSelectionService.SERVICE_TYPE);
         *
         * IBIResourceList ibirl = ss.getQueryViewDocuments( qv /*query view* / );
         *
         * %&gt;
         * &lt;table&gt;
         * &lt;% while (ibirl.hasNext()) {
         * %&gt;
         * &lt;tr&gt;
         *   &lt;td&gt;&lt;%=ibirl.getResource().getKmResourceType().getName() %&gt;&lt;/td&gt;
         *   &lt;td&gt;&lt;%=ibirl.getResource().getInfoObjectReferenceType().getName() %&gt;&lt;/td&gt;
         *   &lt;td&gt;&lt;%=ibirl.getResource().getUser() %&gt;&lt;/td&gt;
         *   &lt;td&gt;&lt;%=ibirl.getResource().getChangedAt() %&gt;&lt;/td&gt;
         *   &lt;td&gt;&lt;%=ibirl.getResource().toString() %&gt; &lt;/td&gt;
         * &lt;/tr&gt;
         * &lt;% } %&gt;
         *
         *</pre>
         *
         *@param iqv may not be null
         *@return documents as IBIResourceList, may contain documents more than once, may not be null, may be empty
         **/
        [Throws(new string[] {
                    "dramevel.ip.bi.km.base.BIKmBaseException"})]
        IBIResourceList getQueryViewDocuments(IQueryView iqv);

        /**
         * Returns documents by members using a Collection as input parameter.
         *
         * <p>
         * Example:
         * <pre>
         * &lt;%@ page import="java.util.*" %&gt;
         * &lt;%
         *     IRsData irsd = qv.getDataProvider().getRsData();
         *     IResultSet irs = irsd.getResultSet( IRsData.ROW_AXIS );
         *     Collection c = ICollections.createCollection(Collection.INITIAL_SIZE_5);
         *     // put all members from row axis in a collection and get their documents; select the next element from the resultset = get
         *     //first element
         *     while (irsd.next() != null) {
         *         c.add(irsd.getMemberForCell(irs.getRsData()));
         *     }
         *
         *     IDocumentsSelectionService ss =  session.getSystemService(IDocumentsSelectionService.SERVICE_TYPE);
         *     // get documents of document type 4202 by members
         *     IDocumentContainer idc = ss.getMemberDocuments( c /*collection of kind of members* / , idt/* IDocumentType* / );
         *
         *     IIterator it = idc.keyIterator();
         *     while (it.hasNext()) {
         *
         *         Object mem = ((IRsDataCell) it.next()).getMember();
         *         IBIResourceList ibirl = idc.getResourceList( mem );
         *         while (ibirl.hasNext()) {
         *
         * %&gt;
         * &lt;table&gt;
         *   &lt;tr&gt;
         *     &lt;td&gt;&lt;%=ibirl.getResource().getKmResourceType().getName() %&gt;&lt;/td&gt;
         *     &lt;td&gt;&lt;%=ibirl.getResource().getInfoObjectReferenceType().getName() %&gt;&lt;/td&gt;
         *     &lt;td&gt;&lt;%=ibirl.getResource().getUser() %&gt;&lt;/td&gt;
         *     &lt;td&gt;&lt;%=ibirl.getResource().getChangedAt() %&gt;&lt;/td&gt;
         *     &lt;td&gt;&lt;%=ibirl.getResource().toString() %&gt; &lt;/td&gt;
         *   &lt;/tr&gt;
         * &lt;% } } %&gt;
         *
         *</pre>
         *
         *@param c may not be null, may be empty, may only have members (member cells)
         *@param idt may not be null
         *@return Documents in a container, may not be null, may be empty
         **/
        [Throws(new string[] {
                    "dramevel.ip.bi.km.base.BIKmBaseException"})]
        IDocumentContainer getMemberDocuments(Collection c, IDocumentType idt);
        
        /**
         * Returns all documents to a member of a ICharactersitic and the specified docuemnt type.<p>
         * This method can be used for navigation to the member the is assigned to the DataBrowserQuery of the view
         */
        [Throws(new string[] {
                    "dramevel.ip.bi.km.base.BIKmBaseException"})]
        IBIResourceList getCharacteristicMemberDocuments(ICharacteristicMember icm, IDocumentType idt);

        // Returns the member of the given characteristic that the query view refers to; the result
        // can be passed to getCharacteristicMemberDocuments together with a document type.
        [Throws(new string[] {
                    "dramevel.ip.bi.km.base.BIKmBaseException"})]
        ICharacteristicMember getInfoObjectMember(IQueryView iqv, ICharacteristic ic);

        /**
         * Returns the Documents to a MetaObject.
         *
         * @param imo must not be null
         * @param idt must not be null
         * @return all documents assigned to the specified IDocumentType and object.
         */
        [Throws(new string[] {
                    "dramevel.ip.bi.km.base.BIKmBaseException"})]
        IBIResourceList getMetaDocuments(IMetaObject imo, IDocumentType idt);

        /**
         * Returns the source configuration.
         * @return ISourceConfiguration may not be null
         */
        ISourceConfiguration getSourceConfiguration();
        
        /**
         * The HashMap should have the following keys: <b>"dimName"</b>
         * (name of the dimensions as String), <b>"chars"</b> (ArrayList of
         * Strings with the technical name of the infoobject) <br /> -> sets
         * all members and direct jumps to preview etc. <br />
         *
         *@return HashMap with all members
         */
        [Signature("()Ljava/util/HashMap<Ljava/lang/String;Ljava/util/List<*>;>;")]
        HashMap getAllMembers();
        
        /**
         * Sets a given HashMap with all Members into the object.
         *
         *@param hm HashMap with all members
         */
        [Signature("(Ljava/util/HashMap<Ljava/lang/String;Ljava/util/List<*>;>;)V")]
        void setAllMembers(HashMap hm);
        
        /**
         * Raises an event with the specified {@link EventType}.
         * The {@link EventType} can be found in {@link EventType} class description.
         *
         * @param et the {@link EventType} of the event to raise
         */
        void raiseEvent(EventType et);

        /**
         * Raises an event with the specified {@link EventType} and event data.
         * The {@link EventType} and the corresponding data format can be found
         * in {@link EventType} class description.
         *
         * @param et the {@link EventType} of the event to raise
         * @param o the data to raise
         */
        void raiseEvent(EventType et, object o);
        
        // Returns the selector used by this service.
        ISelector getSelector();
        
        // Nested holder that exposes the interface's static fields as ordinary class fields,
        // because callers in the other language cannot read static fields declared on an interface
        // directly.
        [HideFromJava]
        public sealed class __Fields
        {
            /// <summary>
            /// Each field here copies the interface field of the same name, so a change to one of
            /// those values must be made on the interface, not here.
            /// </summary>
            public static readonly ServiceType SERVICE_TYPE = IDocumentsSelectionService.SERVICE_TYPE;
            public static readonly EventType DOCUMENTS_CHANGED = IDocumentsSelectionService.DOCUMENTS_CHANGED;
            public static readonly EventType DOCUMENTS_CONTENT_CHANGED = IDocumentsSelectionService.DOCUMENTS_CONTENT_CHANGED;
            public static readonly EventType DOCUMENTS_NEW_OR_DELETED = IDocumentsSelectionService.DOCUMENTS_NEW_OR_DELETED;
            private __Fields()
            {
            }
        }
    }
}
