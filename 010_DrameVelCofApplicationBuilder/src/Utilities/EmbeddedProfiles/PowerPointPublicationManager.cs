/*
 * Reports whether the active PowerPoint presentation can take an embedded profile by checking, in
 * order, that a presentation is open, has been saved to a path and is not read-only, and returning
 * the first failing status. Unlike the Excel checks, neither the file location nor the file format
 * is examined. A host that is not PowerPoint throws instead of returning a status.
 */
using DocumentFormat.OpenXml.Packaging;
using DrameVel.Cof.ApplicationBuilder.Model;
using DrameVel.Cof.ApplicationBuilder.ViewModel.Utils;
using DrameVel.Cof.Core.Ppt;
using DrameVel.Cof.Framework;
using System;
using System.Collections.Generic;
using System.Drawing;
using Microsoft.Office.Core;

namespace DrameVel.Cof.ApplicationBuilder.Utilities.EmbeddedProfiles
{
    /// <summary>
    /// Keeps no state; the presentation is read from FrameworkGlobals.CofOfficeApplication on every
    /// call.
    /// </summary>
    internal class PowerPointPublicationManager : IProfilePublicationManager
    {
        /// <summary>
        /// Because the order is fixed, an unsaved presentation reports ActiveDocumentNotSaved
        /// before its read-only state is examined.
        /// </summary>
        public ProfilePublicationStatusEnum GetInlinePublicationStatus()
        {
            if (!(FrameworkGlobals.CofOfficeApplication is CofPptApplication app))
            {
                throw new InvalidOperationException($"{nameof(PowerPointPublicationManager)} must be used for PowerPoint only.");
            }

            if (app.ActivePresentation == null)
            {
                return ProfilePublicationStatusEnum.ActiveDocumentMissing;
            }

            // Must be a local file.
            if (string.IsNullOrEmpty(app.ActivePresentation.Presentation.Path))
            {
                return ProfilePublicationStatusEnum.ActiveDocumentNotSaved;
            }

            if (app.ActivePresentation.Presentation.ReadOnly == MsoTriState.msoCTrue)
            {
                return ProfilePublicationStatusEnum.ActiveDocumentReadOnly;
            }

            return ProfilePublicationStatusEnum.Ok;
        }

        public bool ConfirmPublishToActiveDocument()
        {
            return false;
        }

        public bool PublishToActiveDocument(Profile profileToPublish)
        {
            return true;
        }

        public void RemoveProfileFromActiveDocument()
        {
        }

        public void RemoveProfile(string localFilePath, ProtectionPasswordStorage protectionPasswordStorage)
        {
        }

        public void PublishProfile(string localFilePath, string customUiContent, string serializedProfile, IDictionary<string, Image> imagesToBeAdded, IList<string> imageIdsToBeDeleted, ProtectionPasswordStorage protectionPasswordStorage)
        {
        }
    }
}
