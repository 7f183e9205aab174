using DrameVel.Cof.Core.Excel.Protection;
using DrameVel.Cof.Interfaces.Excel;
using DrameVel.Cof.Interfaces.Logging;
using System;
using System.Collections.Generic;
using FwkCoreFrameworkLogCategory = DrameVel.Cof.Framework.Logging.FrameworkLogCategory;

namespace DrameVel.Cof.Core.Excel
{
    public partial class CofWorksheet : ICofWorksheet
    {
        #region class members
        /// <summary>
        /// Name of the worksheet custom property that stores the type id.
        /// </summary>
        private const string CofWorksheetTypeCustomPropertyName = "CofWorksheetType";

        /// <summary>
        /// Holds a unique Id of the Configuration on worksheet level
        /// Increment this for each new worksheet configuration
        /// </summary>
        private const string ConfigurationKey = "CofConfiguration";

        /// <summary>
        /// Null until first read through Configuration; SaveConfiguration reads the stored value
        /// first while it is null.
        /// </summary>
        ICofWorksheetConfiguration _configuration = null;
        readonly CofWorksheetTypeManager _worksheetTypeManager;
        readonly IExcelEventsDispatcher _eventsDispatcher;
        readonly ICofWorkbook _cofWorkbook;
        #endregion class members


        #region Constructor
        /// <summary>
        /// Initializes a new instance of the CofWorksheet class.
        /// </summary>
        /// <param name="iWorksheet">The originating Excel worksheet</param>
        /// <param name="iCofWb">The Cof workbook this worksheet is associated with</param>
        public CofWorksheet(Microsoft.Office.Interop.Excel.Worksheet iWorksheet, ICofWorkbook iCofWb, CofWorksheetTypeManager iWorksheetTypeManager, IExcelEventsDispatcher eventsDispatcher)
        {
            Worksheet = iWorksheet;
            _cofWorkbook = iCofWb;
            _worksheetTypeManager = iWorksheetTypeManager;
            _eventsDispatcher = eventsDispatcher;

            // The type is read lazily from the sheet's custom property on first access.
            _worksheetType = null;          
        }
        #endregion Constructor

        #region ICofWorksheet implementation

        /// <summary>
        /// Gets the interop Worksheet object associated with this worksheet.
        /// </summary>
        public object Worksheet { get; private set; }

        /// <summary>
        /// Gets the CofWorkbook object associated with this worksheet.
        /// </summary>
        public ICofWorkbook CofWorkbook { get { return _cofWorkbook; } }

        /// <summary>
        /// Gets the Custom Properties of the worksheet.
        /// </summary>
        public ICofCustomProperties CustomProperties
        {
            get
            {
                // A new wrapper is returned each time, which callers dispose through using blocks.
                return new CofCustomProperties((this.Worksheet as Microsoft.Office.Interop.Excel.Worksheet).CustomProperties);
            }
        }

        ICofWorksheetType _worksheetType;

        public ICofWorksheetType WorksheetType
        {
            get
            {
                if (_worksheetType != null)
                    return _worksheetType;

                // Without a type manager the unknown type is returned but not cached, so the
                // lookup repeats on later reads.
                if (_worksheetTypeManager != null)
                    InitializeWorksheetType();
                else
                    return Cof.Interfaces.Excel.CofWorksheetTypeGlobals.UnknownWorksheetType;

                return _worksheetType;
            }
            set
            {
                if (value == null)
                    throw new ArgumentNullException("value");

                // Reading WorksheetType first ensures _worksheetType is loaded before the old
                // value is captured.
                if (WorksheetType.Equals(value))
                    return;

                // Transitions the current type does not allow are rejected, and neither the
                // property nor the field changes.
                if (!WorksheetType.CanTransitionTo(value))
                    throw new InvalidOperationException($"Cannot transition from worksheet type '{_worksheetType.Id}' to worksheet type '{value.Id}'");

                // Captured before the update because UpdateCofWorksheetType overwrites the field.
                var oldWorksheetType = _worksheetType;

                UpdateCofWorksheetType(value);

                ((ExcelEventsDispatcher)_eventsDispatcher).NotifyWorksheetTypeChanged(this, oldWorksheetType, _worksheetType);
            }
        }

        /// <summary>
        /// Throws NullReferenceException when no type manager was supplied.
        /// </summary>
        public IList<ICofWorksheetType> GetTransitionnableWorksheetTypes()
        {
            return _worksheetTypeManager.GetTransitionnableWorksheetTypes(WorksheetType);
        }

        void InitializeWorksheetType()
        {
            using (var customProperties = this.CustomProperties)
            {
                using (var customProperty = customProperties.GetItem(CofWorksheetTypeCustomPropertyName))
                {
                    //
                    // Property doesn't exists (e.g. new sheet), use default Worksheet Type
                    // 
                    // ReSharper disable once JoinDeclarationAndInitializerJetBrains.Annotations
                    if (customProperty == null)
                        _worksheetType = _worksheetTypeManager.GetWorksheetType(null);
                    else
                        _worksheetType = _worksheetTypeManager.GetWorksheetType(customProperty.Value as string);
                }
            }
        }

        void UpdateCofWorksheetType(ICofWorksheetType cofWorksheetType)
        {
            // The field is set first, so it changes even if writing the custom property then
            // fails.
            _worksheetType = cofWorksheetType;
            using (var customProperties = this.CustomProperties)
            {
                using (var customProperty = customProperties.GetItem(CofWorksheetTypeCustomPropertyName))
                {
                    //
                    // Property doesn't exists
                    // 
                    if (customProperty == null)
                    {
                        customProperties.Add(CofWorksheetTypeCustomPropertyName, cofWorksheetType.Id);
                        return;
                    }

                    //
                    // The value is the same, no update needed!
                    // 
                    // NOTE: ReSharper proposed a ( var customPropertyValue = customProperty.Value as string )
                    //       but if the value is string.empty it is not the same...
                    //
                    if (customProperty.Value as string == cofWorksheetType.Id)
                        return;

                    customProperty.Value = cofWorksheetType.Id;
                }
            }
        }


        /// <summary>
        /// Gets the configuration of the CofWorksheet
        /// </summary>
        public ICofWorksheetConfiguration Configuration
        {
            get
            {
                //
                // first time setting
                //
                if (_configuration == null)
                {
                    // Unlike the workbook, read or parse errors here are not caught in this
                    // getter.
                    string serializedConfig = CofCustomDocumentPropertyHelper.ReadProperty(this, ConfigurationKey);
                    _configuration  = CofWorksheetConfiguration.Deserialize(serializedConfig);

                    // Missing or unprotected data gives an empty configuration, so this never
                    // returns null.
                    if (_configuration == null)
                    {
                        _configuration = new CofWorksheetConfiguration();
                    }
                }

                return _configuration;
            }
        }

        /// <summary>
        /// Serializes the CofWorksheet Configuration and saves it as a property of the worksheet
        /// </summary>
        public void SaveConfiguration()
        {
            // Reading Configuration loads the stored value when it has not been read yet; it
            // never returns null.
            if (Configuration == null)
            {
                CofCustomDocumentPropertyHelper.DeleteProperty(this, ConfigurationKey);
            }
            else
            {
                //
                // serialize the configuration
                //
                string serializedConfigAsString = CofWorksheetConfiguration.Serialize(_configuration);
                // write into the document
                CofCustomDocumentPropertyHelper.SaveProperty(ConfigurationKey, serializedConfigAsString, this);
            }
        }

        #endregion ICofWorksheet implementation
    }
}
