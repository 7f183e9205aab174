/*
 * Base for filter functions that keep only an excluding flag and leave the operator to subclasses;
 * equality and hashing use the exact runtime class and that flag.
 */
using java.lang;

using dramevel.ip.bi.bics.poly.api.request.resultSet;
using dramevel.ip.bi.bics.poly.api.request.resultSet.filter.function;
using dramevel.ip.bi.bics.poly.api.types;
using dramevel.ip.bi.bics.poly.api.request.resultSet.filter;

namespace dramevel.ip.bi.bics.poly.provider.conn.request.filter.function {
	public abstract class AbstractMokuFilterFunction : Object, IPolyFilterFunction {
		private readonly bool excluding;

		internal AbstractMokuFilterFunction(bool a) {
			excluding = a;
		}

		// Bridge for the operator, which subclasses narrow to their own operator type.
		public abstract IPolyFilterOperator __nc5f5a278774ebb48d6a83b20();

		/// <summary>
		/// The explicit interface method forwards to the abstract bridge, so callers through
		/// IPolyFilterFunction get the subclass's operator.
		/// </summary>
		IPolyFilterOperator IPolyFilterFunction.getOperator() {
			return __nc5f5a278774ebb48d6a83b20();
		}

		public virtual bool isExcluding() {
			return excluding;
		}

		public override int hashCode() {
			int result = 1;
			// Gives 31 when including and 32 when excluding.
			result = 31 * result + (!excluding ? 0 : 1);
			return result;
		}

		public override bool equals(object obj) {
			if (this == obj) {
				return true;
			}
			if (obj == null) {
				return false;
			}
			// Comparing exact classes means two different subclasses with the same flag are never
			// equal, and subclass fields are not compared here.
			if (getClass() != Object.instancehelper_getClass(obj)) {
				return false;
			}
			AbstractMokuFilterFunction other = (AbstractMokuFilterFunction)obj;
			if (excluding != other.excluding) {
				return false;
			}
			return true;
		}

	}

}
