/*
 * Adapts an INA characteristic-member variable to the provider info-object member interface. The
 * name, alternative name, text and info object all come from the wrapped variable, and the member
 * type is fixed as a variable member. Every typed value getter (int, long, double, date, time span
 * and boolean) throws UnsupportedOperationException, so a caller that reads typed values gets an
 * exception for this member. The class holds no state besides the variable it wraps.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.@base;
using java;
using java.lang;
using java.util;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.variables {
    [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember" })]
    public class INAVariableMember : java.lang.Object, IProviderInfoObjectMember {
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private INACharacteristicMemberVariable variable;
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            159, 167, 104, 103
        })]
        public INAVariableMember(INACharacteristicMemberVariable variable) {
            this.variable = variable;
        }

        // Returns the variable's technical name. ToString instead prints variable.getName(), so
        // the two texts can differ.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(31)]
        public virtual string getName() {
            return variable.getTechnicalName();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(36)]
        public virtual bool hasAlternativeName() {
            return variable.hasAlternativeName();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(41)]
        public virtual string getAlternativeName() {
            return variable.getAlternativeName();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(46)]
        public virtual string getText() {
            return variable.getText();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(51)]
        public virtual MemberType getType() {
            // Returns the same constant whatever variable is wrapped.
            return MemberType.VARIABLE_MEMBER;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(56)]
        public virtual int getInt() {
            // Each typed accessor fails the same way, and this includes getBoolean at the end of
            // the class.
            throw Throwable.__unmap(new UnsupportedOperationException());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(61)]
        public virtual long getLong() {
            throw Throwable.__unmap(new UnsupportedOperationException());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(66)]
        public virtual double getDouble() {
            throw Throwable.__unmap(new UnsupportedOperationException());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(71)]
        public virtual Date getDate() {
            throw Throwable.__unmap(new UnsupportedOperationException());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(76)]
        public virtual long getTimeSpan() {
            throw Throwable.__unmap(new UnsupportedOperationException());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(81)]
        public virtual IProviderInfoObject getInfoObject() {
            // The info object is the characteristic reported by the wrapped variable.
            return variable.getCharacteristic();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(86)]
        [NameSig("toString", "()Ljava.lang.String;")]
        public override string ToString() {
            // For example, text "Year" and name "V1" give "Variable Member: Year [V1]".
            return new StringBuilder("Variable Member: ").append(variable.getText()).append(" [").append(variable.getName()).append("]").ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(91)]
        public virtual bool getBoolean() {
            throw Throwable.__unmap(new UnsupportedOperationException());
        }
    }
}
