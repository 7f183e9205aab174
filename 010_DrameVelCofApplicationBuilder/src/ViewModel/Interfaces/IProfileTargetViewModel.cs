/*
 * Describes one publication target for a profile through its path, name, directory and type.
 * GeneratePartContent takes the custom UI markup, images keyed by string and the serialized
 * profile, and RemoveEmbeddedProfile removes the embedded profile, and both can be cancelled
 * through a token. Progress moves through NotStarted, Running and Completed, alongside an error
 * message, a status image and an ignored flag.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Threading;

namespace DrameVel.Cof.ApplicationBuilder.ViewModel.Interfaces
{
    internal interface IProfileTargetViewModel
    {
        string TargetPath { get; }
        string TargetName { get;  }
        string TargetDirectory { get; }
        ProfileTargetType TargetType { get; }
        string TargetTypeDescription { get; }

        void GeneratePartContent(string customUiContent, IDictionary<string, Image> imageInfo, string serializedProfile, CancellationToken cancelToken);
        void RemoveEmbeddedProfile(CancellationToken cancelToken);
        ProfilePublicationStatus PublicationStatus { get; }
        string ErrorMessage { get; }
        string StatusImage { get; }
        bool IsIgnored { get; }
    }
    internal enum ProfilePublicationStatus
    {
        NotStarted,
        Running,
        Completed
    }
}
