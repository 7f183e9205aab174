using System;
using DrameVel.Cof.FrameworkExt.UI.ViewModels;
using DrameVel.Cof.Interfaces.Localisation;

namespace DrameVel.Cof.CoreExt.UI.ViewModels
{
    internal class AboutDialogTemplateViewModel : CloseableViewModel
    {
        public string OkButtonText
        {
            get
            {
                return LocalisationGlobals.CofTexts.GetLocalizedText("btn.Ok", "OK");
            }
        }

        public string Title
        {
            get
            {
                return LocalisationGlobals.CofTexts.GetLocalizedText("tit.about2xnew", "About SAP Analysis for Microsoft Office");
            }
        }

        public string CopyrightStartText
        {
            get
            {
                // The year is read on every get, so the text follows the system clock rather than
                // a value fixed at build time.
                return String.Format("©2010 - {0} SAP SE or an SAP affiliate company. All rights reserved.", DateTime.Now.Year);
            }
        }

        public string BuildQualification { get; private set; }
        public string BuildQualificationForeground { get; private set; }
        public bool ShowBuildQualificationHeaderOnVersionsView { get; private set; }

        public AboutDialogTemplateViewModel()
        {
            BuildQualificationForeground = "#FF666666";
            // Lowercasing makes any casing of "preliminary" match. For "ServicePack",
            // BuildQualification stays null, the header flag stays false and the gray default
            // color is kept.
            if (AssemblyInfoVersion.BuildQualification.ToLower() == "preliminary")
            {
                BuildQualification = "Preliminary Version";
                BuildQualificationForeground = "#FFFF0000";
                ShowBuildQualificationHeaderOnVersionsView = true;
            }
        }
    }
}
