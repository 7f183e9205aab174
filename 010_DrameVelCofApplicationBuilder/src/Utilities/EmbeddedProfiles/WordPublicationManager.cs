using System;
using System.Collections.Generic;
using System.Drawing;

using DrameVel.Cof.ApplicationBuilder.Model;
using DrameVel.Cof.ApplicationBuilder.ViewModel.Utils;
using DrameVel.Cof.Core;
using DrameVel.Cof.Core.Word;
using DrameVel.Cof.Framework;

namespace DrameVel.Cof.ApplicationBuilder.Utilities.EmbeddedProfiles
{
    /// <summary>
    /// Word can report whether the active document could take a profile, but embedding itself does
    /// nothing here.
    /// </summary>
    internal class WordPublicationManager : IProfilePublicationManager
    {
        /// <inheritdoc />
        public ProfilePublicationStatusEnum GetInlinePublicationStatus()
        {
            // Throws rather than returning a status, because calling this outside Word is a usage
            // error and not a document state.
            var cofWordApplication = FrameworkGlobals.CofOfficeApplication as CofWordApplication;
            if (null == cofWordApplication)
            {
                throw new InvalidOperationException("WordPublicationManager must be used for Word only.");
            }

            if (null == cofWordApplication.ActiveWordDocument)
            {
                return ProfilePublicationStatusEnum.ActiveDocumentMissing;
            }

            // An empty path means the document has never been saved, so there is no file to
            // publish into.
            if (string.IsNullOrEmpty(cofWordApplication.ActiveWordDocument.WordDocument.Path))
            {
                return ProfilePublicationStatusEnum.ActiveDocumentNotSaved;
            }

            if (cofWordApplication.ActiveWordDocument.WordDocument.ReadOnly)
            {
                return ProfilePublicationStatusEnum.ActiveDocumentReadOnly;
            }

            return ProfilePublicationStatusEnum.Ok;
        }

        /// <inheritdoc />
        public bool ConfirmPublishToActiveDocument()
        {
            // Embedding profiles is currently not supported in Word, so we just return false here.
            return false;
        }

        /// <inheritdoc />
        public bool PublishToActiveDocument(Profile profileToPublish)
        {
            // Embedding profiles is currently not supported in Word, so we just return true here.
            return true;
        }

        /// <inheritdoc />
        public void PublishProfile(string localFilePath, string customUiContent, string serializedProfile, IDictionary<string, Image> imagesToBeAdded, IList<string> imageIdsToBeDeleted, ProtectionPasswordStorage protectionPasswordStorage)
        {
            // Embedding profiles is currently not supported in Word, so we just don't do anything here.
        }

        /// <inheritdoc />
        public void RemoveProfileFromActiveDocument()
        {
            // Embedding profiles is currently not supported in Word, so we just don't do anything here.
        }

        /// <summary>
        /// Unlike the other members, removal by path throws instead of doing nothing.
        /// </summary>
        public void RemoveProfile(string localFilePath, ProtectionPasswordStorage protectionPasswordStorage)
        {
            throw new NotImplementedException();
        }
    }
}
