/*
 * Builds a table of contents from slide titles and adds it as a new item to the active model
 * application. ExecuteCommand picks the source slides from the command context: only the selected
 * slides when several views are selected, otherwise every slide from the selected slide (or the
 * slide of a selected shape) to the end of the presentation. GetTocEntryFromSlide turns each slide
 * into at most one entry, and UpdateVisibleState decides when the command may run.
 */
using System;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.powerpoint.contextEntries;
using dramevel.ip.bi.pioneer.powerpoint.contextExtries;
using dramevel.ip.bi.pioneer.powerpoint.items;
using dramevel.ip.bi.pioneer.powerpoint.main;
using dramevel.ip.bi.pioneer.powerpoint.models;
using dramevel.ip.bi.pioneer.powerpoint.ppt;
using dramevel.ip.bi.pioneer.powerpoint.utils;

namespace dramevel.ip.bi.pioneer.powerpoint.commands
{
    /// <summary>
    /// The command PaCommandCreateToc.
    /// </summary>
    [Serializable]
    public class PaCommandCreateToc : PaCommandBase
    {
        /// <summary>
        /// Initialization.
        /// </summary>
        protected override void Init()
        {
            string text = CoLanguageOptions.GetLocalizedText("cmd.PaCommandCreateToc", "Table of Contents");
            Init(PaConstants.COMMAND_CREATE_TOC, -1, text);
        }

        /// <summary>
        /// Initialization of the Attributes.
        /// </summary>
        /// <param name="iName">Identifier for the command.</param>
        /// <param name="iIconId">Icon.</param>
        /// <param name="iText">Text that should appear in the menu.</param>
        /// <exception cref="ArgumentNullException">Parameter iName or iText is null.</exception>
        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            Enabled = true;
            // Context dependent: the command reads the selected slides or shape from
            // CommandContext when it runs.
            IsContextDependent = true;
            // Not undoable, and the class has no Undo override, so nothing here reverses an
            // inserted contents item.
            IsUndoable = false;
            Visible = true;
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="PaCommandCreateToc"/> class.
        /// </summary>
        /// <param name="iCommandProcessor">The command processor.</param>
        public PaCommandCreateToc(CoCommandProcessor iCommandProcessor)
        : base(iCommandProcessor)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PaCommandCreateToc"/> class.
        /// </summary>
        /// <param name="iCommand">The command.</param>
        public PaCommandCreateToc(CoCommandBase iCommand)
        : base(iCommand)
        {
        }

        /// <summary>
        /// Execute the command.
        /// </summary>
        protected override bool ExecuteCommand()
        {
            PaTocModel myModel = new PaTocModel(PaSession.Instance.ActiveModelApplication);
            // i holds the SlideIndex of the first selected slide. It is both the loop start and
            // the position handed to PaTocItem, and it stays 0 when the context holds neither a
            // slide nor a shape.
            int i = 0;
            IPaPptPresentation presentation = null;
            if (CommandContext.FirstView is PaSlideContextEntry)
            {
                IPaPptSlide slide = (CommandContext.FirstView as PaSlideContextEntry).Slide;
                i = slide.SlideIndex;
                // With several views selected, only those slides are listed, in the order of
                // CommandContext.Views, and the presentation is taken from the first of them.
                if (CommandContext.Views.Count > 1)
                {
                    // use selection 
                    foreach (ICoSelectable entry in CommandContext.Views)
                    {
                        slide = (entry as PaSlideContextEntry).Slide;
                        PaTocModel.PaTocEntry? tocEntry = GetTocEntryFromSlide(slide);
                        if (tocEntry.HasValue)
                        {
                            myModel.TocEntries.Add(tocEntry.Value);
                        }
                        if (presentation == null)
                        {
                            presentation = slide.Presentation;
                        }
                    }
                }
                else // start at first selected slide and add all slides to the presentation end
                {
                    presentation = slide.Presentation;
                    // go to end of presentation
                    for (int j = i; j < presentation.Slides.Count; j++)
                    {
                        slide = presentation.Slides[j];
                        PaTocModel.PaTocEntry? tocEntry = GetTocEntryFromSlide(slide);
                        if (tocEntry.HasValue)
                        {
                            myModel.TocEntries.Add(tocEntry.Value);
                        }
                    }
                }
                
            }
            else if (CommandContext.FirstView is PaShapeContextEntry)
            {
                // A selected shape works like a single selected slide: its own slide is the start
                // point.
                IPaPptSlide slide = (CommandContext.FirstView as PaShapeContextEntry).Shape.Slide;
                i = slide.SlideIndex;
                presentation = slide.Presentation;
                // go to end of presentation
                for (int j = i; j < presentation.Slides.Count; j++)
                {
                    slide = presentation.Slides[j];
                    PaTocModel.PaTocEntry? tocEntry = GetTocEntryFromSlide(slide);
                    if (tocEntry.HasValue)
                    {
                        myModel.TocEntries.Add(tocEntry.Value);
                    }
                }
            }

            // Nothing is added when no slide gave an entry, for example when all remaining slides
            // are hidden or untitled, yet the command still reports success.
            if (myModel.TocEntries.Count > 0)
            {
                PaTocItem newCsItem = new PaTocItem(myModel, i);
                PaSession.Instance.ActiveModelApplication.ItemManager.AddItem(newCsItem);
            }
            return true;
        }
        private PaTocModel.PaTocEntry? GetTocEntryFromSlide(IPaPptSlide iSlide)
        {
            // Hidden slides, and slides whose title is missing or empty, give no entry.
            if (!iSlide.Hidden)
            {
                if (iSlide.Shapes.HasTitle && iSlide.Shapes.Title.Text.Length > 0)
                {
                    // PageNo is SlideIndex + 1, so a slide with SlideIndex 3 is listed as page 4.
                    // Convert.ToInt32 parses the string SlideID and throws FormatException if it
                    // is not numeric.
                    return new PaTocModel.PaTocEntry { SlideID = Convert.ToInt32(iSlide.SlideID), Text = iSlide.Shapes.Title.Text, PageNo = iSlide.SlideIndex + 1 };
                }
             }
            return null;
        }
        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            // Despite the names, these flags are true when the command should be enabled and shown
            // in the context menu.
            bool isInVisible = false;
            bool isInVisibleInContextMenu = false;
            // The command is enabled only when there is a first view that carries a model object
            // and is not an empty context entry. A null context disables it.
            if (iCommandContext != null && iCommandContext.FirstView != null && iCommandContext.FirstView.ModelObject != null &&
                !(iCommandContext.FirstView is PaEmptyContextEntry))
                {
                    isInVisible = true;
                    isInVisibleInContextMenu = true;
                }
            Enabled = isInVisible;
            VisibleInContextMenu = isInVisibleInContextMenu;

        }
    }
}
