/*
 * Builds or rebinds a table-of-contents slide for a TOC model and writes it to XML. The first
 * constructor inserts a title-only slide with one hyperlinked text box per entry, stacked down the
 * slide; the second finds existing text boxes from "slideId_shapeName" keys. GetAsXml emits a Toc
 * element holding each box's link and text.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml;

using dramevel.ip.bi.pioneer.common;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.powerpoint.models;
using dramevel.ip.bi.pioneer.powerpoint.ppt;
using dramevel.ip.bi.pioneer.powerpoint.main;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.utils;



namespace dramevel.ip.bi.pioneer.powerpoint.items
{
	public class PaTocItem : PaDpItemBase
	{
		[NonSerialized()]
		private IPaPptSlide mSlide = null;
		
		[NonSerialized()]
		private List<IPaPptShape> mTextboxes = new List<IPaPptShape>();
		
		private List<string> mTextboxKeys = new List<string>();
		
        public PaTocItem(PaTocModel iTocModel, int iInsertIndex) : base (iTocModel, "EMPTY")
		{	
			// With no entries, no slide is inserted and KeyPpt is not set here.
			if (iTocModel.TocEntries.Count > 0 )
			{
				IPaPptSlide slide = PaSession.Instance.ActiveModelApplication.Presentation.Slides.AddTitleOnly(iInsertIndex);
				slide.Shapes.Title.Text = CoLanguageOptions.GetLocalizedText("tit.pptTOCHeading", "Table of Contents");
				
                // Boxes start at left 35 and top 120 and move down by 30 each, so the third entry
                // sits at top 180; the fixed sizes 300 and 30 are passed after the position.
                int lCurrMaxLeft = 35;
				int lCurrTop  = 120;
				int lTocHeight = 300;
				int lIncTop   = 30;
				
				foreach( PaTocModel.PaTocEntry lTocEntry in iTocModel.TocEntries )
				{
                    //replace text's control -characters with space in order to enable correct width calculation
                    var lText = lTocEntry.Text;
                    // Vertical tabs and line feeds become spaces so each entry stays on one line
                    // for the width calculation.
                    lText = lText.Replace("\v", " "); // replaces vertical tabulator
                    lText = lText.Replace("\n", " "); // replaces line feed
					IPaPptShape lTextbox = slide.Shapes.AddTextbox(lCurrMaxLeft, lCurrTop, lTocHeight, lIncTop);
                    lTextbox.Text = lText;
					// The link target is the entry's slide ID followed by two empty
					// comma-separated fields.
					lTextbox.Hyperlink = lTocEntry.SlideID + ",,";
					lCurrTop += lIncTop;
					mTextboxes.Add(lTextbox);
				}
				slide.Select();
				mSlide = slide;
				KeyPpt = slide.SlideID ;
			}
		}
		
		/// <summary>
		/// The base key is the first text box key, so at least one key is required. Each key is
		/// split on '_' into a slide ID and a shape name, and the shape is looked up on that slide.
		/// </summary>
		public PaTocItem(PaTocModel iTocModel, List<string> iTextboxKeys):base(iTocModel, iTextboxKeys[0])
		{
			foreach( string lKeyPpt in iTextboxKeys )
			{
				string lShapeSlideId = lKeyPpt.Split('_')[0];
				IPaPptSlide lSlide = PaSession.Instance.PptApplication.ActivePresentation.Slides.FindBySlideID(lShapeSlideId);
				string lShapeName = lKeyPpt.Split('_')[1];
				IPaPptShape lTextBox = lSlide.Shapes[lShapeName];
				mTextboxes.Add(lTextBox);
			}
		}

		public List<string> TextboxKeys
		{
			get {return mTextboxKeys;}
		}

		public override XmlNode GetAsXml(XmlDocument iDocument)
		{
			// The Id attribute carries Key, and each text box becomes a Textbox child with a Link
			// attribute and its text as CDATA.
			XmlElement xmlItem = iDocument.CreateElement("Toc");
			XmlAttribute xmlId = iDocument.CreateAttribute("Id");
            xmlId.Value = this.Key;
			xmlItem.Attributes.Append(xmlId);
			
			foreach( IPaPptShape lTextbox in mTextboxes)
			{
				XmlElement xmlTextbox = iDocument.CreateElement("Textbox");
				xmlId = iDocument.CreateAttribute("Link");
				xmlId.Value = lTextbox.Hyperlink;
				xmlTextbox.Attributes.Append(xmlId);
                XmlCDataSection cdata = iDocument.CreateCDataSection(lTextbox.Text);
                xmlTextbox.AppendChild(cdata);
				xmlItem.AppendChild(xmlTextbox);
			}
			return xmlItem;
		}

		protected override void DoRedisplay()
		{

		}
	}
}
