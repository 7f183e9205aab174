using dramevel.ip.bi.@base.application.@base.impl;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional;

using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.currency
{
    #if !JAVA_AJ
    [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsCurrencyUnit", "dramevel.ip.bi.base.application.base.impl.IDestructible" })]
    #endif
    public class RsCurrencyUnit : RsCurrencyUnitBase, IRsCurrencyUnit, IDestructible
    {

        private IProviderRsCurrencyUnit providerCurrencyUnit;
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private IQueryViewInternal queryView;
        private RsUnitElement[] unitElements;
        private RsCurrencyElement[] currencyElements;


        [LineNumberTable(new byte[] { (byte)159, (byte)174, (byte)104, (byte)103, (byte)103 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RsCurrencyUnit(IQueryViewInternal queryView, IProviderRsCurrencyUnit providerCurrencyUnit)
        {
            this.providerCurrencyUnit = providerCurrencyUnit;
            this.queryView = queryView;
        }

        [LineNumberTable((ushort)50)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool isEmpty()
        {
            if (this.providerCurrencyUnit != null && !this.providerCurrencyUnit.isEmpty())
            {
                return false;
            }
            return true;
        }

        public override void destroy()
        {
            this.providerCurrencyUnit = null;
        }

        [LineNumberTable(new byte[] { (byte)8, (byte)107, (byte)162 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool hasCurrency()
        {
            if (isEmpty())
            {
                return false;
            }
            return this.providerCurrencyUnit.hasCurrency();
        }

        [LineNumberTable(new byte[] { (byte)20, (byte)107, (byte)162 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool hasUnit()
        {
            if (isEmpty())
            {
                return false;
            }
            return this.providerCurrencyUnit.hasUnit();
        }

        [LineNumberTable(new byte[] { (byte)32, (byte)107, (byte)162 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool isMixedCurrency()
        {
            if (isEmpty())
            {
                return false;
            }
            return this.providerCurrencyUnit.isMixedCurrency();
        }

        [LineNumberTable(new byte[] { (byte)44, (byte)107, (byte)162 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool isMixedUnit()
        {
            if (isEmpty())
            {
                return false;
            }
            return this.providerCurrencyUnit.isMixedUnit();
        }

        [LineNumberTable(new byte[] { (byte)56, (byte)107, (byte)112, (byte)108, (byte)101, (byte)108, (byte)99, (byte)140, (byte)103, (byte)48, (byte)232, (byte)70 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IRsUnitElement[] getUnits()
        {
            if (this.unitElements == null)
            {
                if (!this.providerCurrencyUnit.hasUnit())
                {
                    this.unitElements = new RsUnitElement[0];
                }
                else
                {
                    IProviderRsUnitElement[] providerUnitElements = this.providerCurrencyUnit.getUnits();
                    int length = providerUnitElements.Length;
                    this.unitElements = new RsUnitElement[length];
                    for (int i = 0; i < length; i++)
                    {
                        this.unitElements[i] = new RsUnitElement(providerUnitElements[i]);
                    }
                }
            }
            return (IRsUnitElement[])java.lang.Object.instancehelper_clone(this.unitElements);
        }

        [LineNumberTable(new byte[] { (byte)78, (byte)107, (byte)112, (byte)108, (byte)101, (byte)108, (byte)99, (byte)140, (byte)103, (byte)48, (byte)232, (byte)70 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IRsCurrencyElement[] getCurrencies()
        {
            if (this.currencyElements == null)
            {
                if (!this.providerCurrencyUnit.hasCurrency())
                {
                    this.currencyElements = new RsCurrencyElement[0];
                }
                else
                {
                    IProviderRsCurrencyElement[] providerCurrencyElements = this.providerCurrencyUnit.getCurrencies();
                    int length = providerCurrencyElements.Length;
                    this.currencyElements = new RsCurrencyElement[length];
                    for (int i = 0; i < length; i++)
                    {
                        this.currencyElements[i] = new RsCurrencyElement(providerCurrencyElements[i]);
                    }
                }
            }
            return (IRsCurrencyElement[])java.lang.Object.instancehelper_clone(this.currencyElements);
        }

        [LineNumberTable((ushort)150)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string getMixedSymbol()
        {
            return this.queryView.getMixedSymbol();
        }
    }
}
