/*
 * Static helpers for grid commands and the custom parameters around them. They test whether the
 * model behind a command context's first view is a new-line cell, and add, query, update or remove
 * boolean custom parameters by namespace and name on a container. They also convert between
 * DateTime and a double whose digits spell yyyyMMdd, and format such doubles with the
 * application's date mask. A small serializable class boxes one object.
 */
using System;
using dramevel.ip.bi.@base.parameter;
using dramevel.ip.bi.bics.dataaccess.@base;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models.grid.sectionIII;
using dramevel.ip.bi.pioneer.core.views;
using Microsoft.Win32;
using System.Globalization;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Forms;
using WpfButton = System.Windows.Controls.Button;
using WpfApplication = System.Windows.Application;
using dramevel.ip.bi.pioneer.core.models.grid.sectionIV;
using dramevel.ip.bi.pioneer.core.models.grid;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.application;

namespace dramevel.ip.bi.pioneer.core.utils
{
    /// <summary>
    /// Holds one object behind a property; the Serializable attribute lets instances be serialized,
    /// which for runtime serialization also needs the held object to be serializable.
    /// </summary>
    [Serializable]
    class CnDragDropWrapper
    {
        private Object mObject;
	    public Object Object
        {
		    get { return mObject; }
		    set { mObject = value; }
	    }

    }

    public class CrUtils
    {
        /// <summary>
        /// Reads the named value under a fixed registry key through CoUtils.registryGet.
        /// </summary>
        public static string registryGet(string iSubKey)
        {
            return CoUtils.registryGet(@"SOFTWARE\SAP\AdvancedAnalysis", iSubKey);
        }

        /// <summary>
        /// A tuple element cell counts only when its IsNewLineCell flag is set. A data cell counts
        /// when it has no RsDataCell behind it. Any other model, or a missing context or view,
        /// gives false.
        /// </summary>
        public static bool IsNewLineCell(CoCommandContext iCommandContext)
        {
            bool result = false;
            if (iCommandContext != null && iCommandContext.FirstView != null)
            {
                ICoModel currentModel = iCommandContext.FirstView.ModelObject;
                if (currentModel != null &&
                    (currentModel is ICrTupleElementCell ? ((ICrTupleElementCell)currentModel).IsNewLineCell :
                    (currentModel is ICrDataCell && ((ICrDataCell)currentModel).RsDataCell == null)))
                {
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Narrower than IsNewLineCell: data cells never qualify, and a tuple element cell must
        /// also have data input content.
        /// </summary>
        public static bool IsEditableNewLineHeaderCell(CoCommandContext iCommandContext)
        {
           bool result = false;
           if (iCommandContext != null && iCommandContext.FirstView != null)
           {
               ICoModel currentModel = iCommandContext.FirstView.ModelObject;
               if (currentModel != null && 
                   currentModel is ICrTupleElementCell)
               {
                   var cell = (ICrTupleElementCell) currentModel;
                   if (cell.IsNewLineCell && cell.HasDataInputContent)
                   {
                        result = true;
                   }
               }
           }

           return result;
        }

        /// <summary>
        /// Adds the parameter with value true only when no entry of that name exists. It goes one
        /// index past the current maximum and the list is written back. An existing entry is left
        /// unchanged.
        /// </summary>
        public static void SetCustomParameter(ICustomParameterContainer iCustomParameterContainer, String iParameterNamespace, String iParameterName)
        {
            if (iCustomParameterContainer == null)
            {
                return;
            }

            IParameterList parameterList = iCustomParameterContainer.getCustomParameters(iParameterNamespace);

            if (parameterList == null)
            {
                return;
            }

            if (!parameterList.existsAny(iParameterName))
            {
                IParameter param = ParameterFactory.createParameter(iParameterName, true);
                // Placing at getMaximumIndex + 1 appends after any indexed entries of the same
                // name.
                parameterList.set(param, parameterList.getMaximumIndex(iParameterName) + 1);
                iCustomParameterContainer.setCustomParameters(iParameterNamespace, parameterList);
            }
        }

        /// <summary>
        /// Returns false, not an error, when the container or the namespace's list is absent.
        /// </summary>
        public static bool HasCustomParameter(ICustomParameterContainer iCustomParameterContainer, String iParameterNamespace, String iParameterName)
        {

            if (iCustomParameterContainer == null)
            {
                return false;
            }

            IParameterList parameterList = iCustomParameterContainer.getCustomParameters(iParameterNamespace);

            if (parameterList == null)
            {
                return false;
            }

            return parameterList.existsAny(iParameterName);
        }

        /// <summary>
        /// Sets the named boolean to iValue. An existing entry is changed through modify with a
        /// one-entry list. Otherwise the value is set and the list is stored back on the container.
        /// </summary>
        public static void UpdateCustomParameter(ICustomParameterContainer iCustomParameterContainer, String iParameterNamespace, String iParameterName, bool iValue)
        {

            if (iCustomParameterContainer == null)
            {
                return;
            }

            IParameterList oldParameterList = iCustomParameterContainer.getCustomParameters(iParameterNamespace);

            if (oldParameterList.existsAny(iParameterName))
            {
                IParameterList paramList = ParameterFactory.createParameterList();
                paramList.set(iParameterName, iValue);
                oldParameterList.modify(paramList);
            }
            else
            {
                oldParameterList.set(iParameterName, iValue);
                
                iCustomParameterContainer.setCustomParameters(iParameterNamespace, oldParameterList);
            }
        }

        /// <summary>
        /// Removes every entry with that name from the namespace's list; the container's setter is
        /// not called here.
        /// </summary>
        public static void RemoveCustomParameter(ICustomParameterContainer iCustomParameterContainer, String iParameterNamespace, String iParameterName)
        {
            if (iCustomParameterContainer == null)
            {
                return;
            }

            IParameterList parameterList = iCustomParameterContainer.getCustomParameters(iParameterNamespace);

            if (parameterList == null)
            {
                return;
            }

            if (parameterList.existsAny(iParameterName))
            {
                parameterList.removeAll(iParameterName);
            }
        }



        /// <summary>
        /// Returns an empty string when the double does not form a valid yyyyMMdd date. Otherwise
        /// the date is formatted with the active application's date format mask in the current
        /// culture.
        /// </summary>
        public static string GetFormattedDateString(double iDoubleInInternalDateFormat)
        {
            DateTime dateTime = ConvertDoubleToDate(iDoubleInInternalDateFormat);
            if (!DateTime.MinValue.Equals(dateTime))
            {
                {
                    String dateFormat = CrSession.Instance.ActiveApplication.BicsApplication.getProperties().getStringValue(ApplicationProperties.PROPERTY_DATE_FORMAT_MASK);
                    return (dateTime.ToString(dateFormat));
                }
            }

            return "";
        }

        /// <summary>
        /// Drops the time of day and reads the eight yyyyMMdd digits back as a number. The string
        /// holds digits only, so the parse succeeds.
        /// </summary>
        public static double ConvertDateToDouble(DateTime iDate)
        {
            double doubleDate;
            double.TryParse(iDate.Date.ToString("yyyyMMdd", CultureInfo.InvariantCulture), out doubleDate);
            return doubleDate;
        }

        /// <summary>
        /// Any text other than exactly eight yyyyMMdd digits yields DateTime.MinValue, which
        /// callers treat as no date. For example, 1234.0 prints as "1234" and a value with a
        /// fraction such as x.5 prints a decimal point, so both fail. The number is printed with
        /// the current culture.
        /// </summary>
        public static DateTime ConvertDoubleToDate(double iDouble)
        {
            DateTime dateTime;
            if (!DateTime.TryParseExact(iDouble.ToString(), "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dateTime))
                return DateTime.MinValue;

            return dateTime;
        }
    }
}
