/*
 * Supplies the display objects that pivot settings build on. The text, image, layout, grid-cell
 * and drag-drop create methods each return a fresh concrete instance on every call. UI ids,
 * command actions and the document-list dialog action come back as null. The matrix client is
 * fixed to HTML, and the two MIME helpers hand their argument back unchanged. No state is kept
 * between calls, so the methods can be called in any order, and since all are virtual a subclass
 * can replace any of them.
 */
using System;
using System.Runtime.CompilerServices;
using java;
using java.lang;
using dramevel.ip.bi.@base.application.display.matrix;
using dramevel.ip.bi.@base.application.display.matrix.impl;
using dramevel.ip.bi.bics.dataaccess.consumer.km;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.settings;
using dramevel.ip.bi.@base.command;
using dramevel.ip.bi.@base.application.display.attributes;
using dramevel.ip.bi.@base.application.display.dragdrop;
using dramevel.ip.bi.@base.application.display.dragdrop.impl;
using dramevel.ip.bi.@base.application.display.image;
using dramevel.ip.bi.@base.application.display.image.impl;
using dramevel.ip.bi.@base.application.display.layout;
using dramevel.ip.bi.@base.application.display.layout.impl;
using dramevel.ip.bi.@base.application.display.text;
using dramevel.ip.bi.@base.application.display.text.impl;
using dramevel.ip.bi.@base.parameter;
using IKVM.Attributes;
using ikvm.@internal;
using String = System.String;


namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.settings
{
    [Implements(new String[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.settings.IPivotObjectFactory" })]
    public class GenericPivotObjectFactory : java.lang.Object, IPivotObjectFactory
    {
        [LineNumberTable(new byte[] { 159, 171, 102 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GenericPivotObjectFactory()
        {
        }

        public virtual String createUiId()
        {
            // Returns null, so a caller that needs an id must cope with having none or use a
            // subclass that overrides this.
            return null;
        }

        [LineNumberTable(44)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual GenericClientType getMatrixClient()
        {
            // Every matrix set up through this factory targets the HTML client type.
            return GenericClientType.HTML;
        }

        [LineNumberTable(49)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual ITextCtrl createTextControl()
        {
            // A new control is made on each call, so each caller owns its own instance and nothing
            // is shared.
            return new TextCtrl();
        }

        [LineNumberTable(54)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IImageCtrl createImageControl()
        {
            return new ImageCtrl();
        }

        [LineNumberTable(59)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual ILayoutCtrl createLayoutControl()
        {
            return new LayoutCtrl();
        }

        [LineNumberTable(64)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IMxGridCell createCell()
        {
            return new MxGridCell();
        }

        public virtual ICommandAction createCommandAction(ICommand cmd)
        {
            // Both overloads return null whatever command or sequence is passed, so by default no
            // action is wired to a command.
            return null;
        }

        public virtual ICommandAction createCommandAction(ICommandSequence cmdSeq)
        {
            return null;
        }

        [LineNumberTable(79)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IDragDropDef createDragDropDef()
        {
            return new DragDropDef();
        }

        public virtual IAction createOpenDocumentListDialogAction(IDocumentsEnabled documents)
        {
            // Returns null for any documents argument, so by default no dialog action is offered.
            return null;
        }

        public virtual string createURMimePath(String mime)
        {
            // The MIME string passed in, null included, is returned as the path.
            return mime;
        }

        public virtual String createMimeUrlFromUri(String uri)
        {
            // Returns the URI as given, so a null URI yields a null URL.
            return uri;
        }
    }

 

}
