/*
 * Reads an encoded value array from a JSON object: the Encoding string selects a ResultEncoding
 * and Values holds the values. RunLengths is read only for the RunLength and DeltaRunLength
 * encodings; for any other encoding getRunLengths returns null. Nothing is decoded here, and
 * callers get the raw JSON arrays along with the encoding.
 */
namespace dramevel.ip.bi.bics.service.model.impl.response.encoding {
    using System;
    using System.Runtime.CompilerServices;
    using dramevel.ip.bi.bics.json.api;
    using IKVM.Attributes;
    using java;

    public class EncodedValuesArray : java.lang.Object {
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private ResultEncoding encoding;
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private IJsonArray values;
        private IJsonArray runLengths;

        [LineNumberTable(new byte[] {
            159, 157, 104, 118, 113, 127, 11, 145}), MethodImpl(MethodImplOptions.NoInlining)]
        public EncodedValuesArray(IJsonObject memberTypes)
            : base() {
            // valueOf needs the exact constant name, so an unrecognised Encoding string throws
            // before any array is read.
            this.encoding = ResultEncoding.valueOf(memberTypes.getString("Encoding"));
            this.values = memberTypes.getJSONArray("Values");
            if (this.encoding.Equals(ResultEncoding.RunLength) || this.encoding.Equals(ResultEncoding.DeltaRunLength)) {
                this.runLengths = memberTypes.getJSONArray("RunLengths");
            }
        }

        public virtual ResultEncoding getEncoding() {
            return this.encoding;
        }

        public virtual IJsonArray getValues() {
            return this.values;
        }

        public virtual IJsonArray getRunLengths() {
            return this.runLengths;
        }
    }

}
