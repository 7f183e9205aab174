/*
 * Wraps one interop PowerPoint Presentation as a COF document and writes a small XML fragment into
 * it when saving. SerializeCofPresentationAndWriteItToPresentation skips presentations that are
 * final or read-only. It builds an "Application" element holding the computed document version and
 * a fixed revision string, then hands that text to PptCustomXmlPersistence with this wrapper as
 * its target. Errors while building or writing are logged, not thrown.
 */
using Microsoft.Office.Core;
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using DrameVel.Cof.Core.Main;
using DrameVel.Cof.Core.Main.Interfaces;
using DrameVel.Cof.Core.Office;
using DrameVel.Cof.Core.Serializing;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Interfaces.Ppt;
namespace DrameVel.Cof.Core.Ppt
{
    public class CofPresentation : CofDocument, IInternalCofPresentation
    {
        public Microsoft.Office.Interop.PowerPoint.Presentation Presentation
        {
            get;
            set;
        }

        public override object Document
        {
            get { return this.Presentation; }
        }

        /// <summary>
        /// Being internal, wrappers can only be created inside this assembly, for example by the
        /// presentation factory.
        /// </summary>
        internal CofPresentation(Microsoft.Office.Interop.PowerPoint.Presentation iPresentation, IPluginsTaskFactory iPluginsTaskFactory): base(iPluginsTaskFactory)
        {
            this.Presentation = iPresentation;
        }

        public void SerializeCofPresentationAndWriteItToPresentation()
        {
            bool isReadonly = this.Presentation.ReadOnly == MsoTriState.msoTrue;
            TraceLog.Debug(FrameworkLogCategory.Default, "Presentation is final: {0}", this.Presentation.Final);
            TraceLog.Debug(FrameworkLogCategory.Default, "Presentation is readonly: {0}", isReadonly);

            // The non-short-circuit "|" evaluates both sides. Either a final presentation or a
            // read-only one (msoTrue) causes an early return with nothing written.
            if ((this.Presentation.Final == true) | (isReadonly))
            {
                return;
            }
            XmlWriter writer = null;
            StringWriter sw = new StringWriter();
            string xmlV3Content = null;
            try
            {
                var settings = new XmlWriterSettings();
                // Leaving out the declaration means the text begins directly with the Application
                // element.
                settings.OmitXmlDeclaration = true;
                writer = XmlWriter.Create(sw, settings);
                writer.WriteStartElement("Application", "http://www.sap.com/cof/powerpoint/application");
                writer.WriteElementString("Version", this.CalculateDocumentVersion().ToString());
                writer.WriteElementString("Revision", "2.8.1800.0560");
                writer.WriteEndElement();
            }

            catch (Exception ex)
            {
                TraceLog.Error(FrameworkLogCategory.Default, ex);
            }
            finally
            {
                if (writer != null)
                {
                    // Closing flushes the writer into sw. It must happen before sw.ToString below,
                    // or the text could come out incomplete.
                    writer.Close();
                }
            }

            var persistence = new PptCustomXmlPersistence();
            persistence.Presentation = this;
            // This still runs after a failure above and passes on whatever text sw holds, possibly
            // an empty string.
            xmlV3Content = sw.ToString();

            try
            {
                persistence.Write(xmlV3Content);
            }
            catch(Exception ex)
            {
                TraceLog.Error(FrameworkLogCategory.Default, ex);
            }
        }

        public void Deserialize()
        {
        }
    }
}
