using DrameVel.Cof.Framework;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Text;
using BiExcelBase.formulas;
using DrameVel.Cof.Framework.Utilities;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.exceptions;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models.items;
using dramevel.ip.bi.pioneer.excel.commands;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.utils;
using dramevel.ip.bi.pioneer.excel.xl;
using dramevel.ip.bi.@base.application.exceptions;
using dramevel.ip.bi.bics.exceptions;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Interfaces.Profiling;
using dramevel.ip.bi.pioneer.common;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.exceptions;
using dramevel.ip.bi.pioneer.common.Help;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.core.utils;

namespace dramevel.ip.bi.formulas
{
    ///<summary>Implementation of SAP Excel UDFs
    ///</summary>

    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [ProgId("SAPEaExcelFunctions")]
    [Guid("60080BA6-5B91-4dac-B642-BF01666BD71C")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
    public class EaExcelFunctions: IEaExcelFunctions
    {
        #region Variables
        private readonly EaSession _session;
        private bool _functionArgumentWindowVisible;
        #endregion

        #region Type Definitions

        /// <summary>
        /// This is the return record of a formula: a result, an optional spill size and a value
        /// type. The layout is sequential, so fields keep their declared order.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct EaUdfFormulaReturn
        {
            public object Result;
            public Size? Size;
            public CreValueType ValueType;
            public EaUdfFormulaReturn(object result, Size? size, CreValueType valueType)
            {
                Result = result;
                Size = size;
                ValueType = valueType;
            }
        };

        /// <summary>
        /// This builds or fetches the function for a call. A null caller means a call from code,
        /// and in that case the function is not cached.
        /// </summary>
        [ComVisible(false)]
        delegate EaUdfBase ExecuteFunction(EaUdfCaller iCaller);
        [ComVisible(false)]
        delegate void ExecuteCommandDelegate();
        #endregion

        #region Constructor and De-constructor
        /// <summary>
		/// The Constructor
		/// </summary>
        public EaExcelFunctions()
        {
            // This uses the session singleton. Error texts are set up before any function can run.
            _session = EaSession.Instance;
            _session.ExceptionHelperCr.InitErrorTexts();
        }
        #endregion

        #region Callbacks
        /// <summary>
        /// Callback method of the 'FddIconClicked' event handler.
        /// </summary>
        /// <returns>Fdd item should call "OnAction" method or not.
        /// Fdd item shouldn't call "OnAction" method if returns false.</returns>
        public bool CallbackFddIconClicked()
        {
            // When execution is blocked, false is returned, so the item's OnAction is not called.
            if (!CheckDoExecution()){ return false;}
            try
            {
                CoSession.Instance.EnsureCallbackNr();
                EaSession.Instance.CallbackStart();

                CrModelItem fddItem = null;
                // For a cell with no name, Range.Name throws instead of returning null. The catch
                // below stores that exception, and the method returns false.
                object o = EaSession.Instance.XlApplication.ActiveCell.Name;
                if (o is IName)
                {
                    string name = ((IName)o).Name;
                    // Items are registered without the "SAP" prefix that their Excel names carry.
                    // For example, a name "SAPFdd1" is looked up as "Fdd1".
                    if (name != null && name.StartsWith("SAPFdd"))
                    {
                        name = name.Substring("SAP".Length);
                        fddItem = _session.ActiveWbApplication.ItemManager.GetItem(name);
                    }
                }
                else
                {
                    // Unnamed cells fall back to the select-member item tied to the formula in the
                    // active cell.
                    fddItem = _session.ActiveWbApplication.FormulaManager.GetFddItemForSAPSelectMember();
                }
                // true is returned only when a dropdown item was found and its action ran.
                if (fddItem is EaFddItem) { ((EaFddItem) fddItem).OnAction(); return true; }
            }
            catch (Exception exception)
            {
                // A failure is logged and stored instead of thrown. The stored exception then
                // blocks later calls until a restart.
                ProcessUnhandledExceptionXllCallback(exception);
            }
            finally
            {
                EaSession.Instance.CallbackEnd("CallbackFddIconClicked");
            }
            return false;
        }

        /// <summary>
        /// Callback method of the 'HeaderCellDropDownIconClicked' event handler.
        /// </summary>
        public void CallbackHeaderCellDropDownIconClicked()
        {
            if (!CheckDoExecution()) { return;}
            try
            {
                CoSession.Instance.EnsureCallbackNr();
                EaSession.Instance.CallbackStart();

                EaHeaderCellDropDownItem headerCellDropDownItem = EaTypes.Instance.TryGetEaItemGrid(EaSession.Instance.CommandManager.MainCommandProcessor.CommandContext.FirstView.ModelObject)?.HeaderCellDropDownItem;

            // Nothing happens when no grid or dropdown item is present.
            headerCellDropDownItem?.OnAction();

            }
            catch (Exception exception)
            {
                ProcessUnhandledExceptionXllCallback(exception);
            }
            finally
            {
                EaSession.Instance.CallbackEnd("CallbackHeaderCellDropDownIconClicked");
            }
        }

        /// <summary>
        /// Callback method of the 'AttributePlanningCellDropDownIconClicked' event handler.
        /// </summary>
        public void CallbackAttributePlanningCellDropDownIconClicked()
        {
            if (!CheckDoExecution()) { return; }
            try
            {
                CoSession.Instance.EnsureCallbackNr();
                EaSession.Instance.CallbackStart();

                (EaTypes.Instance.TryGetEaItemGrid(EaSession.Instance.CommandManager.MainCommandProcessor.CommandContext.FirstView.ModelObject)?.AttributePlanningCellDropDownItem as EaAttributePlanningCellDropDownItem)?.OnAction();
            }
            catch (Exception exception)
            {
                ProcessUnhandledExceptionXllCallback(exception);
            }
            finally
            {
                EaSession.Instance.CallbackEnd("CallbackAttributePlanningCellDropDownIconClicked");
            }
        }

        

        /// <summary>
        /// Callback method of the 'AfterWorkbookSave' event handler.
        /// </summary>
        public void CallbackAfterWorkbookSaved()
        {
            // This is logged before the checks, so the save callback is traced even when it is
            // then blocked.
            CoLogger.Write("EaExcelFunctions.CallbackAfterWorkbookSaved", CoLogger.Severity.Verbose);

            if (!CheckDoExecution()) { return; }
            try
            {
                EaSession.Instance.CallbackStart();
                EaSession.Instance.XlCallBackHandler.CallbackAfterWorkbookSaved();
            }
            catch (Exception exception)
            {
                ProcessUnhandledExceptionXllCallback(exception);
            }
            finally
            {
                EaSession.Instance.CallbackEnd("CallbackAfterWorkbookSaved");
            }
        }


        
        #endregion

        #region Private Callback methods

        /// <summary>
        /// This is not rethrown, because an exception leaving an XLL callback would go into Excel.
        /// </summary>
        private void ProcessUnhandledExceptionXllCallback(Exception ex)
        {
            CoLogger.Write(ex, CoLogger.Severity.Error);

            // A non-null store makes CheckDoExecution fail with Restart on later calls, unless
            // they ignore the store.
            CrSession.Instance.ExceptionStore = ex;
        }

        #endregion

        #region SAPGetData
        /// <summary>
        /// Get Data from Cell.
        /// </summary>
        /// <param name="dataProviderName">the data provider</param>
        /// <param name="dimensionValueList">list of selected dimension members</param>
        /// <returns>the retrieved data values</returns>
        public object BExGetData(string dataProviderName, string[] dimensionValueList)
        {
            return ExecuteFunctionBase(
                iCaller =>
                {
					
                    // A call without a calling cell gets a throwaway instance, which is released
                    // after use. Calls from a cell share a cached instance per workbook and
                    // parameter list.
                    if (iCaller == null)
                    {
                        return new EaUdfBExGetData(dataProviderName, dimensionValueList);
                    }
					else
					{
						
						var parameterList = new EaUdfParameters();
						parameterList.Add(new EaStringParameter(dataProviderName));
						parameterList.Add(new EaStringArrayParameter(dimensionValueList));
						
						// caller cache
						var udfFunction = (EaUdfBExGetData) this.GetUdfFunctionFromCache(iCaller.GetModelWbApplication(), EaUdfBase.FormulaNames.BExGetData.ToString(), parameterList);
						// This is a cache hit. An identical formula elsewhere in the workbook
						// reuses this instance.
						if (udfFunction != null)
						{
							return udfFunction;
						}
						
						// create new one and add it to caller cache
						udfFunction = new EaUdfBExGetData(dataProviderName, dimensionValueList);
						this.AddUdfFunctionToCache(iCaller.GetModelWbApplication(), udfFunction, parameterList);
						
						return udfFunction;
					}
                }
            );
        }

        public object BExGetCellData(string memberX, string memberY, string dataProviderName)
        {
            return ExecuteFunctionBase(
                iCaller =>
                {
					
                    if (iCaller == null)
                    {
                        return new EaUdfBExGetCellData(memberX, memberY, dataProviderName);
                    }
					else
					{
						var parameterList = new EaUdfParameters();
						parameterList.Add(new EaStringParameter(memberX));
						parameterList.Add(new EaStringParameter(memberY));
						parameterList.Add(new EaStringParameter(dataProviderName));
						
						// caller cache
						var udfFunction = (EaUdfBExGetCellData) this.GetUdfFunctionFromCache(iCaller.GetModelWbApplication(), EaUdfBase.FormulaNames.BExGetCellData.ToString(), parameterList);
						if (udfFunction != null)
						{
							return udfFunction;
						}
						
						// create new one and add it to caller cache
						udfFunction = new EaUdfBExGetCellData(memberX, memberY, dataProviderName);
						this.AddUdfFunctionToCache(iCaller.GetModelWbApplication(), udfFunction, parameterList);
						
						return udfFunction;
					}
                }
            );
        }

        /// <summary>
        /// Get Dynamic Generic Conditional Formats
        /// </summary>
        /// <param name="dpKey">The Data Provider Key to determine the active conditional formatting for.</param>
        /// <param name="presentation">Identifies whether the presentation is given in English ("English") or in localized form ("Localized")</param>
        /// <returns>Formula UDF</returns>
        public object SAPDynGenCondFormats(string dpKey, string presentation)
        {
            return ExecuteFunctionBase(
                iCaller =>
                {
                    if (iCaller == null)
                    {
                        return new EaUdfDynGenCondFormats(dpKey, presentation);
                    }

					var parameterList = new EaUdfParameters();
					parameterList.Add(new EaStringParameter(dpKey));
					parameterList.Add(new EaStringParameter(presentation));
					
					// caller caching of EaFormulaItems
					var udfFunction = (EaUdfDynGenCondFormats) this.GetUdfFunctionFromCache(iCaller.GetModelWbApplication(), EaUdfBase.FormulaNames.SAPDynGenCondFormats.ToString(), parameterList);
					if (udfFunction != null)
					{
						return udfFunction;
					}
					
					// create new EaFormulaItem and add it to caller cache
					udfFunction = new EaUdfDynGenCondFormats(dpKey, presentation);
					this.AddUdfFunctionToCache(iCaller.GetModelWbApplication(), udfFunction, parameterList);
					
					return udfFunction;
                }
            );
        }

		/// <summary>
        /// Lists all currently effective filters at query level (in technical name).
        /// </summary>
        /// <param name="dpKey">Data Provider Key</param>
        /// <param name="presentation">Presentation</param>
        /// <returns>Formula UDF</returns>
        public object SAPListOfEffectiveFilters(string dpKey, string presentation)
        {
            return ExecuteFunctionBase(
                iCaller =>
                {
                    if (iCaller == null)
                    {
                        return new EaUdfDynGenEffectiveFilters(EaUdfBase.FormulaNames.SAPListOfEffectiveFilters, dpKey, "Effective", presentation);
                    }

					var parameterList = new EaUdfParameters();
					parameterList.Add(new EaStringParameter(dpKey));
					// The filter kind is part of the key, so effective, dynamic and static lists
					// on the same data provider never share a cached instance.
					parameterList.Add(new EaStringParameter("Effective"));
					parameterList.Add(new EaStringParameter(presentation));

					var udfFunction = (EaUdfDynGenEffectiveFilters)this.GetUdfFunctionFromCache(iCaller.GetModelWbApplication(), EaUdfBase.FormulaNames.SAPListOfEffectiveFilters.ToString(), parameterList);
					if (udfFunction != null)
					{
						return udfFunction;
					}

					udfFunction = new EaUdfDynGenEffectiveFilters(EaUdfBase.FormulaNames.SAPListOfEffectiveFilters, dpKey, "Effective", presentation);
					this.AddUdfFunctionToCache(iCaller.GetModelWbApplication(), udfFunction, parameterList);
					return udfFunction;
                }
            );
        }
        
		/// <summary>
        /// Lists all currently dynamic filters at query level (in technical name).
        /// </summary>
        /// <param name="dpKey">Data Provider Key</param>
        /// <param name="presentation">Presentation</param>
        /// <returns>Formula UDF</returns>
        public object SAPListOfDynamicFilters(string dpKey, string presentation)
        {
            return ExecuteFunctionBase(
                iCaller =>
                {
                    if (iCaller == null)
                    {
                        return new EaUdfDynGenEffectiveFilters(EaUdfBase.FormulaNames.SAPListOfDynamicFilters, dpKey, "Dynamic", presentation);
                    }

					var parameterList = new EaUdfParameters();
					parameterList.Add(new EaStringParameter(dpKey));
					parameterList.Add(new EaStringParameter("Dynamic"));
					parameterList.Add(new EaStringParameter(presentation));

					var udfFunction = (EaUdfDynGenEffectiveFilters)this.GetUdfFunctionFromCache(iCaller.GetModelWbApplication(), EaUdfBase.FormulaNames.SAPListOfDynamicFilters.ToString(), parameterList);
					if (udfFunction != null)
					{
						return udfFunction;
					}

					udfFunction = new EaUdfDynGenEffectiveFilters(EaUdfBase.FormulaNames.SAPListOfDynamicFilters, dpKey, "Dynamic", presentation);
					this.AddUdfFunctionToCache(iCaller.GetModelWbApplication(), udfFunction, parameterList);
					return udfFunction;
                }
            );
        }

		/// <summary>
        /// Lists all currently static filters at query level (in technical name).
        /// </summary>
        /// <param name="dpKey">Data Provider Key</param>
        /// <param name="presentation">Presentation</param>
        /// <returns>Formula UDF</returns>
        public object SAPListOfStaticFilters(string dpKey, string presentation)
        {
            return ExecuteFunctionBase(
                iCaller =>
                {
                    if (iCaller == null)
                    {
                        return new EaUdfDynGenEffectiveFilters(EaUdfBase.FormulaNames.SAPListOfStaticFilters, dpKey, "Static", presentation);
                    }

					var parameterList = new EaUdfParameters();
					parameterList.Add(new EaStringParameter(dpKey));
					parameterList.Add(new EaStringParameter("Static"));
					parameterList.Add(new EaStringParameter(presentation));
					
					var udfFunction = (EaUdfDynGenEffectiveFilters)this.GetUdfFunctionFromCache(iCaller.GetModelWbApplication(), EaUdfBase.FormulaNames.SAPListOfStaticFilters.ToString(), parameterList);
					if (udfFunction != null)
					{
						return udfFunction;
					}

					udfFunction = new EaUdfDynGenEffectiveFilters(EaUdfBase.FormulaNames.SAPListOfStaticFilters, dpKey, "Static", presentation);
					this.AddUdfFunctionToCache(iCaller.GetModelWbApplication(), udfFunction, parameterList);
					return udfFunction;

                }
            );
        }

        #endregion
        #region SAPGetMessage
        /// <summary>
        /// Get messages for active Data Provider
        /// </summary>
        /// <param name="representation">The representation provided can be "Item", "ItemTextual" or "ItemExtended". Messages can be requested with their name/ID, including the category.</param>
        /// <param name="messageType">The message type to be requested. Can be "All", "Error", "Warning" or "Info".</param>

        /// <returns>A list of all messages of the requested type.</returns>
        public object SAPDynGenMessages(string representation, int messageType)
        {
            return ExecuteFunctionBase(
                iCaller =>
                {
                    if (iCaller == null)
                    {
                        return new EaUdfGetDynMessages(representation);
                    }

					// messageType does not reach the function or its cache key, so calls that
					// differ only in type share one instance.
					var parameterList = new EaUdfParameters();
					parameterList.Add(new EaStringParameter(representation));
					
					// caller caching of EaFormulaItems
					var udfFunction = (EaUdfGetDynMessages) this.GetUdfFunctionFromCache(iCaller.GetModelWbApplication(), EaUdfBase.FormulaNames.SAPDynGenMessages.ToString(), parameterList);
					if (udfFunction != null)
					{
						return udfFunction;
					}
					
					// create new EaFormulaItem and add it to caller cache
					udfFunction = new EaUdfGetDynMessages(representation);
					this.AddUdfFunctionToCache(iCaller.GetModelWbApplication(), udfFunction, parameterList);
					
					return udfFunction;
                }
            );
        } 
        #endregion

        #region VBA SAP functions

        #region SAPListOf_functions
        /// <summary>
        /// Lists all currently available and required variables of the data provider incl. attributes Type, Mandatory, InputType, Selection as returned.
        /// </summary>
        /// <param name="dpKey">The Data Provider Key to determine the variables for.</param>
        /// <param name="presentation">The presentation that should be applied to the returned values.</param>
        /// <param name="show">Specifies which variable state the function should return.</param>
        /// <returns>Formula UDF</returns>
        public object SAPListOfVariables(string dpKey, string presentation, string show)
        {
            return ExecuteFunctionBase(
                iCaller =>
                {
                    if (iCaller == null)
                    {
                        return new EaUdfDynGenVariables(dpKey, presentation, show);
                    }
					
					var parameterList = new EaUdfParameters();
					parameterList.Add(new EaStringParameter(dpKey));
					parameterList.Add(new EaStringParameter(presentation));
					parameterList.Add(new EaStringParameter(show));
					
					var udfFunction = (EaUdfDynGenVariables) this.GetUdfFunctionFromCache(iCaller.GetModelWbApplication(), EaUdfBase.FormulaNames.SAPListOfVariables.ToString(), parameterList);
					if (udfFunction != null)
					{
						return udfFunction;
					}
					
					udfFunction = new EaUdfDynGenVariables(dpKey, presentation, show);
					this.AddUdfFunctionToCache(iCaller.GetModelWbApplication(), udfFunction, parameterList);
					return udfFunction;

                }
            );
        }

        /// <summary>
        /// Lists the measure filters of the data provider.
        /// </summary>
        /// <param name="dpKey">The Data Provider Key to determine the measure filters for.</param>
        /// <param name="display">The display that should be applied to the returned values.</param>
        /// <param name="name">The name of the measure filter.</param>
        /// <returns>Formula UDF</returns>
        public object SAPListOfMeasureFilters(string dpKey, string display, string name)
        {
            return ExecuteFunctionBase(
                iCaller =>
                {
                    if (iCaller == null)
                    {
                        return new EaUdfListOfMeasureFilters(dpKey, display, name);
                    }

					var parameterList = new EaUdfParameters();
					parameterList.Add(new EaStringParameter(dpKey));
					parameterList.Add(new EaStringParameter(display));
					parameterList.Add(new EaStringParameter(name));
					
					var udfFunction = (EaUdfListOfMeasureFilters) this.GetUdfFunctionFromCache(iCaller.GetModelWbApplication(), EaUdfBase.FormulaNames.SAPListOfMeasureFilters.ToString(), parameterList);
					if (udfFunction != null)
					{
						return udfFunction;
					}
					
					udfFunction = new EaUdfListOfMeasureFilters(dpKey, display, name);
					this.AddUdfFunctionToCache(iCaller.GetModelWbApplication(), udfFunction, parameterList);
					
					return udfFunction;

                }
            );
        }


        /// <summary>
        /// Get information about a variable at query level that can't be set automatically.
        /// </summary>
        /// <param name="dpKey">Data Provider Key</param>
        /// <param name="technicalName">Technical name</param>
        /// <param name="propertyName">Attribute name</param>
        /// <returns></returns>
        public object SAPGetVariable(string dpKey, string technicalName, string propertyName)
        {
            return ExecuteFunctionBase(
                iCaller =>
                {
                    if (iCaller == null)
                    {
                        return new EaUdfGetBWVariableInfo(dpKey, technicalName, propertyName);
                    }

					var parameterList = new EaUdfParameters();
					parameterList.Add(new EaStringParameter(dpKey));
					parameterList.Add(new EaStringParameter(technicalName));
					parameterList.Add(new EaStringParameter(propertyName));

					var udfFunction = (EaUdfGetBWVariableInfo)this.GetUdfFunctionFromCache(iCaller.GetModelWbApplication(), EaUdfBase.FormulaNames.SAPGetVariable.ToString(), parameterList);
					if (udfFunction != null)
					{
						return udfFunction;
					}

					udfFunction = new EaUdfGetBWVariableInfo(dpKey, technicalName, propertyName);
					this.AddUdfFunctionToCache(iCaller.GetModelWbApplication(), udfFunction, parameterList);
					return udfFunction;
                }
            );
        }

        #endregion

        #region SAPGetData_functions
        /// <summary>
        /// Gets the value for the requested member from the BEx Query at the row/column location of the cell the SAPGetData formula is located.
        /// </summary>
        /// <param name="excelInternalSheetId">The Excel internal Sheet Id</param>
        /// <param name="col">The column of the formula's position</param>
        /// <param name="row">The row of the formula's position</param>
        /// <param name="dpKey">The Data Provider Key to determine the Data Provider to retrieve the values from.</param>
        /// <param name="measureKey">The measure member key of the portion.</param>
        /// <param name="dimensionMembers">The dimension member keys of the portion.</param>
        /// <returns>The value of the portion the formula is in.</returns>
        public object SAPGetData(long excelInternalSheetId, int col, int row, string dpKey, string measureKey, string[] dimensionMembers)
        {
            return ExecuteFunctionBase(
                excelInternalSheetId, col, row,
                delegate(EaUdfCaller udfCaller)
                {
                    // The caller's workbook is preferred over the active one when it picks the
                    // data provider. A data provider that is not found takes the SAPGetData path.
                    var dataProvider = ((ModelApplicationBase) udfCaller?.GetModelWbApplication() ??
                                        EaSession.Instance.ActiveWbApplication)?.DataProviderManager?.GetDataProvider(dpKey);

                    // Formula-driven providers use the retrieve variant. That variant is cached
                    // under a different formula name, so the two kinds never share an instance.
                    if (dataProvider != null && dataProvider.IsFormulaDriven)
                    {
                        return GetSAPRetrieveDataUdf(udfCaller, dpKey, measureKey, dimensionMembers);
                    }

                    return GetSAPGetDataUdf(udfCaller, dpKey, measureKey, dimensionMembers);
                }
            );
        }


        private EaUdfGetData GetSAPGetDataUdf(EaUdfCaller udfCaller, string dpKey, string measureKey, string[]dimensionMembers)
        {
            if (udfCaller == null)
            {
                return new EaUdfGetData(dpKey, measureKey, dimensionMembers);
            }

            var parameterList = new EaUdfParameters();
            parameterList.Add(new EaStringParameter(dpKey));
            parameterList.Add(new EaStringParameter(measureKey));
            parameterList.Add(new EaStringArrayParameter(dimensionMembers));

            var udfFunction = (EaUdfGetData)this.GetUdfFunctionFromCache(udfCaller.GetModelWbApplication(), EaUdfBase.FormulaNames.SAPGetData.ToString(), parameterList);
            if (udfFunction != null)
            {
                return udfFunction;
            }

            udfFunction = new EaUdfGetData(dpKey, measureKey, dimensionMembers);
            this.AddUdfFunctionToCache(udfCaller.GetModelWbApplication(), udfFunction, parameterList);
            return udfFunction;
        }

        private EaUdfRetrieveData GetSAPRetrieveDataUdf(EaUdfCaller udfCaller, string dpKey, string measureKey, string[]dimensionMembers)
        {
            if (udfCaller == null)
            {
                return new EaUdfRetrieveData(dpKey, measureKey, dimensionMembers);
            }

            var parameterList = new EaUdfParameters();
            parameterList.Add(new EaStringParameter(dpKey));
            parameterList.Add(new EaStringParameter(measureKey));
            parameterList.Add(new EaStringArrayParameter(dimensionMembers));

            var udfFunction = (EaUdfRetrieveData)this.GetUdfFunctionFromCache(udfCaller.GetModelWbApplication(), EaUdfBase.FormulaNames.SAPData.ToString(), parameterList);
            if (udfFunction == null)
            {
                udfFunction = new EaUdfRetrieveData(dpKey, measureKey, dimensionMembers);
                this.AddUdfFunctionToCache(udfCaller.GetModelWbApplication(), udfFunction, parameterList);
                return udfFunction;
            }

            // A cached retrieve function is refreshed when any member carries a "range" attribute,
            // because the range may now cover different cells even though the parameter list is
            // the same. One match is enough, hence the break.
            foreach (var dimMember in dimensionMembers)
            {
                var wa = new EaStringWithAttributesParameter(dimMember);
                if (wa.HasAttribute("range"))
                {
                    udfFunction.Update(dpKey, measureKey, dimensionMembers);
                    break;
                }
            }

            return udfFunction;
        }

        /// <summary>
        /// Gets the uniform scaling for the requested measure from the BEx Query at the row/column location of the cell the SAPGetUniformScaling formula is located.
        /// </summary>
        /// <param name="excelInternalSheetId">The Excel internal Sheet Id</param>
        /// <param name="col">The column of the formula's position.</param>
        /// <param name="row">The row of the formula's position.</param>
        /// <param name="dpKey">The Data Provider Key to determine the Data Provider.</param>
        /// <param name="measureKey">The measure member key of the portion.</param>
        /// <param name="dimensionMembers">The dimension member keys of the portion.</param>
        /// <returns>The value of the portion the formula is in.</returns>
        public object SAPGetUniformScaling(long excelInternalSheetId, int col, int row, string dpKey, string measureKey, string[] dimensionMembers)
        {
            return ExecuteFunctionBase(
                excelInternalSheetId, col, row,
                delegate(EaUdfCaller udfCaller)
                {
                    var dataProvider = ((ModelApplicationBase) udfCaller?.GetModelWbApplication() ??
                                        EaSession.Instance.ActiveWbApplication)?.DataProviderManager?.GetDataProvider(dpKey);

                    if (dataProvider != null && dataProvider.IsFormulaDriven)
                    {
                        return GetSAPRetrieveUniformScalingUdf(udfCaller, dpKey, measureKey, dimensionMembers);
                    }

                    return GetSAPGetUniformScalingUdf(udfCaller, dpKey, measureKey, dimensionMembers);
                }
            );
        }

        private EaUdfBase GetSAPGetUniformScalingUdf(EaUdfCaller udfCaller, string dpKey, string measureKey, string[]dimensionMembers)
        {
            if (udfCaller == null)
            {
                return new EaUdfGetUniformScaling(dpKey, measureKey, dimensionMembers);
            }

            var parameterList = new EaUdfParameters();
            parameterList.Add(new EaStringParameter(dpKey));
            parameterList.Add(new EaStringParameter(measureKey));
            parameterList.Add(new EaStringArrayParameter(dimensionMembers));

            var udfFunction = (EaUdfGetUniformScaling)this.GetUdfFunctionFromCache(udfCaller.GetModelWbApplication(), EaUdfBase.FormulaNames.SAPGetUniformScaling.ToString(), parameterList);
            if (udfFunction != null)
            {
                return udfFunction;
            }

            udfFunction = new EaUdfGetUniformScaling(dpKey, measureKey, dimensionMembers);
            this.AddUdfFunctionToCache(udfCaller.GetModelWbApplication(), udfFunction, parameterList);
            return udfFunction;
        }

        private EaUdfBase GetSAPRetrieveUniformScalingUdf(EaUdfCaller udfCaller, string dpKey, string measureKey, string[]dimensionMembers)
        {
            if (udfCaller == null)
            {
                return new EaUdfRetrieveUniformScaling(dpKey, measureKey, dimensionMembers);
            }

            var parameterList = new EaUdfParameters();
            parameterList.Add(new EaStringParameter(dpKey));
            parameterList.Add(new EaStringParameter(measureKey));
            parameterList.Add(new EaStringArrayParameter(dimensionMembers));

            var udfFunction = (EaUdfRetrieveUniformScaling)this.GetUdfFunctionFromCache(udfCaller.GetModelWbApplication(), EaUdfBase.FormulaNames.SAPRetrieveUniformScaling.ToString(), parameterList);
            if (udfFunction == null)
            {
                udfFunction = new EaUdfRetrieveUniformScaling(dpKey, measureKey, dimensionMembers);
                this.AddUdfFunctionToCache(udfCaller.GetModelWbApplication(), udfFunction, parameterList);
                return udfFunction;
            }

            // This follows the rule of GetSAPRetrieveDataUdf: a "range" attribute on any member
            // forces an update of the cached instance.
            foreach (var dimMember in dimensionMembers)
            {
                var wa = new EaStringWithAttributesParameter(dimMember);
                if (wa.HasAttribute("range"))
                {
                    udfFunction.Update(dpKey, measureKey, dimensionMembers);
                    break;
                }
            }

            return udfFunction;
        }
        /// <summary>
        /// Sets the new value for the respective cell.
        /// </summary>
        /// <param name="excelInternalSheetId">The Excel internal Sheet Id</param>
        /// <param name="col">The column of the formula's position.</param>
        /// <param name="row">The row of the formula's position.</param>
        /// <param name="dpKey">The Data Provider Key to determine the Data Provider.</param>
        /// <param name="newValue">The new value you want to set. This is the value to set in involved cells based on option.</param>
        /// <param name="option">Defines the nature of the operation performed</param>
        /// <param name="referenceRowIndex">The index of the row the reference cell is located in. no check for valid range of rows is done.</param>
        /// <param name="referenceColumnIndex">The index of the column the reference cell is located in. No check for valid range of columns is done.</param>
        /// <param name="referenceSheetInternalId">The Excel internal Sheet Id of the workbook the referenced cell is sited in. These parameters are used when the option Off is used, to refer to the position in the workbook of the actual cell which should be switched into Input-ready mode.</param>
        /// <param name="measureKey">The measure member key of the portion. </param>
        /// <param name="dimensionMembers">The dimension member keys of the portion.</param>
        /// <returns>TRUE if the write back completed successfully, otherwise FALSE.</returns>
        public object SAPSetData(long excelInternalSheetId, int col, int row, string dpKey, object newValue, string option, int referenceRowIndex, int referenceColumnIndex, long referenceSheetInternalId, string measureKey, string[] dimensionMembers)
        {
            return ExecuteFunctionBase(
                excelInternalSheetId, col, row,
                iCaller =>
                {
                    if (iCaller == null)
                    {
                        return new EaUdfSetData(dpKey, newValue, option, referenceRowIndex, referenceColumnIndex, referenceSheetInternalId, measureKey, dimensionMembers);
                    }
					
					// newValue and option are left out of the cache key, so one cached set-data
					// function serves a given data point whatever value is written. Each call then
					// pushes the latest value into it.
					var parameterList = new EaUdfParameters();
					parameterList.Add(new EaStringParameter(dpKey));
					parameterList.Add(new EaStringParameter(measureKey));
					parameterList.Add(new EaStringArrayParameter(dimensionMembers));
					
					var udfFunction = (EaUdfSetData) this.GetUdfFunctionFromCache(iCaller.GetModelWbApplication(), EaUdfBase.FormulaNames.SAPSetData.ToString(), parameterList);
					if (udfFunction == null)
					{
						udfFunction = new EaUdfSetData(dpKey, newValue, option, referenceRowIndex, referenceColumnIndex, referenceSheetInternalId, measureKey, dimensionMembers);
						this.AddUdfFunctionToCache(iCaller.GetModelWbApplication(), udfFunction, parameterList);
					}
					else
					{
						// This happens on a cache hit. The new value, option and reference cell
						// replace those stored in the cached instance.
						udfFunction.UpdateNewValue(newValue, option, referenceRowIndex, referenceColumnIndex, referenceSheetInternalId);
					}
					return udfFunction;
                }
            );
        }
        #endregion

        #region SAPGet_functions
        /// <summary>
        /// Gets information about a dimension at query level. The function execution happens always (i.e. independent of the parameters).
        /// </summary>
        /// <param name="excelInternalSheetId">The Excel internal Sheet Id</param>
        /// <param name="col">The column of the formula's position</param>
        /// <param name="row">The row of the formula's position</param>
        /// <param name="dpKey">The Data Provider Key to determine the dimension for.</param>
        /// <param name="dimensionTechnicalName">The technical name of the dimension.</param>
        /// <param name="propertyName">The property of the dimension to be queried. For possible values see Read-only Properties.</param>
        /// <param name="propertyValue">Additional parameters required for specific properties. For possible values see below.</param>
        /// <returns></returns>
        public object SAPGetDimensionInfo(long excelInternalSheetId, int col, int row, string dpKey, string dimensionTechnicalName, string propertyName, string propertyValue)
        {
            return ExecuteFunctionBase(
                excelInternalSheetId, col, row,
                iCaller =>
                {
                    if (iCaller == null)
                    {
                        return new EaUdfGetDimensionInfo(dpKey, dimensionTechnicalName, propertyName, propertyValue);
                    }

					var parameterList = new EaUdfParameters();
					parameterList.Add(new EaStringParameter(dpKey));
					parameterList.Add(new EaStringParameter(dimensionTechnicalName));
					parameterList.Add(new EaStringParameter(propertyName));
					parameterList.Add(new EaStringParameter(propertyValue));
					
					var udfFunction = (EaUdfGetDimensionInfo) this.GetUdfFunctionFromCache(iCaller.GetModelWbApplication(), EaUdfBase.FormulaNames.SAPGetDimensionInfo.ToString(), parameterList);
					if (udfFunction != null)
					{
						return udfFunction;
					}
					
					udfFunction = new EaUdfGetDimensionInfo(dpKey, dimensionTechnicalName, propertyName, propertyValue);
					this.AddUdfFunctionToCache(iCaller.GetModelWbApplication(), udfFunction, parameterList);
					
					return udfFunction;

                }
            );
        }
        /// <summary>
        /// Gets information about a measure at query level. The function execution happens always (i.e. independent of the parameters).
        /// </summary>
        /// <param name="excelInternalSheetId">The Excel internal Sheet Id</param>
        /// <param name="col">The column of the formula's position</param>
        /// <param name="row">The row of the formula's position</param>
        /// <param name="dpKey">The Data Provider Key to determine the measure for.</param>
        /// <param name="measureTechnicalName">The technical name of the measure.</param>
        /// <param name="propertyName">The property of the measure to be queried. For possible values see below.</param>
        /// <returns></returns>
        public object SAPGetMeasureInfo(long excelInternalSheetId, int col, int row, string dpKey, string measureTechnicalName, string propertyName)
        {
            return ExecuteFunctionBase(
                excelInternalSheetId, col, row,
                iCaller =>
                {
                    if (iCaller == null)
                    {
                        return new EaUdfGetMeasureInfo(dpKey, measureTechnicalName, propertyName);
                    }

					var parameterList = new EaUdfParameters();
					parameterList.Add(new EaStringParameter(dpKey));
					parameterList.Add(new EaStringParameter(measureTechnicalName));
					parameterList.Add(new EaStringParameter(propertyName));
					
					var udfFunction = (EaUdfGetMeasureInfo) this.GetUdfFunctionFromCache(iCaller.GetModelWbApplication(), EaUdfBase.FormulaNames.SAPGetMeasureInfo.ToString(), parameterList);
					if (udfFunction != null)
					{
						return udfFunction;
					}
					
					udfFunction = new EaUdfGetMeasureInfo(dpKey, measureTechnicalName, propertyName);
					this.AddUdfFunctionToCache(iCaller.GetModelWbApplication(), udfFunction, parameterList);
					
					return udfFunction;
                }
            );
        }
        

        /// <summary>
        /// Gets information about the currently effective dynamic dimension filter.
        /// </summary>
        /// <param name="dpKey">The Data Provider Key to determine the dimension for.</param>
        /// <param name="dimensionTechnicalName">The technical name of the dimension.</param>
        /// <param name="presentation">Identifies whether the presentation is given in English ("English") or in localized form ("Localized")</param>
        /// <returns></returns>
        public object SAPGetDimensionDynamicFilter(string dpKey, string dimensionTechnicalName, string presentation)
        {
            return ExecuteFunctionBase(
                iCaller =>
				{
                    if (iCaller == null)
                    {
                        return new EaUdfGetDimensionFilter(EaUdfBase.FormulaNames.SAPGetDimensionDynamicFilter, dpKey, dimensionTechnicalName, "Dynamic", presentation);
                    }
					
					var parameterList = new EaUdfParameters();
					parameterList.Add(new EaStringParameter(dpKey));
					parameterList.Add(new EaStringParameter(dimensionTechnicalName));
					parameterList.Add(new EaStringParameter("Dynamic"));
					parameterList.Add(new EaStringParameter(presentation));

					var udfFunction = (EaUdfGetDimensionFilter) this.GetUdfFunctionFromCache(iCaller.GetModelWbApplication(), EaUdfBase.FormulaNames.SAPGetDimensionDynamicFilter.ToString(), parameterList);
					if (udfFunction != null)
					{
						return udfFunction;
					}
					
					udfFunction = new EaUdfGetDimensionFilter(EaUdfBase.FormulaNames.SAPGetDimensionDynamicFilter, dpKey, dimensionTechnicalName, "Dynamic", presentation);
					this.AddUdfFunctionToCache(iCaller.GetModelWbApplication(), udfFunction, parameterList);

					return udfFunction;
		
				}
            );
        }

        /// <summary>
        /// Get Dimension Effective Filter
        /// </summary>
        /// <param name="dpKey">Data Provider Key</param>
        /// <param name="dimensionTechnicalName">Dimension Technical Name</param>
        /// <param name="presentation">Presentation</param>
        /// <returns>Formula UDF</returns>
        public object SAPGetDimensionEffectiveFilter(string dpKey, string dimensionTechnicalName, string presentation)
        {
            return ExecuteFunctionBase(
                iCaller =>
				{
                    if (iCaller == null)
                    {
                        return new EaUdfGetDimensionFilter(EaUdfBase.FormulaNames.SAPGetDimensionEffectiveFilter, dpKey, dimensionTechnicalName, "Effective", presentation);
                    }
					
					var parameterList = new EaUdfParameters();
					parameterList.Add(new EaStringParameter(dpKey));
					parameterList.Add(new EaStringParameter(dimensionTechnicalName));
					// This key lists presentation before the filter kind, while the dynamic and
					// static variants list it after. Keys only match within the same formula name.
					parameterList.Add(new EaStringParameter(presentation));
					parameterList.Add(new EaStringParameter("Effective"));

					
					var udfFunction = (EaUdfGetDimensionFilter) this.GetUdfFunctionFromCache(iCaller.GetModelWbApplication(), EaUdfBase.FormulaNames.SAPGetDimensionEffectiveFilter.ToString(), parameterList);
					if (udfFunction != null)
					{
						return udfFunction;
					}
					
					udfFunction = new EaUdfGetDimensionFilter(EaUdfBase.FormulaNames.SAPGetDimensionEffectiveFilter, dpKey, dimensionTechnicalName, "Effective", presentation);
					this.AddUdfFunctionToCache(iCaller.GetModelWbApplication(), udfFunction, parameterList);

					return udfFunction;
						
                }
            );
        }

        /// <summary>
        /// Get Dimension Static Filter
        /// </summary>
        /// <param name="dpKey">Data Provider Key</param>
        /// <param name="dimensionTechnicalName">Dimension Technical Name</param>
        /// <param name="presentation">Presentation</param>
        /// <returns>Formula UDF</returns>
        public object SAPGetDimensionStaticFilter(string dpKey, string dimensionTechnicalName, string presentation)
        {
            return ExecuteFunctionBase(
                iCaller =>
				{
                    if (iCaller == null)
                    {
                        return new EaUdfGetDimensionFilter(EaUdfBase.FormulaNames.SAPGetDimensionStaticFilter, dpKey, dimensionTechnicalName, "Static", presentation);
                    }
					
					var parameterList = new EaUdfParameters();
					parameterList.Add(new EaStringParameter(dpKey));
					parameterList.Add(new EaStringParameter(dimensionTechnicalName));
					parameterList.Add(new EaStringParameter("Static"));
					parameterList.Add(new EaStringParameter(presentation));
					
					var udfFunction = (EaUdfGetDimensionFilter) this.GetUdfFunctionFromCache(iCaller.GetModelWbApplication(), EaUdfBase.FormulaNames.SAPGetDimensionStaticFilter.ToString(), parameterList);
					if (udfFunction != null)
					{
						return udfFunction;
					}
					
					udfFunction = new EaUdfGetDimensionFilter(EaUdfBase.FormulaNames.SAPGetDimensionStaticFilter, dpKey, dimensionTechnicalName, "Static", presentation);
					this.AddUdfFunctionToCache(iCaller.GetModelWbApplication(), udfFunction, parameterList);

					return udfFunction;
                }
            );
        }

        /// <summary>
        /// Get Displayed Measures
        /// </summary>
        /// <param name="dpKey">Data Provider Key</param>
        /// <returns>Formula UDF</returns>
        public object SAPGetDisplayedMeasures(string dpKey)
        {
            return ExecuteFunctionBase(
                iCaller =>
				{
                    if (iCaller == null)
                    {
                        return new EaUdfGetDisplayedMeasures(dpKey);
                    }
					
					var parameterList = new EaUdfParameters();
					parameterList.Add(new EaStringParameter(dpKey));
					
					var udfFunction = (EaUdfGetDisplayedMeasures) this.GetUdfFunctionFromCache(iCaller.GetModelWbApplication(), EaUdfBase.FormulaNames.SAPGetDisplayedMeasures.ToString(), parameterList);
					if (udfFunction != null)
					{
						return udfFunction;
					}
					
					udfFunction = new EaUdfGetDisplayedMeasures(dpKey);
					this.AddUdfFunctionToCache(iCaller.GetModelWbApplication(), udfFunction, parameterList);

					return udfFunction;
                }
            );
        }

        /// <summary>
        /// Get Info Label
        /// </summary>
        /// <param name="propertyName">Property Name</param>
        /// <returns>Formula UDF</returns>
        public object SAPGetInfoLabel(string propertyName)
        {
            return ExecuteFunctionBase(
                iCaller =>
				{
                    if (iCaller == null)
                    {
                        return new EaUdfGetInfoLabel(propertyName);
                    }
					
					var parameterList = new EaUdfParameters();
					parameterList.Add(new EaStringParameter(propertyName));
					
					var udfFunction = (EaUdfGetInfoLabel) this.GetUdfFunctionFromCache(iCaller.GetModelWbApplication(), EaUdfBase.FormulaNames.SAPGetInfoLabel.ToString(), parameterList);
					if (udfFunction != null)
					{
						return udfFunction;
					}
					
					udfFunction = new EaUdfGetInfoLabel(propertyName);
					this.AddUdfFunctionToCache(iCaller.GetModelWbApplication(), udfFunction, parameterList);

					return udfFunction;
                }
            );
        }

        /// <summary>
        /// Get Measure Filter
        /// </summary>
        /// <param name="dpKey">Data Provider Key</param>
        /// <returns>Formula UDF</returns>
        public object SAPGetMeasureFilter(string dpKey)
        {
            return ExecuteFunctionBase(
                iCaller =>
				{
                    if (iCaller == null)
                    {
                        return new EaUdfGetMeasureFilter(dpKey);
                    }
					
					var parameterList = new EaUdfParameters();
					parameterList.Add(new EaStringParameter(dpKey));
					
					var udfFunction = (EaUdfGetMeasureFilter) this.GetUdfFunctionFromCache(iCaller.GetModelWbApplication(), EaUdfBase.FormulaNames.SAPGetMeasureFilter.ToString(), parameterList);
					if (udfFunction != null)
					{
						return udfFunction;
					}
					
					udfFunction = new EaUdfGetMeasureFilter(dpKey);
					this.AddUdfFunctionToCache(iCaller.GetModelWbApplication(), udfFunction, parameterList);

					return udfFunction;
                }
            );
        }
            
        /// <summary>
        /// Get Member Display
        /// </summary>
        /// <param name="excelInternalSheetId">The Excel internal Sheet Id</param>
        /// <param name="col">The column of the formula's position</param>
        /// <param name="row">The row of the formula's position</param>
        /// <param name="dpKey">Data Provider Key</param>
        /// <param name="dimensionMember">Dimension Member</param>
        /// <param name="display">Display</param>
        /// <returns>Formula UDF</returns>
        public object SAPGetMember(long excelInternalSheetId, int col, int row, string dpKey, string dimensionMember, string display)
        {
			// Sheet id zero means a call from code. Only then is the last-error state reset before
			// the call and set on failure, so cell recalculations never touch the macro's error
			// state.
			if (excelInternalSheetId == 0)
				ResetLastError();

			try
			{
				return ExecuteFunctionBase(
					excelInternalSheetId, col, row,
					iCaller =>
					{
						if (iCaller == null)
						{
							return new EaUdfGetMember(dpKey, dimensionMember, display);
						}

						var parameterList = new EaUdfParameters();
						parameterList.Add(new EaStringParameter(dpKey));
						parameterList.Add(new EaStringParameter(dimensionMember));
						parameterList.Add(new EaStringParameter(display));
					
						var udfFunction = (EaUdfGetMember) this.GetUdfFunctionFromCache(iCaller.GetModelWbApplication(), EaUdfBase.FormulaNames.SAPGetMember.ToString(), parameterList);
						if (udfFunction == null)
						{
							
							udfFunction = new EaUdfGetMember(dpKey, dimensionMember, display);

							this.AddUdfFunctionToCache(iCaller.GetModelWbApplication(), udfFunction, parameterList);
						}

						// This registers the call in the caller cache every time, including cache
						// hits, so the cell stays known to the formula manager for this key.
						iCaller.GetModelWbApplication().FormulaManager.AddUdfFunctionToCallerCache(iCaller.GetUDFKey(), EaUdfBase.FormulaNames.SAPGetMember.ToString(), parameterList);
						
						return udfFunction;
					}
				);
			}
			catch (Exception)
			{
				if (excelInternalSheetId == 0)
				{
					SetLastError(MethodInfo.GetCurrentMethod().Name, CrExceptionHelper.ApiErrorNumber.ErrGeneral);
				}

				// Returning null makes a failed call from code give an empty result, with no
				// exception passed out through COM.
				return null;
			}
        }
        /// <summary>
        /// Get Source Info
        /// </summary>
        /// <param name="dpKey">Data Provider Key</param>
        /// <param name="propertyName">Property Name</param>
        /// <returns>Formula UDF</returns>
        public object SAPGetSourceInfo(string dpKey, string propertyName)
        {
            return ExecuteFunctionBase(
                iCaller =>
				{
                    if (iCaller == null)
                    {
                        return new EaUdfGetSourceInfo(dpKey, propertyName);
                    }
					
					var parameterList = new EaUdfParameters();
					parameterList.Add(new EaStringParameter(dpKey));
					parameterList.Add(new EaStringParameter(propertyName));
					
					var udfFunction = (EaUdfGetSourceInfo) this.GetUdfFunctionFromCache(iCaller.GetModelWbApplication(), EaUdfBase.FormulaNames.SAPGetSourceInfo.ToString(), parameterList);
					if (udfFunction != null)
					{
						return udfFunction;
					}
					
					udfFunction = new EaUdfGetSourceInfo(dpKey, propertyName);
					this.AddUdfFunctionToCache(iCaller.GetModelWbApplication(), udfFunction, parameterList);

					return udfFunction;
                }
            );
        }

        /// <summary>
        /// Get Workbook Info
        /// </summary>
        /// <param name="propertyName">Property Name (IsCategoryShown, IsUnitOfMeasureShown, IsAdvancedHierarchyNameShown, Filters, IsGlobalFilterConsistencyMode, IsMenuDisabled)</param>
        /// <returns>Formula UDF</returns>
        public object SAPGetWorkbookInfo(string propertyName)
        {
            return ExecuteFunctionBase(
                iCaller =>
                {
                    if (iCaller == null)
                    {
                        return new EaUdfGetWorkbookInfo(propertyName);
                    }
					
					var parameterList = new EaUdfParameters();
					parameterList.Add(new EaStringParameter(propertyName));
					
					var udfFunction = (EaUdfGetWorkbookInfo) this.GetUdfFunctionFromCache(iCaller.GetModelWbApplication(), EaUdfBase.FormulaNames.SAPGetWorkbookInfo.ToString(), parameterList);
					if (udfFunction != null)
					{
						return udfFunction;
					}
					
					udfFunction = new EaUdfGetWorkbookInfo(propertyName);
					this.AddUdfFunctionToCache(iCaller.GetModelWbApplication(), udfFunction, parameterList);
					return udfFunction;
				}
            );
        }
        #endregion

        #region SAPSet_functions
        /// <summary>
        /// Sets global filter values to a static selection.
        /// </summary>
        /// <param name="dpKey">The Data Provider Key to determine the dimension to set the filter for.</param>
        /// <param name="dimensionKey">The dimension member key of the dimension the static filter should be set for.</param>
        /// <param name="member">The member to use for the static filter. As most commands in the BI pioneer menu, this method only supports a single value.</param>
        /// <param name="presentation">The Data Provider Key to determine the dimension to set the filter for.</param>
        /// <returns>1 if the static filter has been set successfully or 0 if an error occurred.</returns>
        public bool SAPSetFilter(string dpKey, string dimensionKey, string member, string presentation)
        {
            var commandName = MethodInfo.GetCurrentMethod().Name;
            var returnValue = false;
            try
            {
                var parameters = new string[4];
                parameters[0] = dpKey;
                parameters[1] = dimensionKey;
                parameters[2] = member;
                parameters[3] = presentation;
                ExecuteCommand(commandName + ": " + dpKey, parameters, delegate
                {
                    ResetLastError();
                    // This needs an unpaused submit, a workbook that allows changes, and no
                    // running callback. If any check fails, only the function name is recorded,
                    // because the check has already set the error number.
                    if (CheckDoExecution() && CheckChangingAllowed() && CheckCallbackRunning())
                    {
                        try
                        {
                            this._session.CallbackStart();
                            // The view is prepared for a user action only while refresh is not
                            // paused.
                            if (!_session.ActiveWbApplication.IsRefreshPaused)
                            {
                                returnValue = this._session.ViewManagerSession.DoUserActionPreparation(true, true, true, true, false, true, false);
                            }
                            EaUdfSetDimensionFilter udfSetDimensionFilter = new EaUdfSetDimensionFilter();
                            udfSetDimensionFilter.InitParameters(dpKey, dimensionKey, member, presentation);
                            // The filter result comes from the invoked function and replaces the
                            // preparation result above.
                            returnValue = InvokeVBAFunction(udfSetDimensionFilter);
                            // The function is released before the redisplay is raised and cleaned
                            // up only after it. The redisplay may still use the function's state.
                            udfSetDimensionFilter.Release();
                            CoSession.Instance.RaiseRedisplayNecessary();
                            udfSetDimensionFilter.CleanUp();
                        }
                        catch (Exception ex)
                        {
                            SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrGeneral);
                            // The error is recorded first and then handed to the restart logic.
                            // What that call rethrows is caught by the outer handler.
                            CrSession.Instance.ExceptionHelper.ThrowRestartException(ex);
                        }
                        finally
                        {
                            // Each path that passed the checks ends the callback started above,
                            // including the exception path.
                            EaSession.Instance.CallbackEnd("SAPSetFilter");
                        }
                    }
                    else
                    {
                        CrSession.Instance.ExceptionHelperCr.LastErrorFunction = commandName;
                    }
                });
            }
            catch (Exception ex)
            {
                CrSession.Instance.ProcessUnhandledException(ex);
            }
            return returnValue;
        }

        /// <summary>
        /// Sets global filter values to single value filter by using the source member keys from a unmonitored consisteny mode crosstab and target dimension key.
        /// </summary>
        /// <param name="sourceDpKey">The Data Provider Key to determine the source crosstab.</param>
        /// <param name="sourceDimensionKey">The source dimension member key to read member from.</param>
        /// <param name="crosstabList">a list of crosstab names</param>
        /// <param name="selectionType">Identifies whether the selection to set is a "static" or a "dynamic" selection</param>
        /// <returns>Formula UDF</returns>
        public object SAPSetFilterComponent(string sourceDpKey, string sourceDimensionKey, string crosstabList, string selectionType)
        {
            return ExecuteFunctionBase(
                iCaller =>
				{
					// The cache is used even without a calling cell, falling back to the active
					// workbook. Calls from code therefore share the instance with cells that have
					// the same parameters.
					var parameterList = new EaUdfParameters();
					parameterList.Add(new EaStringParameter(sourceDpKey));
					parameterList.Add(new EaStringParameter(sourceDimensionKey));
					parameterList.Add(new EaStringParameter(crosstabList));
					parameterList.Add(new EaStringParameter(selectionType));
					
					var wbApplication = iCaller != null ? iCaller.GetModelWbApplication() : EaSession.Instance.ActiveWbApplication;
					var udfFunction = (EaUdfSetFilterByDropDownBox) this.GetUdfFunctionFromCache(wbApplication, EaUdfBase.FormulaNames.SAPSetFilterComponent.ToString(), parameterList);
					if (udfFunction != null)
					{
						return udfFunction;
					}
					
					udfFunction = new EaUdfSetFilterByDropDownBox(sourceDpKey, sourceDimensionKey, crosstabList, selectionType);
					this.AddUdfFunctionToCache(wbApplication, udfFunction, parameterList);
					
					return udfFunction;
				}
            );
        }

		
		
        /// <summary>
        /// Sets the refresh behaviour for the active workbook to the given mode.
        /// </summary>
        /// <param name="mode">The value to set the refresh behaviour to ("Automatic", "Manual" or "Pause").</param>
        /// <param name="messageDisplay">Message Display</param>
        /// <param name="clearMessages">Clear Messages</param>
        /// <returns>1 if the refresh behaviour has been set, 0 if there was an error.</returns>
        public bool SAPSetRefreshBehaviour(string mode, string messageDisplay, string clearMessages)
        {
            var commandName = MethodInfo.GetCurrentMethod().Name;
            var returnValue = false;
            try
            {
                var parameters = new string[3];
                parameters[0] = mode;
                parameters[1] = messageDisplay;
                parameters[2] = clearMessages;
                ExecuteCommand(commandName + ": " + mode, parameters, delegate
                {
                    ResetLastError();
                    // A refresh-behaviour change is allowed while a callback runs, because no
                    // CheckCallbackRunning is made here.
                    if (CheckDoExecution() && CheckChangingAllowed())
                    {
                        try
                        {
                            this._session.CallbackStart();
                            EaUdfSetRefreshBehaviour udfSetRefreshBehavoir = new EaUdfSetRefreshBehaviour();
                            // Only mode and message display are passed on, and clearMessages does
                            // not reach the function.
                            udfSetRefreshBehavoir.InitParameters(mode, messageDisplay, null);
                            returnValue = InvokeVBAFunction(udfSetRefreshBehavoir);
                            udfSetRefreshBehavoir.Release();
                        }
                        catch (Exception ex)
                        {
                            // A restartable CoException is reported as Undefined, and any other
                            // exception as InternalOperatorError. Both are rethrown to the outer
                            // handler.
                            var tag = (ex as CoException)?.Tag as CrExceptionTag;
                            if ((tag) != null && tag.AllowRestart)
                            {
                                SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrGeneral);
                            }
                            else
                            {
                                SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrGeneral);
                            }
                            throw;
                        }
                        finally
                        {
                            EaSession.Instance.CallbackEnd("SAPSetRefreshBehaviour");
                        }
                    }
                    else
                    {
                        CrSession.Instance.ExceptionHelperCr.LastErrorFunction = commandName;
                    }
                });
            }
            catch (Exception ex)
            {
                CrSession.Instance.ProcessUnhandledException(ex);
            }
            return returnValue;
        }

        /// <summary>
        /// Sets a variable of a Data Provider for a value.
        /// </summary>
        /// <param name="prompt">Prompt to set or name of variable to set.</param>
        /// <param name="promptValue">This could be a single value or a set.</param>
        /// <param name="promptInputType">Designates if single value or set is allowed.</param>
        /// <param name="dpKey">Data Provider Key</param>
        /// <returns></returns>
        public bool SAPSetVariable(string prompt, string promptValue, string promptInputType, string dpKey)
        {
            var commandName = MethodInfo.GetCurrentMethod().Name;
            var returnValue = false;
            try
            {
                var parameters = new string[4];
                parameters[0] = prompt;
                parameters[1] = promptValue;
                parameters[2] = promptInputType;
                parameters[3] = dpKey;
                ExecuteCommand(commandName, parameters, delegate
                {
                    ResetLastError();
                    // Variables may be set while submit is paused, and also inside
                    // 'BeforeFirstPromptsDisplay', which is where prompts are filled before first
                    // display.
                    if (CheckDoExecution(false, true, false) && CheckChangingAllowed() && CheckCallbackRunning("BeforeFirstPromptsDisplay"))
                    {
                        try
                        {
                            this._session.CallbackStart();

                            if (!_session.ActiveWbApplication.IsRefreshPaused)
                            {
                                returnValue = this._session.ViewManagerSession.DoUserActionPreparation(true, true, true, true, false, true, false);
                            }
                            EaUdfSetPrompt udfSetPrompt = new EaUdfSetPrompt();
                            udfSetPrompt.InitParameters(prompt, promptValue, promptInputType, dpKey);
                            returnValue = InvokeVBAFunction(udfSetPrompt);
                            udfSetPrompt.Release();
                            CoSession.Instance.RaiseRedisplayNecessary();
                        }
                        catch (Exception ex)
                        {
                            SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrGeneral);
                            CrSession.Instance.ExceptionHelper.ThrowRestartException(ex);
                            returnValue = false;
                        }
                        finally
                        {
                            EaSession.Instance.CallbackEnd("SAPSetVariable");
                        }
                    }
                    else
                    {
                        CrSession.Instance.ExceptionHelperCr.LastErrorFunction = commandName;
                    }
                });
            }
            catch (Exception ex)
            {
                CrSession.Instance.ProcessUnhandledException(ex);
            }
            return returnValue;
        }

        #endregion SAPSet_functions

        #region SAPList_OF_functions

        /// <summary>
        /// Get Messages
        /// </summary>
        /// <param name="severity">Severity</param>
        /// <param name="details">Details</param>
        /// <returns>Formula UDF</returns>
        public object SAPListOfMessages(string severity, string details)
        {
            return ExecuteFunctionBase(
                iCaller =>
				{
                    if (iCaller == null)
                    {
                        return new EaUdfGetMessages(severity, details);
                    }
					
					var parameterList = new EaUdfParameters();
					parameterList.Add(new EaStringParameter(severity));
					parameterList.Add(new EaStringParameter(details));
					
					var udfFunction = (EaUdfGetMessages) this.GetUdfFunctionFromCache(iCaller.GetModelWbApplication(), EaUdfBase.FormulaNames.SAPListOfMessages.ToString(), parameterList);
					if (udfFunction != null)
					{
						return udfFunction;
					}
					
					udfFunction = new EaUdfGetMessages(severity, details);
					this.AddUdfFunctionToCache(iCaller.GetModelWbApplication(), udfFunction, parameterList);

					return udfFunction;
                }
            );
        }

        /// <summary>
        /// Add Message
        /// </summary>
        /// <param name="text">Text</param>
        /// <param name="severity">Severity</param>
        /// <param name="details">Details</param>
        /// <param name="messageId">Message ID</param>
        /// <returns>true if successful otherwise false</returns>
        public bool SAPAddMessage(string text, string severity, string details, string messageId)
        {
            var commandName = MethodInfo.GetCurrentMethod().Name;
            var returnValue = false;
            var parameters = new string[4];
            parameters[0] = text;
            parameters[1] = severity;
            parameters[2] = details;
            parameters[3] = messageId;
            ExecuteCommand(commandName, parameters, delegate
            {
                ResetLastError();
                // Messages may be added with a stored exception, without a workbook, or during a
                // paused submit, so that errors can still be reported.
                if (!CheckDoExecution(true, true, true))
                {
                    CrSession.Instance.ExceptionHelperCr.LastErrorFunction = commandName;
                    return;
                }
                returnValue = SapAddMessage.Execute(commandName, text, severity, details, messageId);
            });
            return returnValue;
        }

        /// <summary>
        /// Suppress Message
        /// </summary>
        /// <param name="messageId">Message ID</param>
        /// <returns>true if successful otherwise false</returns>
        public bool SAPSuppressMessage(string messageId)
        {
            var commandName = MethodInfo.GetCurrentMethod().Name;
            var returnValue = false;
            var parameters = new string[1];
            parameters[0] = messageId;
            ExecuteCommand(commandName, parameters, delegate
            {
                ResetLastError();
                if (!CheckDoExecution(true, true, true))
                {
                    CrSession.Instance.ExceptionHelperCr.LastErrorFunction = commandName;
                    return;
                }
                EaModelWbApplication wbApp = EaSession.Instance.ActiveWbApplication;
                // Suppression is only possible inside the 'BeforeMessageDisplay' callback, and at
                // any other time it fails with FunctionUnavailable. The check expects an active
                // workbook.
                if (wbApp.IsCallbackRunning && wbApp.CallbackRunning.Equals("BeforeMessageDisplay"))
                {
                    // An empty or null id is rejected as an invalid parameter, and nothing is
                    // suppressed.
                    if (String.IsNullOrEmpty(messageId))
                    {
                        SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "Message ID");
                        returnValue = false;
                    }
                    else
                    {
                        List<string> messageIdList = new List<string>(1) { messageId };
                        returnValue = CrSession.Instance.Messenger.SuppressMessages(messageIdList);
                    }
                }
                else
                {
                    SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrActionCurrentlyNotAllowed);
                    returnValue = false;
                }
            });

            return returnValue;
        }


        /// <summary>
        /// ListOf
        /// </summary>
        /// <param name="objectType">Types are measures, filters, conditions, exceptions, dims</param>
        /// <param name="filter">Select, constant or display</param>
        /// <param name="filterBy">Marker of selecting a measure in the BI pioneer</param>
        /// <returns>Formula UDF</returns>
        public object SAPListOf(string objectType, string filter, string filterBy)
        {
            return ExecuteFunctionBase(
                iCaller =>
                {
                    if (iCaller == null)
                    {
                        return new EaUdfListOf(objectType, filter, filterBy);
                    }

					var parameterList = new EaUdfParameters();
					parameterList.Add(new EaStringParameter(objectType));
					parameterList.Add(new EaStringParameter(filter));
					parameterList.Add(new EaStringParameter(filterBy));

					var udfFunction = (EaUdfListOf) this.GetUdfFunctionFromCache(iCaller.GetModelWbApplication(), EaUdfBase.FormulaNames.SAPListOf.ToString(), parameterList);
					if (udfFunction == null)
					{
						udfFunction = new EaUdfListOf(objectType, filter, filterBy);
						this.AddUdfFunctionToCache(iCaller.GetModelWbApplication(), udfFunction, parameterList);
					}

					return udfFunction;
                }
            );
        }


        /// <summary>
        /// Get Dimensions
        /// </summary>
        /// <param name="dpKey">Data Provider Key</param>
        /// <param name="searchIn">Row, Column, Data or Filter</param>
        /// <param name="search"> count = number, all or (given axis name) displayed.</param>
        /// <returns>Formula UDF</returns>
        public object SAPListOfDimensions(string dpKey, string searchIn, string search)
        {
            return ExecuteFunctionBase(
                iCaller =>
				{
                    if (iCaller == null)
                    {
                        return new EaUdfListOfDimensions(dpKey, searchIn, search);
                    }
					
					var parameterList = new EaUdfParameters();
					parameterList.Add(new EaStringParameter(dpKey));
					parameterList.Add(new EaStringParameter(searchIn));
					parameterList.Add(new EaStringParameter(search));
					
					var udfFunction = (EaUdfListOfDimensions) this.GetUdfFunctionFromCache(iCaller.GetModelWbApplication(), EaUdfBase.FormulaNames.SAPListOfDimensions.ToString(), parameterList);
					if (udfFunction != null)
					{
						return udfFunction;
					}
					
					udfFunction = new EaUdfListOfDimensions(dpKey, searchIn, search);
					this.AddUdfFunctionToCache(iCaller.GetModelWbApplication(), udfFunction, parameterList);

					return udfFunction;
                }
            );
        }

        /// <summary>
        /// Get Members
        /// </summary>
        /// <param name="dpKey">DataProvider Key. Note: The provider key is different from the datasource key.If provider key is given and count property is selected it will return the total number of dimension members across.</param>
        /// <param name="selectorType">Selector Type. For example: If its dimension, you can use dimension. count also can be provided as a type, where it returns the number and count members, where it returns all members.</param>
        /// <param name="name">Either the Technical Name of Dimension, or special entries. i.e.MEASURES, FILTERS, AXIS_FREE or AXIS_FILTER. As well as Column, ROW for axes.</param>
        /// <param name="filter">Selected,Short, Keyonly, Textonly,Longtext,Keyandtext,Picklist, Hierarchies, Properties, Format.</param>
        /// <param name="filterBy">Member Id or Properties of Violation or might is part of Value Fix.</param>
        /// <param name="count">Can be count members or all.</param>
        /// <returns>Formula UDF</returns>
        public object SAPListOfMembers(string dpKey, string selectorType, string name, string filter, string filterBy, string count)
        {
            return ExecuteFunctionBase(
                iCaller =>
				{
                    if (iCaller == null)
                    {
                        return new EaUdfListOfMembers(dpKey, selectorType, name, filter, filterBy, count);
                    }
					
					var parameterList = new EaUdfParameters();
					parameterList.Add(new EaStringParameter(dpKey));
					parameterList.Add(new EaStringParameter(selectorType));
					parameterList.Add(new EaStringParameter(name));
					parameterList.Add(new EaStringParameter(filter));
					parameterList.Add(new EaStringParameter(filterBy));
					parameterList.Add(new EaStringParameter(count));
					
					var udfFunction = (EaUdfListOfMembers) this.GetUdfFunctionFromCache(iCaller.GetModelWbApplication(), EaUdfBase.FormulaNames.SAPListOfMembers.ToString(), parameterList);
					if (udfFunction != null)
					{
						return udfFunction;
					}
					
					udfFunction = new EaUdfListOfMembers(dpKey, selectorType, name, filter, filterBy, count);
					this.AddUdfFunctionToCache(iCaller.GetModelWbApplication(), udfFunction, parameterList);

					return udfFunction;
                }
            );
        }
        #endregion SAPList_OF_functions

        #region SAPRecog_functions
        /// <summary>
        /// Select Member
        /// </summary>
        /// <param name="sourceDpKey">Source Data Provider Key</param>
        /// <param name="recogMember">Recognized Member</param>
        /// <param name="dimensionHint">Dimension Hint</param>
        /// <param name="presentation">Presentation</param>
        /// <param name="selectorMode">Multiple or single selection</param>
        /// <returns>Formula UDF</returns>
        public object SAPSelectMember(string sourceDpKey, string recogMember, string dimensionHint, string presentation, string selectorMode)
        {
            return ExecuteFunctionBase(
                iCaller =>
				{

                    if (iCaller == null)
                    {
                        return new EaUdfSelectMember(sourceDpKey, recogMember, dimensionHint, presentation, selectorMode);
                    }
                    
					var parameterList = new EaUdfParameters();
					parameterList.Add(new EaStringParameter(sourceDpKey));
					parameterList.Add(new EaStringParameter(recogMember));
					parameterList.Add(new EaStringParameter(dimensionHint));
					parameterList.Add(new EaStringParameter(presentation));
					parameterList.Add(new EaStringParameter(selectorMode));
					
					var udfFunction = (EaUdfSelectMember) this.GetUdfFunctionFromCache(iCaller.GetModelWbApplication(), EaUdfBase.FormulaNames.SAPSelectMember.ToString(), parameterList);
					if (udfFunction == null)
					{
						udfFunction = new EaUdfSelectMember(sourceDpKey, recogMember, dimensionHint, presentation, selectorMode);
						this.AddUdfFunctionToCache(iCaller.GetModelWbApplication(), udfFunction, parameterList);
					}
					// This is always registered in the caller cache, including cache hits, so the
					// icon-click callback can find this cell's select-member item.
					iCaller.GetModelWbApplication().FormulaManager.AddUdfFunctionToCallerCache(iCaller.GetUDFKey(), EaUdfBase.FormulaNames.SAPSelectMember.ToString(), parameterList);
					// The cell's current formula text is stored each time. A cached instance
					// shared by cells with equal parameters therefore holds the formula of the
					// most recent caller.
					if (udfFunction != null && iCaller.Range != null)
						udfFunction.FormulaString = iCaller.Range.Formula as string;
					return udfFunction;
                }
            );
        }

		/// <summary>
        /// MemberId From Reference Cell
        /// </summary>
        /// <param name="refSheetId">Reference sheet ID</param>
        /// <param name="refRow">Reference row</param>
        /// <param name="refCol">Reference Col</param>
        /// <returns>Formula UDF</returns>
        public object SAPMemberIdFromReferenceCell(long refSheetId, int refRow, int refCol)
        {
            return ExecuteFunctionBase(
                iCaller =>
                    {
                        // The referenced cell is turned into a key. That key, not the referencing
                        // cell, is the cache identity, so all formulas pointing at the same cell
                        // share one function.
                        var refLoc = new EaUdfCaller(refSheetId, refCol, refRow);

                        if (iCaller == null)
                        {
                            return new EaUdfMemberIdFromReferenceCell(refLoc.GetUDFKey());
                        }

                        var parameterList = new EaUdfParameters();
                        parameterList.Add(new EaStringParameter(refLoc.GetUDFKey()));

                        var udfFunction = (EaUdfMemberIdFromReferenceCell) this.GetUdfFunctionFromCache(iCaller.GetModelWbApplication(), EaUdfBase.FormulaNames.SAPMemberIdFromReferenceCell.ToString(), parameterList);
                        if (udfFunction == null)
                        {
                            udfFunction = new EaUdfMemberIdFromReferenceCell(refLoc.GetUDFKey());
                            this.AddUdfFunctionToCache(iCaller.GetModelWbApplication(), udfFunction, parameterList);
                        }

                        // A cached instance is flagged on every call so that it reads the
                        // referenced cell again. Its parameters do not change when that cell's
                        // content changes.
                        udfFunction.FlagForRecalculation();

                        return udfFunction;
                    }
                );
        }

        /// <summary>
        /// MemberID
        /// </summary>
        /// <param name="sourceDpKey">Source Data Provider Key</param>
        /// <param name="member">Member to Recognize</param>
        /// <param name="dimension">Dimension to search</param>
        /// <param name="presentation">Presentation</param>
        /// <param name="hierarchy">Hierarchy to search in displayed form (Leave blank if not important)</param>
        /// <returns>Formula UDF</returns>
        public object SAPMemberId(string sourceDpKey, string member, string dimension, string presentation, string hierarchy)
        {
            return ExecuteFunctionBase(
                iCaller =>
				{

                    // A null key is normalised to empty, so that null and "" map to the same cache
                    // entry and constructor input.
                    if (sourceDpKey == null)
                        sourceDpKey = string.Empty;

                    if (iCaller == null)
                    {
                        return new EaUdfMemberId(sourceDpKey, member, dimension, presentation, hierarchy);
                    }
					
					var parameterList = new EaUdfParameters();
					parameterList.Add(new EaStringParameter(sourceDpKey));
					parameterList.Add(new EaStringParameter(member));
					parameterList.Add(new EaStringParameter(dimension));
					parameterList.Add(new EaStringParameter(presentation));
					parameterList.Add(new EaStringParameter(hierarchy));
					
					var udfFunction = (EaUdfMemberId) this.GetUdfFunctionFromCache(iCaller.GetModelWbApplication(), EaUdfBase.FormulaNames.SAPMemberId.ToString(), parameterList);
					if (udfFunction != null)
					{
						return udfFunction;
					}
					
					udfFunction = new EaUdfMemberId(sourceDpKey, member, dimension, presentation, hierarchy);
					this.AddUdfFunctionToCache(iCaller.GetModelWbApplication(), udfFunction, parameterList);

					return udfFunction;
                }
            );
        }
        #endregion SAPRecog_functions

        #region FormattingRules

        /// <summary>
        /// Lists all Conditional Formats, Cell Formats, Exceptions or Sizing Rules of the Data Provider.
        /// </summary>
        /// <param name="dpKey">The Data Provider Key to determine the design rules for.</param>
        /// <param name="ruleType">Specifies the type of the rules to spill.</param>
        /// <returns>Formula UDF</returns>
        public object SAPListOfDesignRules(string dpKey, string ruleType)
        {
            return ExecuteFunctionBase(
                iCaller =>
                {
                    if (iCaller == null)
                    {
                        return new EaUdfListOfDesignRules(dpKey, ruleType);
                    }
					
					var parameterList = new EaUdfParameters();
					parameterList.Add(new EaStringParameter(dpKey));
					parameterList.Add(new EaStringParameter(ruleType));
					
					var udfFunction = (EaUdfListOfDesignRules) this.GetUdfFunctionFromCache(iCaller.GetModelWbApplication(), EaUdfBase.FormulaNames.SAPListOfDesignRules.ToString(), parameterList);
					if (udfFunction != null)
					{
						return udfFunction;
					}
					
					udfFunction = new EaUdfListOfDesignRules(dpKey, ruleType);
					this.AddUdfFunctionToCache(iCaller.GetModelWbApplication(), udfFunction, parameterList);

					return udfFunction;
                }
            );
        }
        #endregion FormattingRules

        /// <summary>
        /// Gets a value of a Data Provider or the BI pioneer for MS Excel.
        /// </summary>
        /// <param name="propertyName">Property Name</param>
        /// <param name="param1">Additional parameter. See available properties lists.</param>
        /// <returns>Value or ErrValue</returns>
        public object SAPGetProperty(string propertyName, string param1)
        {
            var commandName = MethodInfo.GetCurrentMethod().Name;
            // This defaults to #VALUE!, so a delegate that never runs or an exception caught below
            // still leaves the cell with an error.
            object returnValue = new EaExcelErrValue(EaXlOprErrValueEnum.ErrValue);
            try
            {
                string[] parameters = new string[2];
                parameters[0] = propertyName;
                parameters[1] = param1;
                // This runs with no execution checks, so properties can be read in any session
                // state.
                ExecuteCommand(commandName + ": " + propertyName, parameters, delegate
                    {
                        returnValue = SapGetProperty.Execute(commandName, propertyName, param1);
                    });
            }
            catch (Exception ex)
            {
                CrSession.Instance.ProcessUnhandledException(ex);
            }
            return returnValue;
        }

        /// <summary>
        /// Logs on to a data provider.
        /// </summary>
        /// <param name="dataProvider">Source name or data provider alias.</param>
        /// <param name="client">Client</param>
        /// <param name="user">User</param>
        /// <param name="password">Password</param>
        /// <param name="language">Language</param>
        /// <param name="authenticationType">Based on BI System or not</param>
        /// <param name="sid">Having SID Credentials or not</param>
        /// <returns>true if login successful, else false.</returns>
        public object SAPLogon(string dataProvider, string client, string user, string password, string language, string authenticationType, string sid)
        {
            var commandName = MethodInfo.GetCurrentMethod().Name;
            object returnValue = new EaExcelErrValue(EaXlOprErrValueEnum.ErrValue);
            try
            {
                // User and password are deliberately kept out of this array because it is written
                // to the debug log. They go to the command only through the delegate below.
                var parameters = new string[5];
                parameters[0] = dataProvider;
                parameters[1] = client;
                parameters[2] = language;
                parameters[3] = authenticationType;
                parameters[4] = sid;
                ExecuteCommand(commandName + ": " + dataProvider, parameters, delegate
                {
                    // This delegate performs no CheckDoExecution, so the logon call can run
                    // without an active workbook.
                    returnValue = SapLogon.Execute(commandName, dataProvider, client, user, password, language, authenticationType, sid);
                });
            }
            catch (Exception ex)
            {
                CrSession.Instance.ProcessUnhandledException(ex);
            }
            return returnValue;
        }

        /// <summary>
        /// Log off
        /// </summary>
        /// <param name="doRestart">Restart or not after logging off</param>
        /// <returns>true if logoff successful, else false.</returns>
        public object SAPLogOff(bool doRestart)
        {
            var commandName = MethodInfo.GetCurrentMethod().Name;
            object returnValue = new EaExcelErrValue(EaXlOprErrValueEnum.ErrValue);
            try
            {
                var parameters = new string[1];
                // This API uses no execution checks, so logoff works with a stored exception and
                // during a paused submit. It does expect an active workbook.
                parameters[0] = doRestart.ToString();
                ExecuteCommand(commandName, parameters, delegate
                {
                    ResetLastError();
                    try
                    {
                        EaSession.Instance.CallbackStart();

                        var wbApplication = EaSession.Instance.ActiveWbApplication;
                        // A fresh clone of the log-off-and-refresh command is used each time. Its
                        // ExecutionResult becomes the return value.
                        var commandLogOff = (CrCommandLogOffAndRefreshAll)CoSession.Instance.CommandManager.MainCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.core.command.LogOffAndRefreshAll");
                        var commandParameters = new CrCommandParametersLogOffAndRefreshAll((CrModelApplication)wbApplication, true, doRestart);
                        CoSession.Instance.CommandManager.MainCommandProcessor.DoExecuteCommand(commandLogOff, commandParameters);
                        returnValue = commandLogOff.ExecutionResult;
                    }
                    catch (Exception ex)
                    {
                        SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrGeneral);
                        CrSession.Instance.ExceptionHelper.ThrowRestartException(ex);
                        returnValue = false;
                    }
                    finally
                    {
                        EaSession.Instance.CallbackEnd("SAPLogOff");
                    }
                });
            }
            catch (Exception ex)
            {
                CrSession.Instance.ProcessUnhandledException(ex);
            }
            return returnValue;
        }

        #region SAP Set functions

        /// <summary>
        /// Sets the selection for a planning object parameter.
        /// </summary>
        /// <param name="planningObjectKey">The Planning Object Key to determine the planning object for.</param>
        /// <param name="parameterKey">The name of the parameter in the BI server the value should be set for.</param>
        /// <param name="member">The display text of the member key or the member key as additional information to set the selection of the planning object parameter.</param>
        /// <param name="presentation">The parameter Presentation determines whether the members of the parameter selections are represented in English (ENG) or in a localized form (LOC)</param>
        /// <returns>1 if the planning object parameter has been set or 0 if an error occurred.</returns>
        public bool SAPSetPlanParameter(string planningObjectKey, string parameterKey, string member, string presentation)
        {
            var commandName = MethodInfo.GetCurrentMethod().Name;
            bool returnValue = false;
            try
            {
                var parameters = new string[4];
                parameters[0] = planningObjectKey;
                parameters[1] = parameterKey;
                parameters[2] = member;
                parameters[3] = presentation;
                ExecuteCommand(commandName + ": " + planningObjectKey, parameters, delegate
                {
                    ResetLastError();
                    // Plan parameters may be set during a paused submit and inside
                    // 'BeforePlanDataSave'.
                    if (CheckDoExecution(false, true, false) && CheckChangingAllowed() && CheckCallbackRunning("BeforePlanDataSave"))
                    {
                        try
                        {
                            EaSession.Instance.CallbackStart();
                            if (!_session.ActiveWbApplication.IsRefreshPaused)
                            {
                                returnValue = this._session.ViewManagerSession.DoUserActionPreparation(true, true, true, true, false, true, false);
                            }
                            EaUdfSetPlanParameter udfSetPlanParameter = new EaUdfSetPlanParameter();
                            // The planning object key is passed last here, but it comes first in
                            // the public signature.
                            udfSetPlanParameter.InitParameters(parameterKey, member, presentation, planningObjectKey);
                            returnValue = InvokeVBAFunction(udfSetPlanParameter);
                            udfSetPlanParameter.Release();
                            CoSession.Instance.RaiseRedisplayNecessary();
                        }
                        catch (Exception ex)
                        {
                            SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrGeneral);
                            CrSession.Instance.ExceptionHelper.ThrowRestartException(ex);
                            returnValue = false;
                        }
                        finally
                        {
                            EaSession.Instance.CallbackEnd("SAPSetPlanParameter");
                        }
                    }
                    else
                    {
                        CrSession.Instance.ExceptionHelperCr.LastErrorFunction = commandName;
                    }
                });
            }
            catch (Exception ex)
            {
                CrSession.Instance.ProcessUnhandledException(ex);
            }
            return returnValue;
        }

        #endregion SAPSet functions

        #region SAPFormat_functions

        /// <summary>
        /// Sets the style of the element(s) corresponding to the element brought when executed only.
        /// </summary>
        /// <param name="ruleId">Defines the internal Id for this setting.</param>
        /// <param name="dpKey">The Data Provider Key to determine which instance of the BI pioneer to use to set the conditional format.</param>
        /// <param name="style">The name of the style to be set for this conditional format. The name must be a member of the Style member of the ConditionalFormat member.</param>
        /// <param name="firstLineType">Specifies which member list should be used in the first line(s) of the conditional format.</param>
        /// <param name="firstLineContext">The member list to use in the first line(s) of the conditional format.</param>
        /// <param name="secondLineType">Specifies which member list should be used in the second line(s) of the conditional format.</param>
        /// <param name="secondLineContext">The member list to use in the second line(s) of the conditional format.</param>
        /// <param name="operationScope">Specifies which cells are formatted when brought when executed.</param>
        /// <param name="settings">A list of elements or attribute name and their respective values, so the conditional format can be flexibly adjusted, e.g. force text, force value, execute member name as value, execute column name as value and so on. These can be separated either by commas or by semi-colons (depends on the setting in the single element).</param>
        /// <returns>The modified CSV data is returned which would cause the formatting to be applied.  The result returned can be imported into the Conditional Formatting and Exceptions and the Cell Formatting page to apply the new formatting definition in a client supporting this import.</returns>
        public object SAPSetFormat(string ruleId, string dpKey, string style, string firstLineType, string[] firstLineContext, string secondLineType, string[] secondLineContext, string operationScope, string settings)
        {
            var commandName = MethodInfo.GetCurrentMethod().Name;
            object returnValue = new EaExcelErrValue(EaXlOprErrValueEnum.ErrValue);
            try
            {
                var parameters = new string[9];
                parameters[0] = ruleId;
                parameters[1] = dpKey;
                parameters[2] = style;
                parameters[3] = firstLineType;
                // string.Join writes a null entry as empty, and the ";" joining is used only for
                // the log entry.
                parameters[4] = string.Join(";", firstLineContext);
                parameters[5] = secondLineType;
                parameters[6] = string.Join(";", secondLineContext);
                parameters[7] = operationScope;
                parameters[8] = settings;
                ExecuteCommand(commandName + ": " + dpKey, parameters, delegate
                {
                    ResetLastError();
                    if (!CheckDoExecution() || !CheckChangingAllowed() || !CheckCallbackRunning())
                    {
                        // A failed check returns an empty string in place of CSV rule data, and
                        // the error number has already been set by the check.
                        returnValue = string.Empty;
                        return;
                    }
                    returnValue = SapSetFormat.Execute(commandName, ruleId, dpKey, style, firstLineType, firstLineContext, secondLineType, secondLineContext, operationScope, settings);
                });
            }
            catch (Exception ex)
            {
                CrSession.Instance.ProcessUnhandledException(ex);
            }
            return returnValue;
        }

        /// <summary>
        /// Sets the style of the element(s) corresponding to the element brought when executed only.
        /// </summary>
        /// <param name="ruleId">Defines the internal Id for this setting.</param>
        /// <param name="dpKey">The Data Provider Key to determine which instance of the BI pioneer to use to add textual annotation.</param>
        /// <param name="text">The Text to be executed.</param>
        /// <param name="firstLineType">Specifies which member list should be used in the first line(s) of the conditional format.</param>
        /// <param name="firstLineContext">The member list to use in the first line(s) of the conditional format.</param>
        /// <param name="secondLineType">Specifies which member list should be used in the second line(s) of the conditional format.</param>
        /// <param name="secondLineContext">The member list to use in the second line(s) of the conditional format.</param>
        /// <returns>The modified CSV data is returned which would cause the formatting to be applied.  The result returned can be imported into the Conditional Formatting and Exceptions and the Cell Formatting page to apply the new formatting definition in a client supporting this import.</returns>
        public object SAPSetText(string ruleId, string dpKey, string text, string firstLineType, string[] firstLineContext, string secondLineType, string[] secondLineContext)
        {
            var commandName = MethodInfo.GetCurrentMethod().Name;
            object returnValue = new EaExcelErrValue(EaXlOprErrValueEnum.ErrValue);
            try
            {
                var parameters = new string[7];
                parameters[0] = ruleId;
                parameters[1] = dpKey;
                parameters[2] = text;
                parameters[3] = firstLineType;
                parameters[4] = string.Join(";", firstLineContext);
                parameters[5] = secondLineType;
                parameters[6] = string.Join(";", secondLineContext);
                ExecuteCommand(commandName + ": " + dpKey, parameters, delegate
                {
                    ResetLastError();
                    if (!CheckDoExecution() || !CheckChangingAllowed() || !CheckCallbackRunning())
                    {
                        returnValue = string.Empty;
                        return;
                    }
                    returnValue = SapSetText.Execute(commandName, ruleId, dpKey, text, firstLineType, firstLineContext, secondLineType, secondLineContext);
                });
            }
            catch (Exception ex)
            {
                CrSession.Instance.ProcessUnhandledException(ex);
            }
            return returnValue;
        }

        /// <summary>
        /// Sets the size for a Virtual Line based on the Rule specified.
        /// </summary>
        /// <param name="sizeRuleName">Name of the Sizing Rule to be created/updated.</param>
        /// <param name="dpKey">The Data Provider Key to determine which instance of the BI pioneer to use.</param>
        /// <param name="virtualLineRule">Rule that is defined for the Virtual Line with the Line Type "Virtual".</param>
        /// <param name="size">Size of the Line to be expanded/collapse. (Positive, Negative, 0 or none)</param>
        /// <returns>The modified CSV data is returned which would cause the sizing to be applied.</returns>
        public object SAPFixLineSize(string sizeRuleName, string dpKey, string virtualLineRule, int size)
        {
            var commandName = MethodInfo.GetCurrentMethod().Name;
            object returnValue = new EaExcelErrValue(EaXlOprErrValueEnum.ErrValue);
            try
            {
                var parameters = new string[4];
                parameters[0] = sizeRuleName;
                parameters[1] = dpKey;
                parameters[2] = virtualLineRule;
                parameters[3] = size.ToString();
                ExecuteCommand(commandName + ": " + dpKey, parameters, delegate
                {
                    ResetLastError();
                    if (!CheckDoExecution() || !CheckChangingAllowed() || !CheckCallbackRunning())
                    {
                        CrSession.Instance.ExceptionHelperCr.LastErrorFunction = commandName;
                        returnValue = string.Empty;
                        return;
                    }

                    returnValue = SapFixLineSize.Execute(commandName, sizeRuleName, dpKey, virtualLineRule, size);
                });
            }
            catch (Exception ex)
            {
                CrSession.Instance.ProcessUnhandledException(ex);
            }
            return returnValue;
        }

        /// <summary>
        /// Adds a new virtual line which is attached to a member node in a specific dimension (Normal or Alternate Totals).
        /// </summary>
        /// <param name="ruleName">Unique name for this setting within its rule type (must always be supplied).</param>
        /// <param name="dpKey">The Data Provider Key to determine which instance of the BI pioneer to use to add virtual lines.</param>
        /// <param name="position">Specifies where ("After" or "Before") in the axis the line is located in correlation to the member concerned).</param>
        /// <param name="positionBy">Identifies whether the member concerned is to be attached by member id or displayed text of the member key ("MemberId" or "Text").</param>
        /// <param name="dimensionKey">The dimension member key of the dimension to attach the lines to.</param>
        /// <param name="memberKey">The member key to attach the line(s) to.</param>
        /// <param name="nodeType">Identifies whether ("Normal" or "Alternate") the normal or alternate total of the member of the dimension has to be picked.</param>
        /// <returns>The generated rule data as CSV data is returned containing the virtual lines or an empty string to indicate an error.</returns>
        public object SAPInsertLine(string ruleName, string dpKey, string position, string positionBy, string dimensionKey, string memberKey, string nodeType, string[] tupleMembers)
        {
            var commandName = MethodInfo.GetCurrentMethod().Name;
            object returnValue = new EaExcelErrValue(EaXlOprErrValueEnum.ErrValue);
            try
            {
				var parameters = new string[8];
				parameters[0] = ruleName;
				parameters[1] = dpKey;
				parameters[2] = position;
				parameters[3] = positionBy;
				parameters[4] = dimensionKey;
				parameters[5] = memberKey;
				parameters[6] = nodeType;
				parameters[7] = string.Join(";", tupleMembers);
                ExecuteCommand(commandName + ": " + dpKey, parameters, delegate
                {
                    // This defaults to empty so that each early return and failure yields an empty
                    // string, which the contract describes as the error indication.
                    returnValue = string.Empty;

                    ResetLastError();
                    if (!CheckDoExecution() || !CheckChangingAllowed() || !CheckCallbackRunning())
                    {
                        CrSession.Instance.ExceptionHelperCr.LastErrorFunction = commandName;
                        return;
                    }
                    try
                    {
                        returnValue = SapInsertLine.Execute(commandName, ruleName, dpKey, position, positionBy, dimensionKey, memberKey, nodeType, tupleMembers);
                    }
                    catch (Exception ex)
                    {
                        SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrGeneral);
                        CrSession.Instance.ExceptionHelper.ThrowRestartException(ex);
                        returnValue = string.Empty;
                    }
                    finally
                    {
                        // CallbackEnd runs after insertion even though this method never calls
                        // CallbackStart.
                        EaSession.Instance.CallbackEnd("SAPInsertLine");
                    }
                });
            }
            catch (Exception ex)
            {
                CrSession.Instance.ProcessUnhandledException(ex);
            }
            return returnValue;
        }

        /// <summary>
        /// Deletes the corresponding design rule of this data provider (determine by the rule id).
        /// </summary>
        /// <param name="dpKey">The Data Provider Key to determine which instance of the BI pioneer to use to delete the rule from.</param>
        /// <param name="ruleId">The id of the rule to be deleted.</param>
        /// <returns>true if the rule was deleted, false otherwise.</returns>
        public bool SAPDeleteDesignRule(string dpKey, string ruleId)
        {
            var commandName = MethodInfo.GetCurrentMethod().Name;
            bool returnValue = false;
            try
            {
                var parameters = new string[2];
                parameters[0] = dpKey;
                parameters[1] = ruleId;
                ExecuteCommand(commandName + ": " + dpKey, parameters, delegate
                {
                    ResetLastError();
                    if (CheckDoExecution() && CheckChangingAllowed() && CheckCallbackRunning())
                    {
                        try
                        {
                            returnValue = SapDeleteDesignRule.Execute(commandName, dpKey, ruleId);
                        }
                        catch (Exception ex)
                        {
                            SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrGeneral);
                            CrSession.Instance.ExceptionHelper.ThrowRestartException(ex);
                            returnValue = false;
                        }
                        finally
                        {
                            EaSession.Instance.CallbackEnd("SAPDeleteDesignRule");
                        }
                    }
                    else
                    {
                        CrSession.Instance.ExceptionHelperCr.LastErrorFunction = commandName;
                    }
                });
            }
            catch (Exception ex)
            {
                CrSession.Instance.ProcessUnhandledException(ex);
            }
            return returnValue;
        }

        #endregion SAPFormat_functions

        /// <summary>
        /// Moves a dimension from axis to axis in instance of a specific Data Provider in the BI pioneer for MS Excel.
        /// </summary>
        /// <param name="dpKey">The Data Provider Key to determine which instance of the BI pioneer to use to refresh.</param>
        /// <param name="dimensionKey">The dimension member key of the dimension to refresh.</param> 
        /// <param name="action">The move Action to be executed. (Left, Right, Up, Down, MoveTo)</param>
        /// <param name="identifier">Additional identifiers required for specific actions.</param>
        /// <returns>1 if execution successful 0 otherwise.</returns>
        public bool SAPMoveDimension(string dpKey, string dimensionKey, string action, string identifier)
        {
            var commandName = MethodInfo.GetCurrentMethod().Name;
            bool returnValue = false;
            try
            {
                var parameters = new string[4];
                parameters[0] = dpKey;
                parameters[1] = dimensionKey;
                parameters[2] = action;
                parameters[3] = identifier;
                ExecuteCommand(commandName + ": " + dpKey, parameters, delegate
                {
                    ResetLastError();
                    if (!CheckDoExecution() || !CheckChangingAllowed() || !CheckCallbackRunning())
                    {
                        CrSession.Instance.ExceptionHelperCr.LastErrorFunction = commandName;
                        return;
                    }
                    returnValue = SapMoveDimension.Execute(commandName, dpKey, dimensionKey, action, identifier);
                });
            }
            catch (Exception ex)
            {
                CrSession.Instance.ProcessUnhandledException(ex);
            }
            return returnValue;
        }

        /// <summary>
        /// Executes the specified planning function.
        /// </summary>
        /// <param name="planningObjectAlias">The Id or alias of the corresponding planning object. </param>
        /// <returns>Returns a boolean value whether the function was executed without errors or not. </returns>
        public bool SAPExecutePlanningFunction(string planningObjectAlias)
        {
            var commandName = MethodInfo.GetCurrentMethod().Name;
            bool returnValue = false;
            try
            {
                string[] parameters = new string[1];
                parameters[0] = planningObjectAlias;
                ExecuteCommand(commandName + ": " + planningObjectAlias, parameters, delegate
                {
                    ResetLastError();
                    // Planning functions and sequences may run inside 'BeforePlanDataSave', but
                    // not inside any other callback.
                    if (CheckDoExecution() && CheckChangingAllowed() && CheckCallbackRunning("BeforePlanDataSave"))
                    {
                        try
                        {
                            returnValue = SapExecutePlanningFunction.Execute(commandName, planningObjectAlias);
                        }
                        catch (Exception ex)
                        {
                            SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrGeneral);
                            CrSession.Instance.ExceptionHelper.ThrowRestartException(ex);
                            returnValue = false;
                        }
                        finally
                        {
                            EaSession.Instance.CallbackEnd("SAPExecutePlanningFunction");
                        }
                    }
                    else
                    {
                        CrSession.Instance.ExceptionHelperCr.LastErrorFunction = commandName;
                    }
                });
            }
            catch (Exception ex)
            {
                CrSession.Instance.ProcessUnhandledException(ex);
            }
            return returnValue;
        }

        /// <summary>
        /// Executes the specified planning sequence.
        /// </summary>
        /// <param name="planningObjectAlias">The Id or alias of the corresponding planning object.</param>
        /// <returns>Returns a boolean value whether the sequence was executed without errors or not. </returns>
        public bool SAPExecutePlanningSequence(string planningObjectAlias)
        {
            var commandName = MethodInfo.GetCurrentMethod().Name;
            bool returnValue = false;
            try
            {
                string[] parameters = new string[1];
                parameters[0] = planningObjectAlias;
                ExecuteCommand(commandName + ": " + planningObjectAlias, parameters, delegate
                {
                    ResetLastError();
                    if (CheckDoExecution() && CheckChangingAllowed() && CheckCallbackRunning("BeforePlanDataSave"))
                    {
                        try
                        {
                            returnValue = SapExecutePlanningSequence.Execute(commandName, planningObjectAlias);
                        }
                        catch (Exception ex)
                        {
                            SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrGeneral);
                            CrSession.Instance.ExceptionHelper.ThrowRestartException(ex);
                        }
                        finally
                        {
                            EaSession.Instance.CallbackEnd("SAPExecutePlanningSequence");
                        }
                    }
                    else
                    {
                        CrSession.Instance.ExceptionHelperCr.LastErrorFunction = commandName;
                    }
                });
            }
            catch (Exception ex)
            {
                CrSession.Instance.ProcessUnhandledException(ex);
            }
            return returnValue;
        }

        /// <summary>
        /// Executes a command.
        /// </summary>
        /// <param name="commandNameParam">The name of the command to execute.</param>
        /// <param name="param1">The first parameter of the command to execute.</param>
        /// <param name="param2">The second Parameter of the command to execute.</param>
        /// <returns>Returns a boolean value whether the sequence was executed without errors or not. </returns>
        public bool SAPExecuteCommand(string commandNameParam, string param1, string param2)
        {
            var commandName = MethodInfo.GetCurrentMethod().Name;
            bool returnValue = false;
            try
            {
                string[] parameters = new string[3];
                parameters[0] = commandNameParam;
                parameters[1] = param1;
                parameters[2] = param2;
                ExecuteCommand(commandName + ": " + commandNameParam, parameters, delegate
                {
                    ResetLastError();
                    // An empty command name fails before the pause check runs. That also guards
                    // the Equals call below against a null name.
                    if (string.IsNullOrEmpty(commandNameParam))
                    {
                        SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "Command");
                        return;
                    }
                    bool allowExecutionDuringPausedVariableSubmit = false;
                    // Only "PauseVariableSubmit" with "Off" may run while submit is paused. Any
                    // other command would be blocked by the pause it is meant to end. Both
                    // comparisons ignore case.
                    if (commandNameParam.Equals("PauseVariableSubmit", StringComparison.InvariantCultureIgnoreCase) && param1.Equals("Off", StringComparison.InvariantCultureIgnoreCase))
                    {
                        allowExecutionDuringPausedVariableSubmit = true;
                    }

                    if (CheckDoExecution(false, allowExecutionDuringPausedVariableSubmit, false) && CheckChangingAllowed() && CheckCallbackRunning())
                    {
                        try
                        {
                            returnValue = SapExecuteCommand.Execute(commandName, commandNameParam, param1, param2);
                        }
                        catch (Exception ex)
                        {
                            SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrGeneral);
                            CrSession.Instance.ExceptionHelper.ThrowRestartException(ex);
                        }
                        finally
                        {
                            EaSession.Instance.CallbackEnd("SAPExecuteCommand");
                        }
                    }
                    else
                    {
                        CrSession.Instance.ExceptionHelperCr.LastErrorFunction = commandName;
                    }
                });
            }
            catch (Exception ex)
            {
                CrSession.Instance.ProcessUnhandledException(ex);
            }
            return returnValue;
        }

        /// <summary>
        /// Get Changed Measures
        /// </summary>
        /// <returns>Formula UDF</returns>
        public object SAPGetChangedMeasures()
        {
            var commandName = MethodInfo.GetCurrentMethod().Name;
            object returnValue = null;
            // This call has no parameters, so an empty array keeps the debug log line well formed.
            string[] parameters = new string[0];
            try
            {
                // The reset runs outside the delegate, so an exception in ExecuteCommand still
                // leaves only this call's error.
                ResetLastError();
                ExecuteCommand(commandName, parameters, delegate
                {
                    returnValue = SapGetChangedMeasures.Execute();
                });
            }
            catch (Exception ex)
            {
                SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrGeneral);
                CoLogger.Write("SAPGetChangedMeasures: Error while getting changed Measures", ex, CoLogger.Severity.Warning);
                // On failure this returns #VALUE! instead of null, so a cell shows an error.
                returnValue = new EaExcelErrValue(EaXlOprErrValueEnum.ErrValue);
            }
            return returnValue;
        }
		
        /// <summary>
		/// Returns information about the global and the local cell range that surrounds the given reference location for Query Designer.
		/// </summary>
		/// <param name="refSheetId">The Excel internal Sheet Id where the cell range is located in.</param>
        /// <param name="refRow">The row index of the cell location.</param>
        /// <param name="refCol">The column index of the cell location.</param>
        /// <param name="property">The parameter Identifies the property of the cell range to be returned.</param>
        /// <param name="dimensions">Further additions to an information type are separated by comma sign without spaces in between.</param>
        /// <returns></returns>
        public object SAPGetCellInfo(long refSheetId, int refRow, int refCol, string property, string dimensions)
        {
            var commandName = MethodInfo.GetCurrentMethod().Name;
            object returnValue = null;
            try
            {
                IRange range = null;

                // All three negative means the active cell is used in place of an explicit
                // location.
                if (refSheetId < 0 && refRow < 0 && refCol < 0)
                {
					range = EaSession.Instance.XlApplication.ActiveCell;
                }
                else
                {
                    // An unknown sheet id returns #REF! before the command runs, so that case is
                    // neither timed nor logged.
                    var sheet = EaSession.Instance.ActiveWbApplication.ItemManager.GetEaWorksheetByInternalId(refSheetId);
                    if (sheet == null)
                    {
                        SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrInvalidParam);
                        returnValue = new EaExcelErrValue(EaXlOprErrValueEnum.ErrRef);
                    }
                    else
                    {
                        range = sheet.Worksheet.GetCells().GetCell(refCol, refRow);
                    }
                }
                
                // A non-null value at this point can only be the #REF! set above.
                if (returnValue != null)
                    return returnValue;
                var parameters = new string[5];
                parameters[0] = refSheetId.ToString();
                parameters[1] = refRow.ToString();
                parameters[2] = refCol.ToString();
                parameters[3] = property;
                parameters[4] = dimensions;
                ExecuteCommand(commandName, parameters, delegate
                {
                    ResetLastError();
                    // A sheet that exists but yields no cell also ends in #REF!, with its own
                    // InvalidRange error.
                    if (range == null)
                    {
                        SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrInvalidParam);
                        returnValue = new EaExcelErrValue(EaXlOprErrValueEnum.ErrRef);
                        return;
                    }
                    try
                    {
                        returnValue = SapGetCellInfo.Execute(commandName, range, property, dimensions);
                    }
                    catch (Exception ex)
                    {
                        SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrGeneral);
                        CrSession.Instance.ExceptionHelper.ThrowRestartException(ex);
                        returnValue = new EaExcelErrValue(EaXlOprErrValueEnum.ErrValue);
                    }
                });
            }
            catch (Exception ex)
            {
                CrSession.Instance.ProcessUnhandledException(ex);
            }
            return returnValue;
        }

        /// <summary>
        /// Opens a workbook.
        /// </summary>
        /// <param name="technicalName">Technical name of the query or the workbook.</param>
        /// <param name="connectionAlias">The connection alias defines either the connection where the query resides in or the BW-System where the workbook resides in.</param>
        /// <param name="variables">Optional variable values people can pass, i.e. for user exits (i.e. "VariableTechnicalName=VariableValue" strings that are separated by ";")</param>
        /// <returns></returns>
        public bool SAPOpenWorkbook(string technicalName, string connectionAlias, string[] variables)
        {
            var commandName = MethodInfo.GetCurrentMethod().Name;
            bool returnValue = false;
            try
            {
                var parameters = new string[3];
                parameters[0] = technicalName;
                parameters[1] = connectionAlias;
                // string.Join turns null entries into empty strings. The joined form is used only
                // for logging, and the command gets the original array.
                parameters[2] = string.Join(";", variables);
                ExecuteCommand(commandName + ": " + technicalName, parameters, delegate
                {
                    ResetLastError();
                    // Opening a workbook may run with no active workbook and during a paused
                    // submit. A stored exception still blocks it.
                    if (CheckDoExecution(true, true, false))
                    {
                        if (string.IsNullOrEmpty(technicalName))
                        {
                            SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "Technical Name");
                            return;
                        }
                        try
                        {
                            returnValue = SapOpenWorkbook.Execute(commandName, technicalName, connectionAlias, variables);
                        }
                        catch (Exception ex)
                        {
                            SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrGeneral);
                            CrSession.Instance.ExceptionHelper.ThrowRestartException(ex);
                        }
                        finally
                        {
                            // This flag is reset on every path after the open, whether it
                            // succeeded, failed or threw. That way a setting used while the opened
                            // workbook's formulas were being cached does not leak into later
                            // caching.
                            EaFormulaManager.ForceCommaListSeparatorWhenCachingFormulaStrings = false;
                            EaSession.Instance.CallbackEnd("SAPOpenWorkbook");
                        }
                    }
                    else
                    {
                        CrSession.Instance.ExceptionHelperCr.LastErrorFunction = commandName;
                    }
                });
            }
            catch (Exception ex)
            {
                CrSession.Instance.ProcessUnhandledException(ex);
            }
            return returnValue;
        }

        /// <summary>
        /// Gets the translated text of the desired key by the associated (Tag-)ID and fills the selected parameters in the message to display with the given variables.
        /// </summary>
        /// <param name="key">Key</param>
        /// <param name="stdText">Standard Text</param>
        /// <param name="var0">The list for up to 9 variables that may be inserted into the message to display.</param>
        /// <param name="var1">The list for up to 9 variables that may be inserted into the message to display.</param>
        /// <param name="var2">The list for up to 9 variables that may be inserted into the message to display.</param>
        /// <param name="var3">The list for up to 9 variables that may be inserted into the message to display.</param>
        /// <param name="var4">The list for up to 9 variables that may be inserted into the message to display.</param>
        /// <param name="var5">The list for up to 9 variables that may be inserted into the message to display.</param>
        /// <param name="var6">The list for up to 9 variables that may be inserted into the message to display.</param>
        /// <param name="var7">The list for up to 9 variables that may be inserted into the message to display.</param>
        /// <param name="var8">The list for up to 9 variables that may be inserted into the message to display.</param>
        /// <returns></returns>
        public string GetLocalizedText(string key, string stdText, string var0, string var1, string var2, string var3, string var4, string var5, string var6, string var7, string var8)
        {
            // Texts may be read even with a stored exception, without a workbook, or during a
            // paused submit, so that dialogs and errors can still be labelled.
            if (!CheckDoExecution(true, true, true))
                return "";
            try
            {
                // COM services are blocked while texts are read, and the finally block always
                // unblocks them.
                CrCofGlobals.ComService?.Block();
                return CoLanguageOptions.GetLocalizedText(key, stdText, var0, var1, var2, var3, var4, var5, var6, var7, var8);
            }
            catch (Exception ex)
            {
                CoLogger.Write("Error while reading text", ex, CoLogger.Severity.Warning);
                return "";
            }
            finally
            {
                CrCofGlobals.ComService?.Unblock();
            }
        }
		
        /// <summary>
        /// Gets all of the given translated texts
        /// </summary>
        /// <param name="parameterArray">a list of keys, standard texts and variables</param>
        /// <returns>the Localized text for the respective entries</returns>
        public object GetLocalizedTexts(string[] parameterArray)
        {
            if (!CheckDoExecution(true, true, true))
                return null;
            try
            {
                CrCofGlobals.ComService?.Block();
                const int numberOfParams = 11;
                // The input is a flat array of 11-field records: key, standard text and nine
                // variables. For example, 23 entries give 2 results, and the 2 trailing entries
                // are ignored because the loop only takes complete groups.
                var returnArray = new string[parameterArray.Length / numberOfParams];
                var i = 0;
                // The bound col + 11 <= Length stops the loop before any partial group is read.
                for (int col = 0; col + numberOfParams <= parameterArray.Length; col += numberOfParams)
                {
                    returnArray[i] = CoLanguageOptions.GetLocalizedText(parameterArray[col], parameterArray[col + 1],
                        parameterArray[col + 2], parameterArray[col + 3], parameterArray[col + 4],
                        parameterArray[col + 5], parameterArray[col + 6], parameterArray[col + 7],
                        parameterArray[col + 8], parameterArray[col + 9], parameterArray[col + 10]);
                    i++;
                }
                return returnArray;
            }
            catch (Exception ex)
            {
                CoLogger.Write("Error while reading texts", ex, CoLogger.Severity.Warning);
                return null;
            }
            finally
            {
                CrCofGlobals.ComService?.Unblock();
            }
        }

        /// <summary>
        /// Gets the online help url for the given formula name.
        /// </summary>
        /// <param name="keys">list of formula names</param>
        /// <returns>list of online help urls</returns>
        public object GetHelpUrls(string[] keys)
        {
            // Same checks as for texts. This method has no catch, so an exception passes up to the
            // caller after the unblock runs.
            if (!CheckDoExecution(true, true, true))
                return null;
            try
            {
                CrCofGlobals.ComService?.Block();
                var res = new string[keys.Length];
                for (var i = 0; i < keys.Length; i++)
                    res[i] = CoHelp.Instance.GetFormulaOnlineHelpUrl(keys[i]);
                return res;
            }
            finally
            {
                CrCofGlobals.ComService?.Unblock();
            }
        }

        /// <summary>
        /// Logger Write
        /// </summary>
        /// <param name="message">Message</param>
        /// <param name="severity">Severity</param>
        public void LoggerWrite(string message, int severity)
        {
            // The integer is cast straight to the logger severity. The caller must pass a value
            // that the enum defines.
            CoLogger.Write(message, (CoLogger.Severity)severity);
        }
        #endregion

        #region Non DOE functions

        /// <summary>
        /// Adds a formula to cache.
        /// </summary>
        /// <param name="wbApplication"> Wb application the formula is valid on.</param>
        /// <param name="formulaItem">Item containing the formula.</param>
        /// <param name="udfParameters">Parameters of the formula.</param>
        public void AddUdfFunctionToCache(EaModelWbApplication wbApplication, EaUdfBase formulaItem, EaUdfParameters udfParameters)
        {
            // Caches belong to each workbook, so equal formulas in different workbooks never share
            // an instance.
            wbApplication.FormulaManager.AddUdfFunctionToCache(formulaItem, udfParameters);
        }

        /// <summary>
        /// Get an udf function from the formula cache.
        /// </summary>
        /// <param name="wbApplication">Wb application to search in.</param>
        /// <param name="formulaName">Formula name (Name of the first token in the formula)</param>
        /// <param name="udfParameters"> Parameters of the formula.</param>
        /// <returns> The udf function or if not found null.</returns>
        public EaUdfBase GetUdfFunctionFromCache(EaModelWbApplication wbApplication, string formulaName, EaUdfParameters udfParameters)
        {
            // The lookup takes both the formula name and the parameter list. Equal parameters
            // under different names are separate entries.
            return wbApplication.FormulaManager.GetUdfFunctionFromCache(formulaName, udfParameters);
        }

        /// <summary>
        /// Sets the last error.
        /// </summary>
        /// <param name="function">The Function name</param>
        /// <param name="errorNumber">Error Number</param>
        /// <param name="param1">Function Parameter 1</param>
        /// <param name="param2">Function Parameter 2</param>
        /// <param name="param3">Function Parameter 3</param>
        public void SetLastError(string function, CrExceptionHelper.ApiErrorNumber errorNumber, string param1 = "", string param2 = "", string param3 = "")
        {
            _session.ExceptionHelperCr.SetLastError(function, errorNumber, param1, param2, param3);
        }

        /// <summary>
        /// Sets the last XLL error.
        /// </summary>
        /// <param name="function"> The function name.</param>
        /// <param name="errorNumber"> The error number.</param>
        /// <param name="param1"> Function Parameter 1</param>
        /// <param name="param2"> Function Parameter 2</param>
        /// <param name="param3"> Function Parameter 3</param>
        public void SetLastXllError(string function, int errorNumber, string param1, string param2, string param3)
        {
            // This is the XLL entry point. The raw number is cast to the API error enum with no
            // range check.
            _session.ExceptionHelperCr.SetLastError(function, (CrExceptionHelper.ApiErrorNumber)errorNumber, param1, param2, param3);
        }

        /// <summary>
        /// Resets the last error.
        /// </summary>
        public void ResetLastError()
        {
            _session.ExceptionHelperCr.ResetLastError();
        }

        /// <summary>
        /// Checks existence of necessaries and availability
        /// </summary>
        private bool CheckDoExecution(EaModelWbApplication wbApplication = null)
        {
            // A pending variable submit is ignored only while the 'BeforeFirstPromptsDisplay'
            // callback runs. During that callback, formulas and callbacks have to work even though
            // submit is paused.
            var wbApp = wbApplication ?? EaSession.Instance.ActiveWbApplication;
            if (wbApp != null && wbApp.IsCallbackRunning && wbApp.CallbackRunning == "BeforeFirstPromptsDisplay")
            {
                return CheckDoExecution(false, true, false);
            }
            else
            {
                return CheckDoExecution(false, false, false);
            }
        }

        /// <summary>
        /// Checks existence of necessaries and availability
        /// </summary>
        /// <param name="ignoreExceptionStore">ignore the exception store (useful for SAPSetVariable or SAPListOfMessages)</param>
        /// <param name="ignoreVarSubmitPaused">ignore the variable submit pause state (useful for some var functions)</param>
        /// <param name="ignoreNoActiveApp">ignore the absence of active app (useful to call open wb or logoff)</param>
        private bool CheckDoExecution(bool ignoreExceptionStore, bool ignoreVarSubmitPaused, bool ignoreNoActiveApp, EaModelWbApplication wbApplication = null)
        {
            // The checks run in a fixed order, and the first failure sets its error and returns
            // false. The order is: session disabled, then a stored exception that needs a restart,
            // then no workbook, then paused variable submit. Because of this order, a disabled
            // session always reports FinalError, even when other conditions also fail.
            var wbApp = wbApplication ?? EaSession.Instance.ActiveWbApplication;
            if (CrSession.Instance.Disabled)
            {
                SetLastError(string.Empty, CrExceptionHelper.ApiErrorNumber.ErrAddinDisabled);
                return false;
            }
            if (!ignoreExceptionStore && CrSession.Instance.ExceptionStore != null)
            { 
                SetLastError(string.Empty, CrExceptionHelper.ApiErrorNumber.ErrStoredExcExists);
                return false;
            }
            if (!ignoreNoActiveApp && wbApp == null)
            { 
                SetLastError(string.Empty, CrExceptionHelper.ApiErrorNumber.ErrNoActiveApp);
                return false;
            }
            // When the pause is ignored, the check passes here even if wbApp is null, as long as
            // ignoreNoActiveApp allowed that.
            if (ignoreVarSubmitPaused) return true;

            if (wbApp != null && wbApp.PauseVariableSubmit)
            {
                SetLastError(string.Empty, CrExceptionHelper.ApiErrorNumber.ErrVarSubmitPaused);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Checks whether changing is allowed.
        /// </summary>
        private bool CheckChangingAllowed(EaModelWbApplication wbApplication = null)
        {
            var wbApp = wbApplication ?? EaSession.Instance.ActiveWbApplication;
            // A missing workbook counts as changing not allowed.
            bool result = wbApp != null && wbApp.IsChangingAllowed();

            if (!result)
            {
                SetLastError(string.Empty, CrExceptionHelper.ApiErrorNumber.ErrNoChangingAllowed);
            }

            return result;
        }

		/// <summary>
		/// Checks whether no callback is running 
		/// </summary>
        private bool CheckCallbackRunning(EaModelWbApplication wbApplication = null)
        {
            var wbApp = wbApplication ?? EaSession.Instance.ActiveWbApplication;
            // This requires that no callback is running at all. A missing workbook also fails this
            // check.
            bool result = wbApp != null && !wbApp.IsCallbackRunning;
            if (!result)
            {
                // The running callback's name is taken from the active workbook, even when a
                // different workbook was checked.
                SetLastError(string.Empty, CrExceptionHelper.ApiErrorNumber.ErrCallbackRunning, EaSession.Instance.ActiveWbApplication.CallbackRunning);
            }

            return result;
        }

        /// <summary>
        /// Check the existence of callback running and it is the predecessor of incoming one or not
        /// </summary>
        /// <param name="allowedCallback"> Callback that may be running.</param>
        /// <param name="iWbApp"> Work document processing through the application.</param>
        /// <returns> True if every thing passes, else false.</returns>
        private bool CheckCallbackRunning(string allowedCallback, EaModelWbApplication iWbApp = null)
        {
            // This overload passes when no callback is running, or when the running callback is
            // exactly allowedCallback. The comparison is an ordinal string equality.
            bool result = false;
            var wbApp = iWbApp ?? EaSession.Instance.ActiveWbApplication;
            result = wbApp != null && !wbApp.IsCallbackRunning;
            if (result == false)
            {
                // If wbApp is null, this line is reached with no workbook to compare against.
                if (allowedCallback != wbApp.CallbackRunning)
                {
                    SetLastError(string.Empty, CrExceptionHelper.ApiErrorNumber.ErrCallbackRunning, wbApp.CallbackRunning);
                }
                else
                {
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Invokes the VBA function.
        /// </summary>
        private bool InvokeVBAFunction(EaUdfBase udfFunction)
        {
            bool returnValue = false;

            // The invoke command is cloned from the main processor, so every call gets its own
            // instance with its own Function and ReturnValue. If no clone is available, the result
            // is false.
            EaCommandInvokeVBAFunction invokeCommand = (EaCommandInvokeVBAFunction)_session.CommandManager.MainCommandProcessor.GetCommandClone(CoSharedConstants.InvokeVBAFunction);
            if (invokeCommand == null)
                return false;

            // Marked as inner because it runs inside the macro call that has already started the
            // callback.
            invokeCommand.IsInnerCommand = true;
            invokeCommand.Function = udfFunction;
            _session.CommandManager.MainCommandProcessor.DoExecuteCommand(invokeCommand);

            // A command that succeeds but returns something other than a bool still gives false.
            if (invokeCommand.ExecutionResult)
            {
                object res = invokeCommand.ReturnValue;
                if (res is bool)
                {
                    returnValue = (bool)res;
                }
            }
            else
            {
                return false;
            }

            return returnValue;
        }

        /// <summary>
        /// Application.Caller returns a Range only when a worksheet cell triggered the call. Any
        /// other caller gives null here.
        /// </summary>
        private IRange GetCaller()
        {
            object caller = EaSession.Instance.XlApplication.GetCaller();
            if (caller is IRange)
            {
                return (IRange) caller;
            }
            return null;
        }

		/// <summary>
		/// Executes the function base.
		/// </summary>
        /// <param name="sheetId">The sheet id.</param>
        /// <param name="col">The column.</param>
        /// <param name="row">The row.</param>
        /// <param name="functionCode">The function code.</param>
        private object ExecuteFunctionBase(long sheetId, int col, int row, ExecuteFunction functionCode)
        {
			// Without an active workbook there is no formula cache and no data provider to use, so
			// the formula shows #N/A.
			if (EaSession.Instance.ActiveWbApplication == null)
                return new EaExcelErrValue(EaXlOprErrValueEnum.ErrNA);

            EaUdfCaller caller = null;

            //In case the cof event handler function was called, the location of the cell the function was entered in can be determined
            if (sheetId != 0)
            {
                caller = new EaUdfCaller(sheetId, col, row);
            }
            else if (EaSession.Instance.PrecalculationMode)
            {
                var range = GetCaller();               
                if (range != null)
                { 
                    caller = new EaUdfCaller(range);
                }
            }

            // The two-argument overload skips the paused-variable check made in the one-argument
            // overload.
            return ExecuteFunctionBase(caller, functionCode);
        }

        /// <summary>
        /// Executes the command.
        /// </summary>
        private void ExecuteCommand(string commandName, string[] parameters, ExecuteCommandDelegate executeCommandDelegate)
        {
            // The "VBA: " prefix marks macro API calls in the profiling and debug traces.
            commandName = "VBA: " + commandName;
            using (DrameVel.Cof.Interfaces.Profiling.IProfilingEntry ctEnvelope = CrCofGlobals.CofApplication?.ProfilingService?.Start(this, ProfilingTimeType.NetCpuTime, commandName))
            {
                try
                {
                    // COM services are blocked for the whole macro call and released in finally,
                    // even if the delegate throws.
                    CrCofGlobals.ComService?.Block();
                    string key = null;
                    // The timer key is built only when debug logging is on. Otherwise key stays
                    // null and neither the timer nor the parameter dump is used.
                    if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
                    {
                        // The key carries the callback count, so timers for nested or back-to-back
                        // API calls do not overwrite each other.
                        key = "API" + CoSession.Instance.CallBackCount;
                        CoTicker.StartTime(key);
                    }
                    executeCommandDelegate();
                    if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
                    {
                        // Only the values placed in parameters reach this log line. Callers choose
                        // what goes in that array, and SAPLogon leaves the user and password out.
                        string parastring = String.Join(" | ", parameters);
                        CoLogger.Write(">>> API - " + commandName + ": " + CoTicker.EndTime(key), CoLogger.Severity.Verbose);
                        CoLogger.Write(">>> API - Used Parameters: " + parastring, CoLogger.Severity.Verbose);
                    }
                }
                finally
                {
                    CrCofGlobals.ComService?.Unblock();
                }
            }
        }

        /// <summary>
        /// Executes the function base.
        /// </summary>
        /// <param name="functionCode">The function code.</param>
        private object ExecuteFunctionBase(ExecuteFunction functionCode)
        {
            try
            {
                CrCofGlobals.ComService?.Block();
                if (EaSession.Instance.ActiveWbApplication == null)
                    return new EaExcelErrValue(EaXlOprErrValueEnum.ErrNA);

                //Check for an initial callback execution is already running. If so, don't do anything because it means, that this is a Worksheet_Auto_Calculation event handler function call. 
                EaModelWbApplication iWbApp;
                // The calling cell is read here because the cached function and the workbook it
                // belongs to depend on which cell is being calculated. With no calling range, such
                // as a call from code, the active workbook is used instead.
                IRange caller = GetCaller();
                EaUdfCaller udfCaller = null;
                if (caller != null)
                {
                    udfCaller = new EaUdfCaller(caller);
                    iWbApp = udfCaller.GetModelWbApplication();
                }
                else
                    iWbApp = EaSession.Instance.ActiveWbApplication;
                // While variable submit is paused, formulas return #VALUE! instead of calculating
                // against prompt values that are not complete yet. The one exception is while the
                // 'BeforeFirstPromptsDisplay' callback is running, because that callback is the
                // step that fills the prompts.
                if (iWbApp.PauseVariableSubmit && !CheckCallbackRunning("BeforeFirstPromptsDisplay", iWbApp))
                {
                    //the value type is not declared correctly to be EaExcelErrValue. just take value. then on numeric formulas (see e.g. harmonic) the error shows perfectly
                    return new EaExcelErrValue(EaXlOprErrValueEnum.ErrValue);            
                }

                return ExecuteFunctionBase(udfCaller, functionCode);
            }
            finally
            {
                CrCofGlobals.ComService?.Unblock();
            }
        }

        /// <summary>
        /// Executes the function base.
        /// </summary>
        /// <param name="udfCaller">The caller function.</param>
        /// <param name="functionCode">The function code.</param>
        private object ExecuteFunctionBase(EaUdfCaller udfCaller, ExecuteFunction functionCode)
        {
            object returnResult = null;

			// This check runs against the caller's own workbook when there is one, so a formula in
			// a background workbook is judged by that workbook's state rather than by the active
			// one. A failed check returns null and does not raise an exception.
			if (!CheckDoExecution(udfCaller?.GetModelWbApplication()))
			{
                return null;
			}
            
            try
            {
				// Only calls without a cell reset the last error. A recalculating worksheet cell
				// therefore leaves alone the error a macro has just set and may still read.
				if (udfCaller == null)
				{
					ResetLastError();
				}

                //Initial function callback start.
                EaSession.Instance.CallbackStart();

                //Execute the function and create the Udf function. 
                EaUdfBase returnFunction = functionCode(udfCaller);

                //The cell location is needed in cached Udf functions
                returnFunction.SetLatestCaller(udfCaller);

                // get function return.
                returnResult = EaSession.Instance.PrecalculationMode ? returnFunction.GetValuePrecalc() : returnFunction.GetValue();

                //Release Udf functions newly created
                if (udfCaller == null)
                    returnFunction.Release();

                //Links the Udf function to the calling cell.
                if (udfCaller != null)
                {
                    // The function is linked to its cell only when all of these hold. The formula
                    // manager must not be rewriting referenced cells. If the session is clearing
                    // range content, the function must not be a formula array. And either the
                    // session is converting to formulas or ignoring events, or Excel's
                    // function-argument dialog is not open. That dialog evaluates the formula
                    // while the user is still typing it, and linking at that point would attach a
                    // half-entered formula to the cell.
                    EaModelWbApplication iWbApp = udfCaller.GetModelWbApplication();
                    if (!iWbApp.FormulaManager.IsCurrentlyUpdatingReferencedCells
                        && (!EaSession.Instance.IsCurrentlyClearingRangeContent || !returnFunction.IsFormulaArray)
                        && (EaSession.Instance.ConvertingToFormula || EaSession.Instance.IgnoreEvents || !IsFunctionArgumentWindowVisible()))
                    {
                        iWbApp.FormulaManager.LinkUdfToCell(udfCaller, returnFunction);
                    }
                }
            }
            catch (Exception nonOdbcException)
            {
                // Abort and BICS programming errors are passed up to the caller. Every other
                // failure becomes an error message, and the function returns null.
                if (nonOdbcException is AbortMessageRuntimeException || nonOdbcException is BicsProgrammErrorException)
                    throw;
                EaSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Error, nonOdbcException));
            }
            finally
            {
                // This runs on every path, including the rethrow above, so each CallbackStart is
                // matched by a CallbackEnd.
                EaSession.Instance.CallbackEnd("ExecuteFunctionBase");
            }

            return returnResult;
        }

        #endregion

        #region SAPGetMemberSelector

        /// <summary>
        /// Open the BI pioneer for MS Excel member-selector-dialog with special configurations.
        /// </summary>
        /// <param name="dpKey">The Data Provider key that the member should be selected from.</param>
        /// <param name="selectorType">Selector type, e.g. [Dimension, Measure, Filter].</param>
        /// <param name="name">The Technical Name of the object, e.g. Customer, MEASURES, FILTERS, AXIS_FILTER, etc.</param>
        /// <param name="refSheetId">The reference sheet Id.</param>
        /// <param name="refRow">The reference row number.</param>
        /// <param name="refCol">The reference column number.</param>
        /// <param name="selectionType">Selection type, e.g. [Static, Dynamic].</param>
        /// <returns>True if successfully opened the selector, else false.</returns>
        public object SAPCallMemberSelector(string dpKey, string selectorType, string name, long refSheetId, int refRow, int refCol, string selectionType)
        {
            var commandName = MethodBase.GetCurrentMethod().Name;
            object returnValue = null;
            try
            {
                var parameters = new string[7];
                parameters[0] = dpKey;
                parameters[1] = selectorType;
                parameters[2] = name;
                parameters[3] = refSheetId.ToString();
                parameters[4] = refRow.ToString();
                parameters[5] = refCol.ToString();
                parameters[6] = selectionType;
                ExecuteCommand(commandName, parameters, delegate
                {
                    ResetLastError();
                    // Opening the selector does not need changes to be allowed, but it cannot run
                    // while any callback is running. A failed check returns false, not null.
                    if (!CheckDoExecution() || !CheckCallbackRunning())
                    {
                        CrSession.Instance.ExceptionHelperCr.LastErrorFunction = commandName;
                        returnValue = false;
                        return;
                    }

                    returnValue = SapCallMemberSelector.Execute(commandName, dpKey, selectorType, name, refSheetId, refRow, refCol, selectionType);
                });
            }
            catch (Exception ex)
            {
                CrSession.Instance.ProcessUnhandledException(ex);
            }
            return returnValue;
        }
        #endregion

        #region Workaround for Excel Bug

        /// <summary>
        /// This scans all top-level windows for Excel's function-argument dialog. The flag is
        /// cleared first, and it is set only by Report.
        /// </summary>
        private bool IsFunctionArgumentWindowVisible()
        {
            _functionArgumentWindowVisible = false;
            WindowsApi.EnumWindows(Report, 0);

            return _functionArgumentWindowVisible;
        }

        /// <summary>
        /// This is the EnumWindows callback. Returning true continues the scan, and returning false
        /// stops it as soon as a match is found.
        /// </summary>
        public bool Report(int hwnd, int lParam)
        {
            // A class name longer than 100 characters is cut short by GetClassName. This check
            // only compares against a short fixed name, so that does not matter.
            StringBuilder sb1 = new StringBuilder(100);
            IntPtr windowHandle = new IntPtr(hwnd);
            // A window whose class name cannot be read is skipped, and the scan carries on.
            if (WindowsApi.GetClassName(windowHandle, sb1, sb1.Capacity) == 0) return true;
            // Only windows of this dialog class count. Every other class is skipped.
            if (sb1.ToString() != "bosa_sdm_XL9") return true;
            int processId = 0;
            int processId2 = 0;
            // The dialog must belong to this Excel process. A matching dialog in another Excel
            // instance should not change linking here.
            WindowsApi.GetWindowThreadProcessId(EaSession.Instance.XlApplication.Hwnd, ref processId);
            WindowsApi.GetWindowThreadProcessId(hwnd, ref processId2);
            if (processId != processId2) return true;

            _functionArgumentWindowVisible = true;
            return false;
        }

        #endregion
    }
}
