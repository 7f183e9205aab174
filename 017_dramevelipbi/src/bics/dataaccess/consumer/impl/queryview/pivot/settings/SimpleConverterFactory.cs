/*
 * Turns a pivot table's virtual matrix into a grid matrix by building a converter, using one
 * settings object that is given at construction and kept for the factory's lifetime. Each call to
 * createConverterMatrix makes a new object factory and a new converter, sets the converter up with
 * the virtual matrix, the stored settings and that factory, and returns the converter itself as
 * the grid matrix.
 */
using System;
using System.Runtime.CompilerServices;
using java;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.matrix;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.manager;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.matrix;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.settings;
using dramevel.ip.bi.@base.application.display.matrix;
using dramevel.ip.bi.@base.service.session;
using IKVM.Attributes;


namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.settings {
    [Implements(new String[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.manager.IConverterMatrixFactory" })]
    public class SimpleConverterFactory : java.lang.Object, IConverterMatrixFactory {
        // Fixed at construction and passed to every converter this factory creates, so all
        // converters share the same settings instance.
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private IPivotTableSettings m_settings;


        [LineNumberTable(new byte[] {159, 162, 104, 103})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SimpleConverterFactory(IPivotTableSettings settings) {
            this.m_settings = settings;
        }

        [LineNumberTable(new byte[] {159, 168, 102, 102, 113})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual dramevel.ip.bi.@base.application.display.matrix.IMxGridMatrix createConverterMatrix(IVirtualMatrix virtualMatrix, String @namespace) {
            GenericPivotObjectFactory pivotObjectFactory = new GenericPivotObjectFactory();
            VirtualMatrixUiConverter virtualMatrixUiConverter = new VirtualMatrixUiConverter();
            // Setup runs before the converter is returned, so callers get a configured converter;
            // results from separate calls share only m_settings.
            virtualMatrixUiConverter.setup(virtualMatrix, null, null, m_settings, null, pivotObjectFactory);
            return virtualMatrixUiConverter;
        }
    }
}
