/*
 * Error types that turn an unresolved component, data source, dimension or measure, or a
 * non-unique definition, into a user message. Each keeps the value it was built with and formats
 * it only when Message is read.
 */
namespace dramevel.ip.bi.pioneer.core.asymmetric.errors
{
	internal class ComponentError : IError {
		private IComponent _component;

		public ComponentError(IComponent component) {
			this._component = component;
		}

		public string Message {
			get {
				return "'" + this._component.Definition + "'Could not be resolved as member or component";
			}
		}
	}

	internal class DataSourceError : IError {
		private IDataSource _dataSource;

		public DataSourceError(IDataSource dataSource) {
			_dataSource = dataSource;
		}

		public string Message {
			get {
				// A null data source gets its own message, since no alias can be read from it; the
				// other types read their stored object without such a check.
				if (_dataSource == null) {
					return "No data source specified!";
				}

				return "The data source alias '" + _dataSource.Alias + "' could not be resolved!";
			}
		}
	}

	internal class DimensionError : IError {
		private IDimension _dimension;

		public DimensionError(IDimension dimension) {
			_dimension = dimension;
		}

		public string Message {
			get {
				return "Dimension '" + this._dimension.Name + "' could not be resolved!";
			}
		}
	}

	internal class MeasureError : IError {
		private IMeasure _measure;

		public MeasureError(IMeasure measure) {
			_measure = measure;
		}

		public string Message {
			get {
				return "Measure '" + _measure.Name + "'could not be resolved";
			}
		}
	}

	/// <summary>
	/// Unlike the other types it holds only the definition text, not a live object.
	/// </summary>
	internal class NotUniqueError : IError {
		private readonly string _definition;

		public NotUniqueError(string definition) {
			_definition = definition;
		}

		public string Message {
			get {
				return "'" + this._definition + "'Could not be resolved as uniquely";
			}
		}
	}
}
