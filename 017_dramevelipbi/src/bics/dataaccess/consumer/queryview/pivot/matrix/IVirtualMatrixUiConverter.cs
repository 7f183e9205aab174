/*
 * Declares a converter that turns a virtual matrix into grid UI parts. It extends IMxGridMatrix
 * and returns layout contents, text controls, an event receiver id and a drag-drop definition.
 * setup passes in the matrix, an id, a string, the pivot table settings, a line selection state
 * and a pivot object factory. setCallback attaches a converter callback. FACTORY is the custom
 * object factory identified by BICS and PIVOT_TABLE_UICONVERTER.
 */
using System.Runtime.CompilerServices;
using dramevel.ip.bi.@base.application.display.attributes;
using dramevel.ip.bi.@base.application.display.control;
using dramevel.ip.bi.@base.application.display.dragdrop;
using dramevel.ip.bi.@base.application.display.element;
using dramevel.ip.bi.@base.application.display.layout;
using dramevel.ip.bi.@base.application.display.matrix;
using dramevel.ip.bi.@base.application.display.text;
using dramevel.ip.bi.@base.service.objectfactory;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.settings;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.matrix
{
    public interface IVirtualMatrixUiConverter : IMxGridMatrix
    {
        /// <summary>
        /// The Signature attribute keeps the Java generic type argument of the factory. The two
        /// strings passed to create identify the factory.
        /// </summary>
        [Signature("Lcom/sap/ip/bi/base/service/objectfactory/CustomObjectFactory<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/pivot/matrix/IVirtualMatrixUiConverter;>;")]
        public static readonly CustomObjectFactory FACTORY = dramevel.ip.bi.@base.service.objectfactory.CustomObjectFactory.create("BICS", "PIVOT_TABLE_UICONVERTER");

        IPivotObjectFactory getConverterFactory();

        /// <summary>
        /// Each new member here hides a member of the same name inherited through IMxGridMatrix.
        /// </summary>
        new ILayoutInnerContent fetchInnerContent(IDisplayElement ide, bool b, GenericAlignment ga);

        new ILayoutInnerContent[] fetchLayoutArray();

        new ITextCtrl fetchText(int i1, int i2);

        new IUniqueId getEventReceiverId();

        new IDragDropDef getRecycleDragDropDef();

        void setCallback(IVirtualMatrixConverterCallback ivmcc);

        void setup(IVirtualMatrix ivm, IUniqueId iui, string s, IPivotTableSettings ipts, IVirtualLineSelectionState ivlss, IPivotObjectFactory ipof);

        [HideFromJava]
        sealed class __Fields
        {
            static __Fields()
            {
                // Reading the interface field runs its static initializer first, so both fields
                // share one factory.
                FACTORY = IVirtualMatrixUiConverter.FACTORY;
            }

            private __Fields()
            {
            }

            public static readonly CustomObjectFactory FACTORY;
        }
    }
}
