using System;

namespace DrameVel.Cof.Core.Excel
{
    using DrameVel.Cof.Framework.Logging;
    using DrameVel.Cof.Interfaces.Logging;
    using Microsoft.Office.Core;
    using Microsoft.Office.Interop.Excel;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    internal static class WorkbookUtils
    {
        /// <summary>
        /// Tries to get a custom docuement property. If k eytry is not available it return false
        /// </summary>
        /// <param name="workbook">The current workbook</param>
        /// <param name="name">The properties key</param>
        /// <param name="customProperty">An custom property added to the workbook</param>
        /// <returns>True if the custom document properties are read, false otherwise</returns>
        [MethodImpl(MethodImplOptions.Synchronized)]
        internal static bool TryGetCustomProperty(this Workbook workbook, string name, out object customProperty)
        {
            customProperty = null;

            // customDocumentProperties from the workbook is not a VB collection but a dictionary for each workbook in Excel
            // when we havenot added the document property yet the CustomDocumentProperties returns null
            try
            {
                dynamic properties = workbook.CustomDocumentProperties;
                // An empty or absent collection means no property exists, so false is returned
                // without a lookup.
                if (properties != null && properties.Count > 0)
                {
                    // A name that is not present raises an ArgumentException, which is caught
                    // below so the method returns false.
                    customProperty = properties.Item(name);
                    return true;
                }
            }
            catch (ArgumentException ex)
            {
                // ignore
            }

            return false;
        }

        /// <summary>
        /// Sets custom document properties. If property with the @name is not present in the list of custom document properties a new one gets added to the list and it is set to the @value.
        /// </summary>
        /// <param name="workbook">The current workbook</param>
        /// <param name="name">The properties key</param>
        /// <param name="value">The properties value</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        internal static void SetCustomProperty(this Workbook workbook, string name, string value)
        {
            dynamic properties = null;
            dynamic property = null;

            // customDocumentProperties from the workbook is not a VB collection but a dictionary for each workbook in Excel
            // when we havenot added the document property yet the CustomDocumentProperties returns null
			try
			{
                properties = workbook.CustomDocumentProperties;

                if (properties == null)
                {
                    // No store exists to add to, so nothing is written and nothing is released.
                    TraceLog.Warn(FrameworkLogCategory.Default, $"Could not get a valid Custom Properties collection from the workbook! Setting custom property {name} to value '{value}' is aborted.");
                    return;
                }

                // An empty collection is not searched; the property stays null and a new one is
                // added below.
                if (properties.Count > 0)
                {
                    property = properties.Item(name);
                }
			}
			catch (ArgumentException ex)
			{
                // ignore
            }
			// Kept apart from the lookup so that a missing name, which surfaces as an
			// ArgumentException there, still falls through to adding a new property.
			try
			{
				if (property != null)
				{
					property.Value = value;
				}
				else if (properties != null)
				{
                    // The second argument false makes the new property hold its own string value
                    // rather than being linked to content in the workbook.
                    properties.Add(name, false, MsoDocProperties.msoPropertyTypeString, value);
				}
			}
			finally
			{
				if (property != null)
				{
                    // The same COM objects stay referenced after a release, so release happens
                    // once, here, after both the lookup and the write are finished.
                    Marshal.ReleaseComObject(property);
                }
				if (properties != null)
				{
                    Marshal.ReleaseComObject(properties);
				}
			}
		}
	}
}
