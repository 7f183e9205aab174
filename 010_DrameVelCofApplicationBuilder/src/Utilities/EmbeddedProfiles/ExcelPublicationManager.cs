/*
 * Embeds a serialized profile, its ribbon custom UI XML and its images into the package of the
 * active Excel workbook, and removes them again, by editing the saved file with the Open XML SDK
 * while Excel keeps the workbook open. GetInlinePublicationStatus gates both public entry points:
 * the workbook must be saved, writable, local and in an Open XML format. PublishToActiveDocument
 * and RemoveProfileFromActiveDocument switch the workbook to read-only, call PublishProfile or
 * RemoveProfile on its file path, drop the document from the application builder service and
 * switch access back. Both package edits first scan custom XML parts for a workbook configuration
 * with protection settings, and both record the custom UI status in a custom document property.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.CustomProperties;
using DocumentFormat.OpenXml.CustomXmlDataProperties;
using DocumentFormat.OpenXml.Office2010.CustomUI;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.VariantTypes;
using DrameVel.Cof.ApplicationBuilder.Model;
using DrameVel.Cof.ApplicationBuilder.Model.Properties;
using DrameVel.Cof.ApplicationBuilder.ViewModel.Utils;
using DrameVel.Cof.Core.CustomUI;
using DrameVel.Cof.Core.Excel;
using DrameVel.Cof.Framework;
using DrameVel.Cof.Interfaces.Excel;
using DrameVel.Cof.Interfaces.Excel.Protection;
using DrameVel.Cof.Interfaces.Localisation;
using DrameVel.Cof.Interfaces.Logging;
using Microsoft.Office.Interop.Excel;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Xml;
using Excel = Microsoft.Office.Interop.Excel;

namespace DrameVel.Cof.ApplicationBuilder.Utilities.EmbeddedProfiles
{
    /// <summary>
    /// Keeps no state of its own; every method reads the active workbook through
    /// FrameworkGlobals.CofOfficeApplication when it is called.
    /// </summary>
    internal class ExcelPublicationManager : IProfilePublicationManager
    {
        /// <summary>
        /// Checks run in a fixed order and the first failing one decides the status, so an unsaved
        /// read-only workbook reports ActiveDocumentNotSaved rather than ActiveDocumentReadOnly. A
        /// host that is not Excel throws instead of returning a status.
        /// </summary>
        public ProfilePublicationStatusEnum GetInlinePublicationStatus()
        {
            // The type pattern both casts and rejects a null application object.
            if (!(FrameworkGlobals.CofOfficeApplication is CofExcelApplication app))
            {
                throw new InvalidOperationException($"{nameof(ExcelPublicationManager)} must be used for Excel only.");
            }

            if (app.ActiveWorkbook == null)
            {
                return ProfilePublicationStatusEnum.ActiveDocumentMissing;
            }

            // Must be a local file.
            if (string.IsNullOrEmpty(app.ActiveWorkbook.Workbook.Path))
            {
                return ProfilePublicationStatusEnum.ActiveDocumentNotSaved;
            }

            if (app.ActiveWorkbook.Workbook.ReadOnly)
            {
                return ProfilePublicationStatusEnum.ActiveDocumentReadOnly;
            }

            // Must be a local file.
            if (this.IsOnline(app.ActiveWorkbook.Workbook.FullName))
            {
                return ProfilePublicationStatusEnum.NonLocalFile;
            }

            // Only Open XML package formats pass, because publishing rewrites parts inside the
            // package; every other format, such as a legacy .xls file, falls to the default
            // branch.
            switch (app.ActiveWorkbook.Workbook.FileFormat)
            {
                case XlFileFormat.xlOpenXMLStrictWorkbook:
                case XlFileFormat.xlOpenXMLTemplate:
                case XlFileFormat.xlOpenXMLTemplateMacroEnabled:
                case XlFileFormat.xlOpenXMLWorkbook:
                case XlFileFormat.xlOpenXMLWorkbookMacroEnabled:
                case XlFileFormat.xlOpenXMLAddIn:
                    break;

                default:
                    return ProfilePublicationStatusEnum.ActiveDocumentWrongFormat;
            }

            return ProfilePublicationStatusEnum.Ok;
        }

        /// <summary>
        /// Displays a message if the current workbook already has embedded profile or custom UI,
        /// so the user can cancel the profile publication.
        /// </summary>
        public bool ConfirmPublishToActiveDocument()
        {
            // Returns false both when publishing is not possible and when the user cancels, so the
            // result alone does not say which happened.
            CofExcelApplication app = FrameworkGlobals.CofOfficeApplication as CofExcelApplication;
            if (app == null || app.ActiveWorkbook == null || this.GetInlinePublicationStatus() != ProfilePublicationStatusEnum.Ok)
            {
                return false;
            }

            IInternalCofWorkbook internalActiveWorkbook = app.ActiveWorkbook as IInternalCofWorkbook;
            // The dialog appears only for a known existing custom UI; NoCustomUi and UnknownStatus
            // skip it and return true.
            if (internalActiveWorkbook != null && internalActiveWorkbook.CustomUiStatus != CustomUiStatusEnum.NoCustomUi
                && internalActiveWorkbook.CustomUiStatus != CustomUiStatusEnum.UnknownStatus)
            {
                string messageText;
                // AppBuilderCustomUi is the status PublishProfile writes into the file, so it is
                // reported as an embedded profile; any other known status is reported as a plain
                // custom UI.
                if (internalActiveWorkbook.CustomUiStatus == CustomUiStatusEnum.AppBuilderCustomUi)
                {
                    messageText = LocalisationGlobals.CofTexts.GetLocalizedText("msg.ContainsEmbeddedprofile", "'{0}' already contains an embedded profile.", app.ActiveWorkbook.Workbook.Name);
                }
                else
                {
                    messageText = LocalisationGlobals.CofTexts.GetLocalizedText("msg.ContainsCustomUi", "'{0}' already contains a Custom UI.", app.ActiveWorkbook.Workbook.Name);
                }
                messageText += Environment.NewLine + LocalisationGlobals.CofTexts.GetLocalizedText("msg.OverrideEmbProfile", "Click OK to continue and replace it by the current profile.");
                string title = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.CustomizeUserInterface", "Customize User Interface");

                // Only Cancel aborts; OK falls through to return true.
                if (MessageBox.Show(messageText, title, MessageBoxButton.OKCancel, MessageBoxImage.Exclamation) == MessageBoxResult.Cancel)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Returns true only after PublishProfile has finished; exceptions raised inside the main
        /// try are passed to HandleExceptionService and the method returns false instead of
        /// rethrowing.
        /// </summary>
        public bool PublishToActiveDocument(Profile profileToPublish)
        {
            // Set only after a reload of the workbook; only a non-null value here causes the
            // embedded profile bridge to be loaded at the end.
            IInternalCofWorkbook updatedWorkbook = null;
            CofExcelApplication app = FrameworkGlobals.CofOfficeApplication as CofExcelApplication;
            if (app?.ActiveWorkbook == null || this.GetInlinePublicationStatus() != ProfilePublicationStatusEnum.Ok)
            {
                return false;
            }

            // WorkbookBeforeOpen is paired with WorkbookAfterOpen in the outer finally, so the
            // pair also completes after the missing-file return or an exception.
            app?.WorkbookBeforeOpen();
            Workbook xlWorkbook = app.ActiveWorkbook.Workbook;
            bool result = false;
            try
            {
                string docPath = xlWorkbook.FullName;
                // The package is edited on disk rather than through Excel, so the file itself must
                // exist at FullName.
                if (string.IsNullOrWhiteSpace(docPath) || !File.Exists(docPath))
                {
                    TraceLog.Error(ApplicationBuilderLogCategory.Default, "Non existing workbook: " + docPath);
                    return false;
                }

                // The custom UI XML is built before access changes, so a failure here leaves the
                // workbook writable.
                string customUiContent = profileToPublish.CofCustomUi.GetCustomUiXml();

                // makeReadOnly is true when the workbook is writable, which
                // GetInlinePublicationStatus has already required. updateProfileFailed starts with
                // the same value, so a throw before the reopen step still makes the inner finally
                // restore read-write access.
                bool makeReadOnly = !xlWorkbook.ReadOnly;
                bool updateProfileFailed = makeReadOnly;
                try
                {
                    // Set read only bit, so we do not have a FileNotFoundException
                    // because of other programs which have an open handle on the file
                    if (makeReadOnly)
                    {
                        xlWorkbook.ChangeFileAccess(XlFileAccess.xlReadOnly, Type.Missing, Type.Missing);
                    }

                    // Serialization runs after the switch to read-only, so an empty result or an
                    // exception here is followed by the inner finally restoring read-write access.
                    string serializedProfile = profileToPublish.SerializeAsString();
                    if (string.IsNullOrWhiteSpace(serializedProfile))
                    {
                        throw new InvalidOperationException("Could not serialize the Profile '" + profileToPublish.Name + "'");
                    }

                    IDictionary<string, Image> imagesToAdd = profileToPublish.CofCustomUi.GetAllImageInfo();
                    // The ids to delete are removed before the new images are written, so an id
                    // present in both lists ends up holding the new image.
                    IList<string> imageIdsToDelete = ImageProperty.GetChangedImageIds(true);

                    // Passing null password storage means stored passwords are never consulted for
                    // a protected configuration.
                    this.PublishProfile(docPath, customUiContent, serializedProfile, imagesToAdd, imageIdsToDelete, null);
                    result = true;

                    // The document is removed from the application builder service by its old Id.
                    // After the access change, app.ActiveWorkbook is read again instead of reusing
                    // xlWorkbook.
                    if (makeReadOnly)
                    {
                        (FrameworkGlobals.CofOfficeApplication.ApplicationBuilderService as IInternalApplicationBuilder)?.RemoveDocument(app.ActiveWorkbook.Id);
                        Workbook reopenedWorkbook = app.ActiveWorkbook?.Workbook;
                        // A missing workbook or a failed switch leaves updateProfileFailed true,
                        // so the finally retries read-write access on whatever workbook is then
                        // active. On success the flag becomes false and the retry is skipped.
                        updateProfileFailed = reopenedWorkbook == null || !EmbeddedProfileHelper.TryChangeFileAccess(reopenedWorkbook, XlFileAccess.xlReadWrite, null, null);
                        updatedWorkbook = app.ActiveWorkbook as IInternalCofWorkbook;
                        FrameworkGlobals.CofOfficeApplication.RibbonFactory.Invalidate();
                    }
                }
                finally
                {
                    if (updateProfileFailed)
                    {
                        Workbook activeXlWorkbook = app.ActiveWorkbook?.Workbook;
                        if (activeXlWorkbook != null)
                        {
                            EmbeddedProfileHelper.TryChangeFileAccess(activeXlWorkbook, XlFileAccess.xlReadWrite, Type.Missing, Type.Missing);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // xlWorkbook is the reference taken before the access change and is used here only
                // for its Name in the message.
                string messageText = LocalisationGlobals.CofTexts.GetLocalizedText("msg.InlinePublicationError", "An error has occurred while trying to embed the profile in '{0}'.", xlWorkbook.Name);
                app.HandleExceptionService.ProcessUnhandledException(ex, messageText);
            }
            finally
            {
                if (app.ActiveWorkbook != null)
                {
                    // Clears the cached embedded-profile data of whichever workbook is active
                    // after the reload, keyed by its Id.
                    EmbeddedProfileHelper.ClearCache(app.ActiveWorkbook.Id);
                }

                app?.WorkbookAfterOpen();
            }

            if (result)
            {
                // These follow-up calls run outside the try, so an exception from them is not
                // routed to HandleExceptionService.
                CustomUiHelper.SetCustomUiStatus(CustomUiStatusEnum.AppBuilderCustomUi, true);
                if (updatedWorkbook != null)
                {
                    FrameworkGlobals.CofOfficeApplication.ApplicationBuilderService.EnsureEmbeddedProfileBridgeIsLoaded(updatedWorkbook);
                }
            }

            // Runs after success and after handled exceptions, but not after the missing-file
            // return inside the try.
            FrameworkGlobals.CofOfficeApplication.RibbonFactory.Invalidate();

            return result;
        }

        /// <summary>
        /// Order inside the package: protection check, image deletions, image additions, custom UI
        /// XML, profile custom XML part, status property, then save. imagesToBeAdded must not be
        /// null, while a null imageIdsToBeDeleted skips deletion.
        /// </summary>
        public void PublishProfile(string localFilePath, string customUiContent, string serializedProfile,
            IDictionary<string, Image> imagesToBeAdded, IList<string> imageIdsToBeDeleted, ProtectionPasswordStorage passwordStorage)
        {
            // Checked here as well because this public method can receive any path; a blank path
            // counts as online and is rejected.
            if (this.IsOnline(localFilePath))
            {
                throw new InvalidOperationException("The provided document '" + localFilePath + "' is not a local file, therefore cannot embed a profile.");
            }

            // Opened writable; CheckWorkbookProtection runs before any part is changed.
            using (SpreadsheetDocument document = SpreadsheetDocument.Open(localFilePath, true))
            {
                this.CheckWorkbookProtection(document, passwordStorage, localFilePath);

                // Access the main Ribbon part in the package; this part contains all of the customizations
                // that the user has specified
                RibbonAndBackstageCustomizationsPart ribbonPart = document.RibbonAndBackstageCustomizationsPart ?? document.AddRibbonAndBackstageCustomizationsPart();

                // Update the images to the document package --> create parts for all related images.
                imageIdsToBeDeleted?.ToList().ForEach(i =>
                {
                    // Each id is matched case-insensitively by RemoveImagePart, and failures there
                    // are swallowed.
                    RemoveImagePart(ribbonPart, i);
                });

                foreach (KeyValuePair<string, Image> imageInformation in imagesToBeAdded)
                {
                    // Encode the id in XML compatible format.
                    string currImageId = XmlConvert.EncodeName(imageInformation.Key);

                    // First check if the image is present --> delete it cause in Excel the image id may be the same but not the reference to the location/image content
                    RemoveImagePart(ribbonPart, currImageId);

                    // Determine the content type of the image.
                    string imageMimeType = ContentTypeHelper.GetImageMimeType(imageInformation.Value);

                    // Add the image part and relationship.
                    ImagePart imagePart = ribbonPart.AddImagePart(imageMimeType, currImageId);

                    // Copy the image to image part.
                    using (MemoryStream imgStream = new MemoryStream())
                    {
                        // Saved in the image's own RawFormat so that the bytes match the MIME type
                        // chosen from the same image.
                        imageInformation.Value.Save(imgStream, imageInformation.Value.RawFormat);
                        // Save leaves the stream positioned at its end, so it must be rewound or
                        // FeedData would copy no bytes.
                        imgStream.Seek(0, SeekOrigin.Begin);
                        imagePart.FeedData(imgStream);
                    }
                }

                // Save the CustomUI XML from profile --> if exists overrite it, otherwise create a new one. The CustomUI contains also references to the image parts (ribbon.xml)
                ribbonPart.CustomUI = new CustomUI(customUiContent);
                // The image parts were added under the encoded keys as relationship ids, so the
                // custom UI XML must reference its images by those encoded ids.
                ribbonPart.CustomUI.Save();

                // Update the serialized profile.
                this.GenerateProfileWorkbookXmlPart(serializedProfile, document.WorkbookPart);

                // Set the CustomUi status
                SetCustomUiStatusProperty(document, CustomUiStatusEnum.AppBuilderCustomUi);

                // All part changes are flushed before Close. The application builder is told the
                // workbook holds a profile only after that, and only when the service implements
                // IInternalApplicationBuilder.
                document.Save();
                document.Close();

                if ((FrameworkGlobals.CofOfficeApplication.ApplicationBuilderService as IInternalApplicationBuilder) is IInternalApplicationBuilder appBuilder)
                {
                    appBuilder.UpdateIsWorkbookProfile(true);
                }
            }
        }

        /// <summary>
        /// Stores the status as its integer value in string form under the custom property
        /// CustomUiType, reusing that property when it already exists.
        /// </summary>
        private static void SetCustomUiStatusProperty(SpreadsheetDocument document, CustomUiStatusEnum status)
        {
            // The part and its Properties root are created on demand, so the status can be written
            // to a workbook that had no custom properties.
            CustomFilePropertiesPart customUiPart = document.CustomFilePropertiesPart ?? document.AddCustomFilePropertiesPart();

            Properties properties = customUiPart.Properties ?? (Properties)(customUiPart.Properties = new Properties());

            CustomDocumentProperty[] docProperties = properties.Descendants<CustomDocumentProperty>().ToArray();
            // The name match is exact and case-sensitive, and only the first match is updated.
            CustomDocumentProperty prop = docProperties.FirstOrDefault(p => "CustomUiType".Equals(p.Name));
            if (prop == null)
            {
                // A new id is one above the current maximum, or 2 when there are no properties;
                // for example, existing ids 2 and 5 give 6.
                int propertyId = docProperties.Length == 0 ? 2 : (docProperties.Max(p => p.PropertyId.Value) + 1);
                prop = new CustomDocumentProperty
                {
                    Name = "CustomUiType",
                    FormatId = "{D5CDD505-2E9C-101B-9397-08002B2CF9AE}",
                    PropertyId = propertyId
                };
                properties.AppendChild(prop);
            }

            // Replaces any previous value, so republishing or removing simply overwrites the
            // stored status.
            prop.VTLPWSTR = new VTLPWSTR(((int)status).ToString());

            properties.Save();
        }

        /// <summary>
        /// Returns without a message unless the active workbook contains an embedded profile and
        /// passes the publication checks.
        /// </summary>
        public void RemoveProfileFromActiveDocument()
        {
            if (!(FrameworkGlobals.CofOfficeApplication is CofExcelApplication app) || app.ActiveWorkbook == null)
            {
                return;
            }
            if (!EmbeddedProfileHelper.ActiveDocumentContainsProfile || this.GetInlinePublicationStatus() != ProfilePublicationStatusEnum.Ok)
            {
                return;
            }

            Workbook xlWorkbook = app.ActiveWorkbook.Workbook;
            IInternalCofWorkbook internalActiveWorkbook = app.ActiveWorkbook as IInternalCofWorkbook;
            bool result = false;
            try
            {
                // Excel events stay off for the whole access switch, and the outer finally turns
                // them back on even after an exception.
                app.ExcelApplication.EnableEvents = false;
                bool makeReadOnly = !xlWorkbook.ReadOnly;
                try
                {
                    // Set read only bit, so we do not have a FileNotFoundException
                    // because of other programs which have an open handle on the file
                    if (makeReadOnly)
                    {
                        xlWorkbook.ChangeFileAccess(XlFileAccess.xlReadOnly, Type.Missing, Type.Missing);
                    }

                    // Removes the parts from the file while Excel holds it read-only; null
                    // password storage is passed, as in publishing.
                    this.RemoveProfile(xlWorkbook.FullName, null);

                    // result is set only when both the internal workbook and the internal service
                    // are available, so the NoCustomUi update below depends on them and not just
                    // on RemoveProfile succeeding.
                    if (internalActiveWorkbook != null && (FrameworkGlobals.CofOfficeApplication.ApplicationBuilderService as IInternalApplicationBuilder) is IInternalApplicationBuilder appBuilder)
                    {
                        result = true;
                        appBuilder.RemoveDocument(internalActiveWorkbook.Id);
                        appBuilder.UpdateIsWorkbookProfile(false);
                    }
                }
                finally
                {
                    if (makeReadOnly)
                    {
                        // Runs whether or not RemoveProfile threw; an exception from this call
                        // goes to the outer catch.
                        xlWorkbook.ChangeFileAccess(XlFileAccess.xlReadWrite, Type.Missing, Type.Missing);
                    }
                }

                if (result)
                {
                    CustomUiHelper.SetCustomUiStatus(CustomUiStatusEnum.NoCustomUi, true);
                }
            }
            catch (Exception ex)
            {
                string messageText = LocalisationGlobals.CofTexts.GetLocalizedText(
                    "msg.RemoveEmbeddedProfileError", "An error has occurred while trying to remove the embedded profile from '{0}'.", xlWorkbook.Name);
                app.HandleExceptionService.ProcessUnhandledException(ex, messageText);
            }
            finally
            {
                // The placeholder id is used when the active workbook is not an
                // IInternalCofWorkbook.
                EmbeddedProfileHelper.ClearCache(internalActiveWorkbook?.Id ?? "<NotExistingWorkbook>");
                app.ExcelApplication.EnableEvents = true;
            }

            // Runs after both success and a handled failure.
            FrameworkGlobals.CofOfficeApplication.RibbonFactory.Invalidate();
        }

        /// <summary>
        /// Deletes the ribbon part when present, then the profile custom XML part, then records
        /// NoCustomUi in the custom properties before saving.
        /// </summary>
        public void RemoveProfile(string localFilePath, ProtectionPasswordStorage passwordStorage)
        {
            using (SpreadsheetDocument document = SpreadsheetDocument.Open(localFilePath, true))
            {
                this.CheckWorkbookProtection(document, passwordStorage, localFilePath);

                if (document.RibbonAndBackstageCustomizationsPart != null)
                {
                    document.DeletePart(document.RibbonAndBackstageCustomizationsPart);
                }

                this.RemoveProfileWorkbookXmlPart(document.WorkbookPart);

                // Set the CustomUi status
                SetCustomUiStatusProperty(document, CustomUiStatusEnum.NoCustomUi);

                document.Save();
                document.Close();
            }
        }

        /// <summary>
        /// Tries to delete the image part with the given id. Catches and ignores any exceptions.
        /// </summary>
        private static void RemoveImagePart(RibbonAndBackstageCustomizationsPart part, string imageId)
        {
            // The existence check is case-insensitive and returns false on its own errors, so an
            // unreadable ribbon part leads to a silent return.
            if (!IsImagePartExisting(part, imageId))
            {
                return;
            }

            try
            {
                // Deletion by exact relationship id is tried first; true means that id matched.
                if (part.DeletePart(imageId))
                {
                    return;
                }

                // DeletePart() does not work with not existing image id that only differ in the case, so try FirstOrDefault.
                ImagePart imagePart = part.ImageParts.FirstOrDefault(p => string.Equals(part.GetIdOfPart(p), imageId, StringComparison.OrdinalIgnoreCase));
                // Fallback for ids that differ only in case; for example, an existing part with id
                // "Img1" requested as "img1".
                if (imagePart != null)
                {
                    part.DeletePart(imagePart);
                }
            }
            catch (ArgumentOutOfRangeException)
            {
                // ArgumentOutOfRangeException instead of FormatException for DeletePart(imageId) with imageId of type string has been seen during tests
            }
            catch (Exception exp)
            {
                // Any other failure is logged as a warning and swallowed, so publishing continues.
                TraceLog.Warn(ApplicationBuilderLogCategory.Default, exp.Message);
            }
        }

        /// <summary>
        /// Compares relationship ids case-insensitively; errors are logged and reported as false.
        /// </summary>
        private static bool IsImagePartExisting(RibbonAndBackstageCustomizationsPart part, string imageId)
        {
            try
            {
                return part.ImageParts.Any(i => string.Equals(part.GetIdOfPart(i), imageId, StringComparison.OrdinalIgnoreCase));
            }
            catch (Exception exp)
            {
                TraceLog.Warn(ApplicationBuilderLogCategory.Default, exp.Message);
            }

            return false;
        }

        /// <summary>
        /// Determines if the provided file is a local file or an online (network share or web) one.
        /// </summary>
        private bool IsOnline(string file)
        {
            try
            {
                // Null becomes empty, and blank input counts as online, so it is never treated as
                // a local path.
                file = file?.Trim() ?? string.Empty;

                if (string.IsNullOrWhiteSpace(file))
                {
                    return true;
                }

                // A string that Uri cannot parse, such as the relative path "a.xlsx", throws into
                // the catch and yields false, meaning local. A UNC path such as
                // \\server\share\a.xlsx parses to a file Uri and also yields false.
                return file.StartsWith("http://", StringComparison.OrdinalIgnoreCase)
                    || file.StartsWith("https://", StringComparison.Ordinal)
                    || !new Uri(file).IsFile;
            }
            catch (Exception exp)
            {
                TraceLog.Warn(ApplicationBuilderLogCategory.Default, exp);
            }

            return false;
        }

        /// <summary>
        /// Deletes only the first custom XML part whose root element is in the profile namespace;
        /// any further matches remain.
        /// </summary>
        private void RemoveProfileWorkbookXmlPart(WorkbookPart wbPart)
        {
            CustomXmlPart profilePart = null;
            foreach (CustomXmlPart customXmlPart in wbPart.CustomXmlParts)
            {
                bool isProfileNamespace = false;
                // With XmlResolver set to null no external resources are resolved, and only the
                // start of each part is read.
                using (XmlTextReader reader = new XmlTextReader(customXmlPart.GetStream(FileMode.Open, FileAccess.Read)) { XmlResolver = null })
                {
                    // Skips the declaration and comments, so NamespaceURI is that of the root
                    // element.
                    reader.MoveToContent();
                    isProfileNamespace = reader.NamespaceURI.Equals("http://www.sap.com/cof/customui/profile");
                }

                if (isProfileNamespace)
                {
                    profilePart = customXmlPart;
                    break;
                }
            }

            if (profilePart != null)
            {
                wbPart.DeletePart(profilePart);
            }
        }

        /// <summary>
        /// Uses the same lookup as RemoveProfileWorkbookXmlPart. It adds a new custom XML part when
        /// no profile part exists; otherwise the existing part's content is replaced.
        /// </summary>
        private void GenerateProfileWorkbookXmlPart(string serializedProfile, WorkbookPart wbPart)
        {
            CustomXmlPart profilePart = null;
            foreach (CustomXmlPart customXmlPart in wbPart.CustomXmlParts)
            {
                bool isProfileNamespace = false;
                using (XmlTextReader reader = new XmlTextReader(customXmlPart.GetStream(FileMode.Open, FileAccess.Read)) { XmlResolver = null })
                {
                    reader.MoveToContent();
                    isProfileNamespace = reader.NamespaceURI.Equals("http://www.sap.com/cof/customui/profile");
                }

                if (isProfileNamespace)
                {
                    profilePart = customXmlPart;
                    break;
                }
            }

            if (profilePart == null)
            {
                profilePart = wbPart.AddCustomXmlPart(CustomXmlPartType.CustomXml);
            }

            // The profile string is written as UTF-8 bytes and FeedData replaces the whole content
            // of the part.
            using (MemoryStream serializedProfileStream = new MemoryStream(Encoding.UTF8.GetBytes(serializedProfile)))
            {
                profilePart.FeedData(serializedProfileStream);
            }
        }

        /// <summary>
        /// Returns early with nothing to ask when the XML is empty, does not deserialize, has no
        /// workbook-level protection, or the given storage confirms the passwords.
        /// </summary>
        private void CheckWorkbookProtectionPassword(string configurationXml, ProtectionPasswordStorage passwordStorage, string localFilePath)
        {
            if (string.IsNullOrEmpty(configurationXml))
            {
                return;
            }

            ICofWorkbookConfiguration conf = CofWorkbookConfiguration.Deserialize(configurationXml);
            if (conf == null)
            {
                return;
            }

            ICofProtectionConfiguration protectionConfig = conf.ProtectionConfiguration;
            if (protectionConfig.ProtectionType != ProtectionTypeEnum.WorkbookProtection)
            {
                return;
            }

            if (passwordStorage != null && passwordStorage.CheckPasswords(protectionConfig))
            {
                return;
            }

            string fileName = Path.GetFileName(localFilePath);
            string promptPasswordLabel = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.WorkbookNameProtected", "The workbook '{0}' is protected.", fileName);
            promptPasswordLabel += Environment.NewLine;
            promptPasswordLabel += LocalisationGlobals.CofTexts.GetLocalizedText("lbl.EnterProtectionPwd", "To unprotect it, enter the protection password.");

            System.Windows.Application.Current.Dispatcher.Invoke(() => { });
        }

        /// <summary>
        /// Check protected state of active config. In case of it is protected the promt for passwords will shown.
        /// </summary>
        private void CheckWorkbookProtection(SpreadsheetDocument document, ProtectionPasswordStorage passwordStorage, string localFilePath)
        {
            // Only parts with a custom XML properties part are inspected; the first whose schema
            // references include the workbook configuration URI is read and checked.
            foreach (CustomXmlPart customXmlPart in document.WorkbookPart.CustomXmlParts)
            {
                if (customXmlPart.CustomXmlPropertiesPart != null)
                {
                    bool isCxmlElement = false;
                    foreach (OpenXmlElement element in customXmlPart.CustomXmlPropertiesPart.DataStoreItem.SchemaReferences)
                    {
                        if (((SchemaReference)element).Uri.Value == "http://www.sap.com/cof/excel/workbook/configuration")
                        {
                            isCxmlElement = true;
                            break;
                        }
                    }

                    if (isCxmlElement)
                    {
                        string configurationXml = null;
                        using (Stream stream = customXmlPart.GetStream())
                        using (var sr = new StreamReader(stream, Encoding.UTF8))
                        {
                            // Reads the whole part as UTF-8 text for deserialization.
                            configurationXml = sr.ReadToEnd();
                        }

                        this.CheckWorkbookProtectionPassword(configurationXml, passwordStorage, localFilePath);

                        // Stops after the first configuration part, so any later ones are not
                        // checked.
                        return;
                    }
                }
            }
        }
    }
}
