/*
 * Holds a measure, an exception aggregation type and a list of context dimensions, and defines
 * equality and hashing over all three so instances can serve as values. The list is stored as
 * given, so changing it afterward changes both equality and hash.
 */
using java.lang;
using java.util;
using dramevel.ip.bi.bics.poly.api.query.member.measure;
using dramevel.ip.bi.bics.poly.api.request.resultSet;
using dramevel.ip.bi.bics.poly.api.types;

namespace dramevel.ip.bi.bics.poly.provider.obj.measure.qvDataCell
{
    public class MokuExceptionAggregation : Object, IPolyExceptionAggregation
    {
        private IPolyMeasure measure;
        private PolyExceptionAggregationType exceptionAggregation;
        private List contextDimensions;

        public MokuExceptionAggregation(IPolyMeasure measure, PolyExceptionAggregationType exceptionAggregation, List contextDimensions)
        {
            this.measure = measure;
            this.exceptionAggregation = exceptionAggregation;
            this.contextDimensions = contextDimensions;
        }

        public virtual IPolyMeasure getMeasure()
        {
            return measure;
        }

        public virtual PolyExceptionAggregationType getAggregationType()
        {
            return exceptionAggregation;
        }

        public virtual List getContextDimensions()
        {
            return contextDimensions;
        }

        public override int hashCode()
        {
            int seed = 1;
            // Fields are folded in the order context, aggregation, measure with factor 31; with
            // all three null the hash is 31*31*31 = 29791.
            int withContext = 31 * seed + ((object)contextDimensions == null ? 0 : contextDimensions.GetHashCode());
            int withAggregation = 31 * withContext + (exceptionAggregation == null ? 0 : exceptionAggregation.GetHashCode());
            int hash = 31 * withAggregation + (measure == null ? 0 : measure.GetHashCode());
            return hash;
        }

        public override bool equals(object obj)
        {
            if (this == obj)
            {
                return true;
            }

            if (obj == null)
            {
                return false;
            }

            // Exact class comparison means a subclass instance never equals a base instance.
            if (getClass() != Object.instancehelper_getClass(obj))
            {
                return false;
            }

            // This local shadows the field of the same name; the field itself is read through
            // this.
            MokuExceptionAggregation exceptionAggregation = (MokuExceptionAggregation)obj;
            if (contextDimensions == null)
            {
                if (exceptionAggregation.contextDimensions != null)
                {
                    return false;
                }
            }
            else if (!contextDimensions.Equals(exceptionAggregation.contextDimensions))
            {
                return false;
            }

            // The aggregation type is compared by reference. The list and the measure use Equals
            // instead, with null equal only to null.
            if (this.exceptionAggregation != exceptionAggregation.exceptionAggregation)
            {
                return false;
            }

            if (measure == null)
            {
                if (exceptionAggregation.measure != null)
                {
                    return false;
                }
            }
            else if (!measure.Equals(exceptionAggregation.measure))
            {
                return false;
            }

            return true;
        }
    }
}
