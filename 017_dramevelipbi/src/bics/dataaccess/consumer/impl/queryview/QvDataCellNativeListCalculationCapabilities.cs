/*
 * Answers list-calculation capability questions for query view data cells by asking a
 * provider-side support object. Each boolean check passes one fixed constant from
 * ProviderQvDataCellListCalculationCapabilities to the provider's supports method and returns its
 * answer. The three list getters hand back the provider's own operator and direction lists. The
 * only state is the provider reference set in the constructor, so every answer reflects what the
 * provider reports at the moment of the call.
 */
using System;
using System.Runtime.CompilerServices;

using java;
using java.lang;
using java.util;

using IKVM.Attributes;

using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview {

    [Modifiers(Modifiers.Super)]
    internal sealed class QvDataCellNativeListCalculationCapabilities : java.lang.Object
    {

        /// <summary>
        /// Assigned only in the constructor and read by every query, so all answers come from this
        /// one provider.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private IProviderQvDataCellListCalculationSupport providerListCalculationSupport;

        [LineNumberTable(new byte[]
        {
            159, 157, 104, 103
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal QvDataCellNativeListCalculationCapabilities(IProviderQvDataCellListCalculationSupport providerListCalculationSupport)
        {
            // Nothing is checked here; a null provider goes unnoticed until the first capability
            // query, which then throws a NullReferenceException.
            this.providerListCalculationSupport = providerListCalculationSupport;
        }

        [LineNumberTable((ushort)20)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool isDetailCalculationSupported()
        {
            // If the provider's supports returns true for DETAIL_CALCULATION, this returns true;
            // nothing is cached, so a provider that changes its answer is seen immediately.
            return this.providerListCalculationSupport.supports(ProviderQvDataCellListCalculationCapabilities.DETAIL_CALCULATION);
        }

        [LineNumberTable((ushort)24)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool isDetailCalculationDirectionSupported()
        {
            // Direction support is queried separately from detail calculation support, so a true
            // result from one implies nothing about the other.
            return this.providerListCalculationSupport.supports(ProviderQvDataCellListCalculationCapabilities.DETAIL_CALCULATION_DIRECTION);
        }

        [LineNumberTable((ushort)28)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool isResultCalculationSupported()
        {
            return this.providerListCalculationSupport.supports(ProviderQvDataCellListCalculationCapabilities.RESULT_CALCULATION);
        }

        [LineNumberTable((ushort)32)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool isApplyDetailCalculationToResultsSupported()
        {
            // This asks whether detail calculations may also be applied to result cells, which is
            // a separate capability from RESULT_CALCULATION.
            return this.providerListCalculationSupport.supports(ProviderQvDataCellListCalculationCapabilities.APPLY_DETAIL_CALCULATION_TO_RESULTS);
        }

        [LineNumberTable((ushort)36)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool isCumulationSupported()
        {
            return this.providerListCalculationSupport.supports(ProviderQvDataCellListCalculationCapabilities.CUMULATION);
        }

        [LineNumberTable((ushort)40)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool isResultCalculationBasedOnCalculatedValuesSupported()
        {
            return this.providerListCalculationSupport.supports(ProviderQvDataCellListCalculationCapabilities.RESULT_CALCULATION_BASED_ON_CALCULATED_VALUES);
        }

        [LineNumberTable((ushort)44)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/DataCell$DetailCalculation;>;")]
        internal List getSupportedDetailCalculationOperators()
        {
            // Returns whatever list the provider gives; this method makes no copy and does not
            // filter by isDetailCalculationSupported.
            return this.providerListCalculationSupport.getSupportedDetailCalculationOperators();
        }

        [LineNumberTable((ushort)48)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/DataCell$ResultCalculation;>;")]
        internal List getSupportedResultCalculationOperators()
        {
            // Like the detail operators, this passes the provider's list through unchanged,
            // independent of isResultCalculationSupported.
            return this.providerListCalculationSupport.getSupportedResultCalculationOperators();
        }

        [LineNumberTable((ushort)52)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/DataCell$CalculationDirection;>;")]
        internal List getSupportedDetailCalculationDirections()
        {
            return this.providerListCalculationSupport.getSupportedDetailCalculationDirections();
        }

        /// <summary>
        /// Exposes the wrapped provider for callers that need more than the capability checks
        /// offered here.
        /// </summary>
        internal IProviderQvDataCellListCalculationSupport getProviderListCalculationSupport()
        {
            return this.providerListCalculationSupport;
        }
    }
}
