/*
 * Tracks whether a result set is in sync with its data, reports changes to the manager, and serves
 * read-only views of its cells, alerts and serialized state. The notify methods set the flags
 * resultSetIsInSync, resultSetNewData and resultSetChangeOnlyNewData and then call
 * manager.notifyResultSetChanged with an event type picked for the change. checkNewLines validates
 * entered data-entry cells, passes their provider objects to the provider result set for
 * verification, and then copies newly entered characteristic member keys into the row tuple
 * elements. State can be written as XML or DOM but not read back: every setter of state throws.
 * When allSelectionsForOneCharacteristicAreInvalid is set, several accessors return empty, false
 * or null without touching the provider.
 */
using System;

using java.util;

using dramevel.ip.bi.@base.application.@base.impl;
using dramevel.ip.bi.@base.application.message;
using dramevel.ip.bi.@base.application.statistic;
using dramevel.ip.bi.@base.application.variableprocessor;
using dramevel.ip.bi.@base.application.variableprocessor.variants;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.service.formatter;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.datacells;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.matrix;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.elements;
using dramevel.ip.bi.bics.dataaccess.consumer.km;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset
{
public partial class ResultSet:EventSource,IResultSetBaseInt,IResultSetBase,IResultSet,IStateSerializer,IStateDomReader,IStateDomWriter,IQvContext,IContext,IEventSource,IDocumentsEnabled,IRsAlertContext,IVariableRequestor,IEventListener,ISessionBoundObject,IEventSourceBase,IDestructible,IVariableRequestorBase,IResultSetDeltaUpdate{public virtual Iterator getDataCellsIterator(int columnFrom, int rowFrom, int columnTo, int rowTo){
// Returns an empty iterator when the selection is invalid; otherwise the inclusive end coordinates
// become counts, so columns 2 to 4 pass a width of 4-2+1=3.
if(allSelectionsForOneCharacteristicAreInvalid){List list=Collections.emptyList();return (list).iterator();}return ((IRsMatrixData)(dataCells)).getDataCellsIterator(columnFrom,rowFrom,columnTo-columnFrom+1,rowTo-rowFrom+1);}public virtual bool supportsDeltaLoad(){
// setInSync sets both the in-sync flag and the only-new-data flag, which notifyDataChanged may
// clear again.
if(noDeltaLoadSupported){return false;}return true;}public virtual void  setInSync(){resultSetIsInSync=true;resultSetChangeOnlyNewData=true;}
/// <summary>
/// Any event delivered to this listener raises IllegalStateException.
/// </summary>
public virtual void  onEvent(IEvent @event){throw new global::java.lang.IllegalStateException();}
/// <summary>
/// The only-new-data flag survives a data change while resultSetNewData is set, so a change after
/// notifyHasNewData still counts as new data only.
/// </summary>
public virtual void  notifyDataChanged(){resultSetIsInSync=false;if(!resultSetNewData){resultSetChangeOnlyNewData=false;}}
public virtual void  notifyHasNewData(){
// Cached reference data is cleared before listeners receive RESULT_SET_NEW_DATA.
resultSetIsInSync=false;resultSetNewData=true;if(queryResultReferenceData!=null){
// An out-of-sync result set is not rebuilt here; when in sync, setup runs first and
// post-processing is then marked stale.
queryResultReferenceData.clear();}manager.notifyResultSetChanged(EventTypes.RESULT_SET_NEW_DATA);}public virtual void  notifyZeroSuppression(){
// Dropping the documents field forces a fresh fetch. A variable submit runs setup inside a
// GET_RESULT_SET statistic event, using its return value as the counter, and does nothing when
// there is no provider variable requestor.
if(isInSync()){setup();setPostProcessingOutOfSync();}}public virtual void  notifyDocumentsChange(){this.documents=null;}public virtual void  notifyVariablesSubmit(){if(providerVariableRequestor!=null){IStatisticEvent statEvent=statisticsManager.startEvent(IStatisticEventTypes.GET_RESULT_SET);statEvent.setCounter(setup());statisticsManager.endEvent(statEvent);manager.notifyResultSetChanged(IResultSet.RESULT_SET_CHANGED);}}
/// <summary>
/// The exception argument is ignored; the no-argument overload handles it.
/// </summary>
public virtual void  notifyExceptionChange(IQvException exception){notifyExceptionChange();}
/// <summary>
/// Both list notifications pick the event from the visual selection state: a partial selection
/// sends RESULT_SET_CHANGED, a full one RESULT_SET_POST_PROCESSING. An aggregation change only sets
/// its flag and reports a generic state change.
/// </summary>
public virtual void  notifyPredefinedMembersListChange(){predefinedMemberListChanged=true;setPostProcessingOutOfSync();EventType et;if(!queryView.getVisualSelectionStateForResultSet().isAll()){et=EventTypes.RESULT_SET_CHANGED;}else {et=EventTypes.RESULT_SET_POST_PROCESSING;}manager.notifyResultSetChanged(et);}public virtual void  notifyListCalculationChange(){listCalculationChanged=true;notifyPostProcessing();EventType et;if(!queryView.getVisualSelectionStateForResultSet().isAll()){et=EventTypes.RESULT_SET_CHANGED;}else {et=EventTypes.RESULT_SET_POST_PROCESSING;}manager.notifyResultSetChanged(et);}public virtual void  notifyResultAggregationChange(){resultAggregationChanged=true;notifyGenericStateChanged();}public virtual bool hasDocuments(){
// True only for a non-null, non-empty document list.
if(allSelectionsForOneCharacteristicAreInvalid){return false;}IBIResourceList list=getDocuments();if(list!=null&&list.size()>0){return true;}return false;}
public virtual IRsAxisTupleDataCellDetails getDataCellDetails() {
// Null when the selection is invalid; otherwise the data cells supply the details.
if(allSelectionsForOneCharacteristicAreInvalid){return null;}return dataCells.getDataCellDetails();}
/// <summary>
/// Returns false when the provider query view cannot check new lines, and true when there are
/// neither new values nor a changed lock state. Invalid values on the rows axis are checked before
/// the columns axis; either one adds its messages to the global message manager and returns false.
/// </summary>
public virtual bool checkNewLines(bool autoSubmit, bool noMessages, bool fillDefault, bool includeChanged){
// includeChanged picks either all changed cells or only new data-entry cells. Verification runs
// only if at least one enabled cell has a new value. A successful auto-submit marks the result set
// out of sync and returns true. If the cell set then has a different size, false is returned.
// Otherwise each row tuple element with a new member key is looked up by KEY on its non-structure
// characteristic, and its member is updated when found. The key is then cleared.
bool finalIncludeChanged=includeChanged;bool finalNoMessages=noMessages;bool finalAutoSubmit=autoSubmit;bool finalFillDefault=fillDefault;if(providerQueryView is IProviderQueryViewDataEntrySupport&&(!((IProviderQueryViewDataEntrySupport)providerQueryView).supportsNewLineCheckService())){return false;}bool lockChange=isBackendValueLockingActive()&&hasChangedLockState()?true:false;if(hasNewValues()||lockChange){IMessageManagerBase globalMessageManager=queryView.getMessageManagerBase();List invalidValueMessages=null;if(getRowsAxis().isDataEntryEnabled()&&getRowsAxis().hasInvalidValue()){invalidValueMessages=getRowsAxis().getInvalidValueMessages();globalMessageManager.addAllMessages(invalidValueMessages);return false;}if(getColumnsAxis().isDataEntryEnabled()&&getColumnsAxis().hasInvalidValue()){invalidValueMessages=getColumnsAxis().getInvalidValueMessages();globalMessageManager.addAllMessages(invalidValueMessages);return false;}Set dataEntryNewDataCells;if(finalIncludeChanged){dataEntryNewDataCells=getChangedDataCells();}else {dataEntryNewDataCells=getDataEntryNewDataCells();}if(!checkNewValuesDataCells(finalNoMessages,dataEntryNewDataCells,globalMessageManager)){return false;}Set ichar=new HashSet(dataEntryNewDataCells.size());Iterator iter=dataEntryNewDataCells.iterator();while(iter.hasNext()){IRsDataCellInternal newDataCell=(IRsDataCellInternal)iter.next();if(((IRsDataEntry)newDataCell).isDataEntryEnabled()&&((IRsDataEntry)newDataCell).hasNewValue()){ichar.add(newDataCell.getProviderObject());}}bool submitSucceeded=false;if(@ichar.size()>0){submitSucceeded=((IProviderResultSetDataEntrySupport)providerResultSet).verifyNewValues((HashSet)@ichar,finalAutoSubmit,finalFillDefault);}if(submitSucceeded && finalAutoSubmit){setOutOfSync();resultSetNewData=false;manager.notifyResultSetChanged(EventTypes.RESULT_SET_CHANGED);return true;}Set dataEntryNewDataCells2;if(finalIncludeChanged){dataEntryNewDataCells2=getChangedDataCells();}else {dataEntryNewDataCells2=getDataEntryNewDataCells();}if((dataEntryNewDataCells2!=null)&&(dataEntryNewDataCells.size()!=dataEntryNewDataCells2.size())){return false;}iter=dataEntryNewDataCells.iterator();while(iter.hasNext()){IRsDataCellInternal newDataCell=(IRsDataCellInternal)iter.next();if(((IRsDataEntry)newDataCell).isDataEntryEnabled()&&((IRsDataEntry)newDataCell).hasNewValue()&&newDataCell.getAxisTuple(Axis.ROWS)is RsAxisTupleDataEntry){RsAxisTupleBase tuple=newDataCell.getAxisTuple(Axis.ROWS);for(int i=0;i<tuple.size();i++){RsAxisTupleElementBase tupleElem=(tuple.getElement(i));IProviderRsAxisTupleElement providerTupleElem=tupleElem.getProviderObject();if(providerTupleElem is IProviderRsAxisTupleElementDataEntrySupport&&((IProviderRsAxisTupleElementDataEntrySupport)providerTupleElem).hasNewCharacteristicMember()){IQvCharacteristicInternal chr=tupleElem.getCharacteristic();if(chr!=null&&(!chr.isStructure())){IQvCharacteristicMember newChrMember=((IQvCharacteristic)chr).getMember(((IProviderRsAxisTupleElementDataEntrySupport)providerTupleElem).getNewCharacteristicMemberKey(),Presentation.KEY);if(newChrMember!=null){tupleElem.updateCharacteristicMember(newChrMember);}((IProviderRsAxisTupleElementDataEntrySupport)providerTupleElem).setNewCharacteristicMemberKey(null);}}}}}return submitSucceeded;}return true;}public virtual bool checkNewValues(){return checkNewValues(false);}
/// <summary>
/// Removal of new data-entry cells is left to the data cell matrix.
/// </summary>
public virtual void  removeDataEntryNewDataCells(){dataCells.removeDataEntryNewDataCells();}
/// <summary>
/// Writes the full state, with no column or row restriction.
/// </summary>
public virtual void  writeStateIntoDom(IDomWriter domWriter, long mode){writeStateIntoDom(domWriter,mode,(IRsAxisTupleElement)null,(IRsAxisTupleElement)null);}
public virtual void resetChangedDataCells() {
// Also clears resultSetNewData, so a later notifyDataChanged can clear the only-new-data flag
// again.
dataCells.resetChangedDataCells();resultSetNewData=false;}
public virtual bool hasInvalidChangedDataCells() {return dataCells.hasInvalidChangedDataCells();}
[Obsolete]
public virtual Set getInvalidChangedDataCells() {return dataCells.getInvalidChangedDataCells();}
public virtual Set getInvalidChangedDataCellsExt() {return dataCells.getInvalidChangedDataCellsExt();}
public virtual void  getAuthorizationDescription(global::java.io.OutputStream outputStream){
// The stream is written only when the provider result set supports details; otherwise it is left
// as it is. The alert level falls back to NORMAL when there is no maximum threshold.
if(providerResultSet is IProviderResultSetDetails){IProviderResultSetDetails details=(IProviderResultSetDetails)providerResultSet;details.getAuthorizationDescription(outputStream);}}public virtual QvException.AlertLevel getMaxAlertLevel() {
// With only a maximum threshold and no list built yet, the count is 1; with no maximum threshold
// it is 0, even if a list exists.
if(maxAlertThreshold==null){return QvException.AlertLevel.NORMAL;}return maxAlertThreshold.getAlertLevel();}public virtual int countAlerts() {
if(maxAlertThreshold==null){return 0;}if(alertThresholds==null){return 1;}return alertThresholds.size();}
public virtual IQvThreshold getMaxAlertThreshold() {return maxAlertThreshold;}
public virtual List getAlertThresholds() {
// The list is built lazily from the maximum threshold alone, and a shared empty list is returned
// when there is none. The unmodifiable view is created once and wraps alertThresholds, so later
// additions to that list show through it.
if(alertThresholds==null){if(maxAlertThreshold==null){return emptyUnmodifiableThresholdList;}alertThresholds=new ArrayList(1);alertThresholds.add(maxAlertThreshold);}if(unmodifiableAlertThreshold==null){unmodifiableAlertThreshold=Collections.unmodifiableList(alertThresholds);}return unmodifiableAlertThreshold;}public virtual Date getDataUpToDateness(){
// Null when the selection is invalid or the provider result set does not support details.
if(allSelectionsForOneCharacteristicAreInvalid){return null;}if(providerResultSet is IProviderResultSetDetails){IProviderResultSetDetails provDetails=(IProviderResultSetDetails)providerResultSet;return provDetails.getDataUpToDateness();}return null;}public virtual Date getMaximumDataUpToDateness(){
// Follows the same rules as getDataUpToDateness, but asks the provider for the maximum value.
if(allSelectionsForOneCharacteristicAreInvalid){return null;}if(providerResultSet is IProviderResultSetDetails){return ((IProviderResultSetDetails)providerResultSet).getMaximumDataUpToDateness();}return null;}public virtual string getStateXml(long mode){
// The serializer helper is created on first use with the BICS_VIEW root and shared by the
// unrestricted XML and DOM reader methods.
if(serializerHelper==null){serializerHelper=new StateSerializerHelper(this,"BICS_VIEW");}return serializerHelper.getStateXml(mode);}
/// <summary>
/// Restricted XML is written to a byte buffer and decoded as UTF-8; if the encoding is unsupported,
/// the literal text "Unsupported Encoding" is returned instead of XML. The restricted DOM reader
/// uses a new BICS_VIEW writer on each call rather than the cached helper.
/// </summary>
public virtual void getStateXml(global::java.io.OutputStream outputStream, long mode){if(serializerHelper==null){serializerHelper=new StateSerializerHelper(this,"BICS_VIEW");}serializerHelper.getStateXml(outputStream,mode);}public virtual IDomReader getStateDomReader(long mode) {if(serializerHelper==null){serializerHelper=new StateSerializerHelper(this,"BICS_VIEW");}return serializerHelper.getStateDomReader(mode);}public virtual string getStateXml(long mode, IRsAxisTupleElement columnsRestriction, IRsAxisTupleElement rowsRestriction){global::java.io.ByteArrayOutputStream os=new global::java.io.ByteArrayOutputStream();getStateXml((global::java.io.OutputStream)os,mode,columnsRestriction,rowsRestriction);try{return os.ToString("UTF-8");}catch (global::java.io.UnsupportedEncodingException){}return ("Unsupported Encoding");}public virtual IDomReader getStateDomReader(long mode,IRsAxisTupleElement columnsRestriction, IRsAxisTupleElement rowsRestriction){IDomWriter domWriter=DomReaderWriterFactory.createDomWriter("BICS_VIEW");writeStateIntoDom(domWriter,mode,columnsRestriction,rowsRestriction);return domWriter.getReaderAndReset();}
/// <summary>
/// Setting state is unsupported in every form, which matches supportsSetState returning false.
/// </summary>
public virtual void  setStateByXml(string xml){throw new global::java.lang.UnsupportedOperationException();}
public virtual void  setStateByXml(global::java.io.InputStream inputStream){throw new global::java.lang.UnsupportedOperationException();}
public virtual void  setStateByXml(IDomReader reader){throw new global::java.lang.UnsupportedOperationException();}
public virtual bool supportsSetState() {return false;}
/// <summary>
/// Reading state from a DOM is also unsupported.
/// </summary>
public virtual bool readStateFromDom(IDomReader domReader, bool defaultState){throw new global::java.lang.UnsupportedOperationException();}
public virtual Date getDataAccessDate() {
// Returns the stored time of the last data refresh.
return lastDataRefresh;}
public virtual long getResultSetSize() {
// Returns the stored resultSetSize field.
return resultSetSize;}
public virtual IVariableProcessor getVariableProcessor() {
// The processor comes from the provider variable requestor only when hasVariables is true;
// otherwise null. Both defaults for the variable variant context are null.
if(hasVariables()){return providerVariableRequestor.getVariableProcessor();}return null;}public virtual string getDefaultVariableVariantContextName(){return null;}public virtual VariantContextType getDefaultVariableVariantContextType(){return null;}public virtual IProviderResultSet getProviderResultSet(){
// Returns the provider result set that the data-entry and details casts above depend on.
return providerResultSet;}public virtual IBooleanFormatter getBooleanFormatter(){
// Returns the formatter held in the booleanFormatter field.
return this.booleanFormatter;}public virtual IDateTimeFormatter getDateTimeFormatter(){
// Returns the formatter held in the dateTimeFormat field.
return this.dateTimeFormat;}}}
