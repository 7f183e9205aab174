/*
 * Profile held as serialized XML inside the active Excel workbook. The constructor takes its name
 * and document id from that workbook and stores the XML with the profile namespace removed.
 * DeserializeAndUpdate turns this text into a Profile, strips a comments child from the backstage,
 * and adopts its CofCustomUi. Save writes to a temporary file when no path is set and then
 * publishes the profile to the active document. Images are read back from the workbook file's
 * ribbon and backstage customization part, matched by part id.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DrameVel.Cof.ApplicationBuilder.Model.Cof;
using DrameVel.Cof.ApplicationBuilder.Utilities;
using DrameVel.Cof.ApplicationBuilder.Utilities.EmbeddedProfiles;
using DrameVel.Cof.Core.Excel;
using DrameVel.Cof.Core.Utilities.OneDrive;
using DrameVel.Cof.Framework;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Interfaces.Localisation;
using DrameVel.Cof.Interfaces.Logging;
using System.Xml.Serialization;
using DrameVel.Cof.ApplicationBuilder.Model.Properties;
using DrameVel.Cof.Interfaces.Office;
using System.Windows.Media.Imaging;

namespace DrameVel.Cof.ApplicationBuilder.Model
{
  public class EmbeddedProfile : Profile
  {
    private readonly string _serializedprofile;
    /// <summary>
    /// Read fresh on every access. The value is null when the application is not Excel or no
    /// workbook is active, and the constructor and IsEditableProfile use it without a check.
    /// </summary>
    private IInternalCofWorkbook CofWorkbook
    {
      get
      {
        CofExcelApplication excelApp = FrameworkGlobals.CofOfficeApplication as CofExcelApplication;
        return excelApp?.ActiveWorkbook as IInternalCofWorkbook;
      }
    }

    /// <summary>
    /// Leaves the serialized text and DocumentId unset.
    /// </summary>
    public EmbeddedProfile()
		{
    }

    public EmbeddedProfile(string serializedProfile)
    {
      _name = $"{CofWorkbook.Workbook.Name} {LocalisationGlobals.CofTexts.GetLocalizedText("lbl.EndOfEmbProfileName", "(Embedded Profile)", new object[0])}";
      DocumentId = CofWorkbook.Id;
      // Replace removes every occurrence of the namespace string anywhere in the text, not only in
      // the xmlns attribute.
      _serializedprofile = serializedProfile.Replace(ApplicationBuilderConstants.ProfileNamespace, string.Empty);
    }

    /// <summary>
    /// The profile is editable unless the workbook was opened read-only.
    /// </summary>
    public override bool IsEditableProfile => !CofWorkbook.Workbook.ReadOnly;

    public override bool IsDefaultProfile => false;

    protected override void DeserializeAndUpdate()
    {
      CofCustomUi = Deserializeprofile();
    }

    public string DocumentId { get; }

    public CofCustomUi Deserializeprofile()
    {
      try
      {
        Profile profile;
        // List<string> is passed as an extra type so the serializer can handle it inside the
        // profile graph.
        XmlSerializer serializer = new XmlSerializer(typeof(Profile), new Type[] { typeof(List<string>) });
        using (StringReader reader = new StringReader(_serializedprofile))
        {
          profile = (Profile)serializer.Deserialize(reader);
        }

        // Both updates act on the newly deserialized profile, not on this instance. Only its
        // CofCustomUi is kept.
        UpdateControlProperties(profile);
        UpdateProfile(profile);

        return profile.CofCustomUi;
      }
      catch (Exception ex)
      {
        // The error is logged, and the bare throw keeps the original stack trace for the caller.
        TraceLog.Error(ApplicationBuilderLogCategory.Default, ex, "An error occurred while trying to deserialize the Profile");
        throw;
      }
    }
    private void UpdateProfile(Profile profile)
    {   
      // Only the first backstage tab is searched; with no tabs nothing is changed. Only the first
      // control holding the comments child is changed.
      var backstageControl = profile.CofCustomUi.CofBackstageTabs.FirstOrDefault()?.Controls.FirstOrDefault(x => x?.GetChild("Backstage.AOPlugin.Comments") != null);
      var backstageCommentControl = backstageControl?.GetChild("Backstage.AOPlugin.Comments");
      if (backstageCommentControl != null)
      {
        backstageControl.RemoveChild(backstageCommentControl);
      }
    }

    public override void Save()
    {
      if (string.IsNullOrWhiteSpace(Path))
      {
        // For example, a Name of "Book1.xlsx (Embedded Profile)" gives "~Book1.xlsx (Embedded
        // Profile)_tmp.xml" in the temp folder. Path stays set, so later saves reuse that file.
        Path = System.IO.Path.Combine(Environment.ExpandEnvironmentVariables("%temp%"), $"~{Name}_tmp.xml");
      }

      base.Save();

      // Runs only after base.Save returns, so a failed save publishes nothing.
      ProfilePublicationManagerFactory.PublicationManager.PublishToActiveDocument(this);
    }

    public BitmapImage GetImageFromEmbeddedProfile(string imageName, OfficeApplicationEnum officeApplication)
    {
      // Only Excel can supply images; every other application gets null.
      switch (officeApplication)
      {
        case OfficeApplicationEnum.Excel:
          return GetImageFromExcelEmbeddedProfile(imageName);
        case OfficeApplicationEnum.Word:
          return null;
        case OfficeApplicationEnum.PowerPoint:
          return null;
        default:
          return null;
      }
    }

    private BitmapImage GetImageFromExcelEmbeddedProfile(string imageName)
    {
      string oneDriveLocalPath = null;
      CofExcelApplication excelApp = FrameworkGlobals.CofOfficeApplication as CofExcelApplication;
      if (excelApp?.ActiveWorkbook == null)
      {
        return null;
      }

      // A local OneDrive copy is preferred, and the workbook's FullName is the fallback.
      var path = OneDrivePathConverter.TryGetLocalPath(excelApp.ActiveWorkbook, out oneDriveLocalPath, true)
                  ? oneDriveLocalPath
                  : excelApp.ActiveWorkbook.Workbook?.FullName;

      if (string.IsNullOrWhiteSpace(path))
      {
        TraceLog.Warn(FrameworkLogCategory.Default, $"Empty current workbook path. Workbook name: {excelApp.ActiveWorkbook.Workbook?.Name}");
        return null;
      }

      // The name is encoded the same way as a part id before comparing. For example, "my image"
      // becomes "my_x0020_image".
      var ImageId = System.Xml.XmlConvert.EncodeName(imageName);
      // ReadWrite sharing lets the read-only open succeed while other handles have the file open
      // for writing.
      using (Stream stream = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
      using (var document = DocumentFormat.OpenXml.Packaging.SpreadsheetDocument.Open(stream, false))
      {
        var ribbonAndBackstageCustomizationsPart = document.RibbonAndBackstageCustomizationsPart;
        foreach (var imagePart in ribbonAndBackstageCustomizationsPart.ImageParts)
        {
          if (ribbonAndBackstageCustomizationsPart.GetIdOfPart(imagePart) == ImageId)
          {
            using (Stream s = imagePart.GetStream())
            using (MemoryStream memoryStream = new MemoryStream())
            {
              // The image is copied into memory before both package streams are disposed.
              s.CopyTo(memoryStream);
              return ImageDataProperty.ImageFromStream(memoryStream);
            }
          }
        }
      }
      // Reached when no image part id matches the encoded name.
      return null;
    }
  }
}
