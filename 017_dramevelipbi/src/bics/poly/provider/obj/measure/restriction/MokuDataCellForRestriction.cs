/*
 * Wraps a restriction so that it can serve as a query-view data cell that accepts data entry. The
 * restriction becomes the cell's measure, so the base class gets value type, decimal places and
 * query view through it. The aggregation mode is fixed at UNKNOWN, and the data-entry status is
 * taken from the restriction's query view each time it is asked for. Scaling and the currency unit
 * stay with the base class.
 */
using System;
using IKVM.Attributes;

namespace dramevel{
        namespace ip
        {
            namespace bi
            {
                namespace bics
                {
                    namespace poly
                    {
                        namespace provider
                        {
                            namespace obj
                            {
                                namespace measure
                                {
                                    namespace restriction
                                    {
                                        using dramevel.ip.bi.bics.dataaccess.@base.constants;
                                        using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional;
                                        using dramevel.ip.bi.bics.poly.provider.obj.measure.qvDataCell;
                                        using MokuDataCell = dramevel.ip.bi.bics.poly.provider.obj.measure.qvDataCell.AbstractMokuDataCell;

                                        /// <summary>
                                        /// Implementation for IProviderQvDataCell cells, wrapping the relating MokuRestriction objects
                                        /// </summary>
                                        [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvDataCellEntryEnabled" })]
                                        public partial class MokuDataCellForRestriction : MokuDataCell, IProviderQvDataCellEntryEnabled
                                        {
                                            // Set once, in the constructor. The inherited methods
                                            // reach it only through getMeasure.
                                            [Modifiers(Modifiers.Private | Modifiers.Final)]
                                            private MokuRestriction restriction;

                                            // The restriction is both the measure of this cell and
                                            // the source of its data-entry status.
                                            [LineNumberTable(new byte[] { 159, 154, 104, 103 })]
                                            public MokuDataCellForRestriction(MokuRestriction restriction)
                                            {
                                                // The base constructor, which creates the currency
                                                // unit with this cell, runs before this assignment.
                                                // Until this line has run, getMeasure returns null.
                                                this.restriction = restriction;
                                            }
                                            // Returns the wrapped restriction as the measure, so
                                            // value type, scaling and query view all come from it.
                                            public override IMokuMeasure getMeasure()
                                            {
                                                // There is no null check here. A null restriction
                                                // given to the constructor leads to failures only
                                                // later, when getQueryView, getBaseValueType or
                                                // getDefaultDecimalPlaces call a member on the
                                                // result.
                                                return restriction;
                                            }
                                            /// <inheritdoc>
                                            [LineNumberTable(24)]
                                            public override DataCell.AggregationMode getAggregationMode()
                                            {
                                                // Restricted measures report no specific aggregation
                                                // mode.
                                                return DataCell.AggregationMode.UNKNOWN;
                                            }

                                            // Data entry follows the whole query view the
                                            // restriction belongs to. There is no per-cell
                                            // setting.
                                            [LineNumberTable(29)]
                                            public virtual System.Boolean isDataEntryEnabled()
                                            {
                                                // The value is not cached, so a change to the query
                                                // view's data-entry setting shows on the next call.
                                                // The call reaches the same query view as the
                                                // inherited getQueryView, because the restriction is
                                                // the measure.
                                                return restriction.getQueryView().isDataEntryEnabled();
                                            }

                                        }

                                    }

                                }

                            }

                        }

                    }

                }

            }

        }

    }


