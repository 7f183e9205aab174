/*
 * Holds a source string together with an alternative source and an alternative text. All three are
 * fixed at construction and returned unchanged by the getters. The static create factory only
 * calls the constructor and hands the object back typed as IMime.
 */
using System;

using java;

using dramevel.ip.bi.@base.application.display.mime;

namespace dramevel.ip.bi.@base.application.display.mime.impl {

    public class Mime : global::java.lang.Object, IMime {

        private readonly string m_src;

        private readonly string m_alternativeSrc;

        private readonly string m_alternativeText;

        /// <summary>
        /// Returns the interface type, so callers that go through the factory see only the IMime
        /// getters.
        /// </summary>
        public static dramevel.ip.bi.@base.application.display.mime.IMime create(string src, string alternativeSrc, string alternativeText) {
            return new global::dramevel.ip.bi.@base.application.display.mime.impl.Mime(src, alternativeSrc, alternativeText);
        }

        public Mime(string src, string alternativeSrc, string alternativeText) {
            m_src = src;
            m_alternativeSrc = alternativeSrc;
            m_alternativeText = alternativeText;
        }

        public virtual string getSrc() {
            return m_src;
        }

        public virtual string getAlternativeText() {
            return m_alternativeText;
        }

        public virtual string getAlternativeSrc() {
            return m_alternativeSrc;
        }
    }
}
