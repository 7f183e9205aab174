/*
 * Base class for data cells: subclasses supply only the measure and the aggregation mode, and
 * every other answer is derived from the measure, its query view, or a MokuCurrencyUnit made for
 * this cell in the constructor. The unit's default scaling factor is split in two: a positive
 * factor is reported through getDefaultScalingFactor, and a negative factor is applied to values
 * through adjustForNegativeScaling. Decimal places come from the unit unless the measure is of
 * LONG type. Selections, key figures and currency or unit awareness are fixed to unsupported, with
 * null or false answers, and an invalid formula measure yields no base value type.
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
                                    namespace qvDataCell
                                    {

                                        using dramevel.ip.bi.bics.dataaccess.provider.metadata;
                                        using dramevel.ip.bi.bics.dataaccess.provider.queryview;
                                        using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula;
                                        using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
                                        using dramevel.ip.bi.bics.poly.api.types;
                                        using dramevel.ip.bi.bics.poly.provider.obj.measure.formula;
                                        using dramevel.ip.bi.bics.poly.provider.qv;
                                        using dramevel.ip.bi.bics.poly.provider.type;
                                        using Object = java.lang.Object;


                                        /// <summary>
                                        /// Superclass for BICS2 data cells, implementing all POLY view specific data cell functions
                                        /// </summary>
                                        [Implements(new string[] { "dramevel.ip.bi.bics.poly.provider.obj.measure.qvDataCell.IMokuDataCell" })]
                                        public abstract class AbstractMokuDataCell : Object, IMokuDataCell
                                        {

                                            /// <summary>
                                            /// Supported unit
                                            /// </summary>
                                            private MokuCurrencyUnit unit;

                                            /// <summary>
                                            /// Returns the associated measure.
                                            /// </summary>
                                            /// <returns> measure </returns>
                                            public abstract IMokuMeasure getMeasure();

                                            /// <summary>
                                            /// Returns the aggregation mode, see DataCell.AggregationMode
                                            /// </summary>
                                            /// <returns> aggregation mode </returns>
                                            [HideFromReflection]
                                            public abstract dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode getAggregationMode();

                                            /// <summary>
                                            /// Returns the associated scaling factor
                                            /// </summary>
                                            /// <returns> associated scaling factor </returns>
                                            [LineNumberTable(90)]
                                            private System.Int32 getPolyScalingFactor()
                                            {
                                                // The unit is created in the constructor, so after
                                                // construction this always has a unit to read the
                                                // scaling factor from.
                                                return unit.getUnit().getDefaultScalingFactor();
                                            }

                                            /// <summary>
                                            /// Returns the POLY QueryView this measure belongs to.
                                            /// </summary>
                                            /// <returns> Poly Query View </returns>
                                            [LineNumberTable(22)]
                                            protected internal virtual IMokuQueryView getQueryView()
                                            {
                                                // The query view is reached through the measure, so
                                                // a subclass must return a measure before this and
                                                // useDefaultDecimalPlaces can be used.
                                                return getMeasure().getQueryView();
                                            }

                                            /// <inheritdoc>
                                            [LineNumberTable(30)]
                                            public virtual IMokuMeasure getStructureMember(IProviderQvStructure structure)
                                            {
                                                // The structure argument is ignored; every structure
                                                // resolves to this cell's own measure.
                                                return getMeasure();
                                            }

                                            /// <inheritdoc>
                                            [LineNumberTable(new byte[] { 159, 159, 104, 108 })]
                                            public AbstractMokuDataCell()
                                            {
                                                // The unit receives this while subclass constructors
                                                // have not yet run, so subclass fields are still at
                                                // their default values at that moment.
                                                this.unit = new MokuCurrencyUnit(this);
                                            }

                                            // Returns null for a formula measure that is not
                                            // valid; for any other measure, the measure's
                                            // PolyValueType is mapped through MokuValueType to the
                                            // base application's ValueType.
                                            [LineNumberTable(new byte[] { 159, 177, 127, 6, 130 })]
                                            public virtual dramevel.ip.bi.@base.application.@base.ValueType getBaseValueType()
                                            {
                                                // A measure that is an IMokuFormula must also be an
                                                // IProviderQvFormula, or this cast throws before
                                                // validity can be checked.
                                                if (getMeasure() is IMokuFormula && !((IProviderQvFormula)(IMokuFormula)getMeasure()).isValid())
                                                {
                                                    return null;
                                                }
                                                else
                                                {
                                                    return MokuValueType.of(getMeasure().getPolyValueType()).getBicsValueType();
                                                }
                                            }

                                            /// <inheritdoc>
                                            public virtual System.Boolean supportsBaseValueType()
                                            {
                                                // Reports support even though getBaseValueType can
                                                // still return null for an invalid formula measure.
                                                return true;
                                            }

                                            // <inheritdoc>
                                            public virtual System.Boolean supportsBaseValueCurrencyUnitAwareness()
                                            {
                                                // Currency and unit awareness are all fixed off,
                                                // which matches the unit being used here only for
                                                // scaling and decimal places.
                                                return false;
                                            }

                                            // <inheritdoc>
                                            public virtual System.Boolean isBaseValueCurrencyAware()
                                            {
                                                return false;
                                            }

                                            // <inheritdoc>
                                            public virtual System.Boolean isBaseValueUnitAware()
                                            {
                                                return false;
                                            }

                                            // <inheritdoc>
                                            public virtual System.Boolean hasSelection()
                                            {
                                                // Data cells of this kind carry no selection, so
                                                // getSelection returns null to match.
                                                return false;
                                            }

                                            // <inheritdoc>
                                            public virtual dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelection getSelection()
                                            {
                                                return null;
                                            }

                                            /// <inheritdoc>
                                            public virtual System.Boolean hasKeyfigure()
                                            {
                                                // No key figure is attached; getKeyfigure returns
                                                // null to match.
                                                return false;
                                            }

                                            /// <inheritdoc>
                                            public virtual IProviderMetaObject getKeyfigure()
                                            {
                                                return null;
                                            }

                                            /// <inheritdoc>
                                            [LineNumberTable(new byte[] { 33, 117, 130 })]
                                            public virtual System.Int32 getDefaultDecimalPlaces()
                                            {
                                                // LONG measures always report zero decimal places,
                                                // whatever the unit's default.
                                                if (getMeasure().getPolyValueType().Equals(PolyValueType.LONG))
                                                {
                                                    return 0;
                                                }
                                                // For every other value type, the unit's default
                                                // decimal places are used.
                                                return unit.getUnit().getDefaultDecimalPlaces();
                                            }

                                            /// <inheritdoc>
                                            [LineNumberTable(new byte[] { 45, 108, 159, 15 })]
                                            public virtual java.lang.Number adjustForNegativeScaling(java.lang.Number dataCellValue)
                                            {
                                                // Only a negative factor changes the value. With
                                                // factor -3, a value of 2.5 becomes 2.5 × 10^3 =
                                                // 2500.0, returned as a Double. With factor 0 or
                                                // more, the same Number object comes back unchanged.
                                                if (getPolyScalingFactor() < 0)
                                                {
                                                    return java.lang.Double.valueOf(dataCellValue.doubleValue() * java.lang.Math.pow(10.0, getPolyScalingFactor() * -1.0));
                                                }
                                                else
                                                {
                                                    return dataCellValue;
                                                }
                                            }

                                            /// <inheritdoc>
                                            [LineNumberTable(103)]
                                            public virtual System.Int32 getDefaultScalingFactor()
                                            {
                                                // Clamps the factor at zero: 3 gives 3, while 0 and
                                                // -3 both give 0, because negative factors are
                                                // folded into the values by
                                                // adjustForNegativeScaling.
                                                return getPolyScalingFactor() > 0 ? getPolyScalingFactor() : 0;
                                            }

                                            /// <inheritdoc>
                                            public virtual MokuCurrencyUnit getCurrencyUnit()
                                            {
                                                // The same unit instance, created in the
                                                // constructor, is returned for the life of the cell.
                                                return unit;
                                            }

                                            // <inheritdoc>
                                            [LineNumberTable(113)]
                                            public virtual System.Boolean useDefaultDecimalPlaces()
                                            {
                                                // Whether default decimal places are used depends on
                                                // the query view's static capabilities, not on the
                                                // cell.
                                                return getQueryView().getStaticCapabilities().supportsDefaultDecimalPlaces();
                                            }

                                            // Satisfies the interface method that returns
                                            // IProviderQvStructureMember by forwarding to the
                                            // public method, so calls through the interface reach
                                            // the virtual method and any override of it.
                                            [HideFromJava]
                                            dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvStructureMember IProviderQvDataCell.getStructureMember(IProviderQvStructure structure)
                                            {
                                                return getStructureMember(structure);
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


