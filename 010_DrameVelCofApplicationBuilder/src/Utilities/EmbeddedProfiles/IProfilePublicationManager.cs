/*
 * Contract for publishing a profile either to the active document or to a local file path, and for
 * removing it from either one. A status enum reports whether the active document can take a
 * publication and, if not, why: it may be missing, unsaved, in the wrong format, read-only or
 * non-local, or the profile may be invalid. A second enum tells a publication apart from a
 * deletion.
 */
using System.Drawing;
using System.Collections.Generic;
using DrameVel.Cof.ApplicationBuilder.Model;
using DrameVel.Cof.ApplicationBuilder.ViewModel.Utils;

namespace DrameVel.Cof.ApplicationBuilder.Utilities.EmbeddedProfiles
{
    internal interface IProfilePublicationManager
    {
        ProfilePublicationStatusEnum GetInlinePublicationStatus();
        bool ConfirmPublishToActiveDocument();
        bool PublishToActiveDocument(Profile profileToPublish);

        /// <summary>
        /// Takes the custom UI markup, the serialized profile, images to add keyed by string, image
        /// ids to delete, and password storage for protected files.
        /// </summary>
        void PublishProfile(string localFilePath, string customUiContent, string serializedProfile, IDictionary<string, Image> imagesToBeAdded,
			IList<string> imageIdsToBeDeleted, ProtectionPasswordStorage protectionPasswordStorage);
		void RemoveProfileFromActiveDocument();
        void RemoveProfile(string localFilePath, ProtectionPasswordStorage protectionPasswordStorage);
    }
    internal enum ProfilePublicationStatusEnum
    {
        NotInitialized,
        Ok,
        ActiveDocumentMissing,
        ActiveDocumentNotSaved,
        ActiveDocumentWrongFormat,
        ActiveDocumentReadOnly,
        ProfileIsInvalid,
        NonLocalFile
    }
    internal enum PublicationType
    {
        Publication,
        Deletion
    }
}
