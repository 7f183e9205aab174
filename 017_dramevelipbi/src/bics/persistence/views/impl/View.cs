/*
 * Holds a view's name, text, selector service description and definition stream, all set once by
 * the internal constructor. The getters have no other logic; getDefinition returns the same stream
 * reference the constructor received, so reading or closing it is up to the caller.
 */
namespace dramevel.ip.bi.bics.persistence.views.impl
{
	using ISelectorServiceDescriptionGeneric = dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelectorServiceDescriptionGeneric;

	using OutputStream = java.io.OutputStream;

	/// <summary>
	/// implementation of IView
	/// </summary>
	public class View : java.lang.Object, IView
	{

		private readonly string name;
		private readonly string text;
		private readonly ISelectorServiceDescriptionGeneric serviceDescription;
		private readonly OutputStream @out;

		internal View(string name, string text, ISelectorServiceDescriptionGeneric serviceDescription, OutputStream @out)
		{
			this.name = name;
			this.text = text;
			this.serviceDescription = serviceDescription;
			this.@out = @out;
		}

		public virtual string getName()
		{
			return name;
		}

		public virtual string getText()
		{
			return text;
		}

		public virtual ISelectorServiceDescriptionGeneric getServiceDescription()
		{
			return serviceDescription;
		}

		public virtual OutputStream getDefinition()
		{
			return @out;
		}
	}
}
