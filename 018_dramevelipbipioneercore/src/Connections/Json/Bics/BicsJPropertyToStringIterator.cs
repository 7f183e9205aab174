/*
 * Adapts an enumerator of JSON properties to the java.util Iterator contract and yields each
 * property's name. hasNext and next share two flags, so any mix of the two calls moves the
 * enumerator once per element.
 */
using System.Collections.Generic;
using java.util;
using Newtonsoft.Json.Linq;

namespace dramevel.ip.bi.pioneer.core.Connections.Json.Bics
{
    /// <summary>
    /// Bics Iterator on <see cref="System.Collections.Generic.IEnumerator{JProperty}"/>.
    /// The iterator next returns <see cref="string"/> but not <see cref="JProperty"/>.
    /// </summary>
    public class BicsJPropertyToStringIterator : Iterator
    {
        private readonly IEnumerator<JProperty> _enumerator;
        private bool _hasNext;
        /// <summary>
        /// True at the start and after each next, so the next call of either method must advance
        /// first. hasNext clears it so that the following next does not skip an element.
        /// </summary>
        private bool _moveNeeded = true;

        public BicsJPropertyToStringIterator(IEnumerator<JProperty> iEnum)
        {
            _enumerator = iEnum;
        }

        public bool hasNext()
        {
            if (_moveNeeded)
            {
                _hasNext = _enumerator.MoveNext();
                _moveNeeded = false;
            }
            return _hasNext;
        }

        public object next()
        {
            if (_moveNeeded)
            {
                _enumerator.MoveNext();
            }

            JProperty jProperty = _enumerator.Current;
            _moveNeeded = true;
            // Only the name goes out; the property's value is dropped.
            return jProperty.Name;
        }

        public void remove()
        {
            throw new dramevel.ip.bi.@base.exception.BIBaseRuntimeException("not supported");
        }
    }
}
