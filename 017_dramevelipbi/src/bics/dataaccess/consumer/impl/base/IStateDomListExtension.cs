/*
 * Lets a list restore its state from an XML DOM: entries can be created by name, have their state
 * set by index or by name through a parser and a DOM reader, and be reported through
 * objectNotListedInDom when the DOM does not list them.
 */
using IDomReader = dramevel.ip.bi.@base.service.xml.IDomReader;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.@base
{
	public interface IStateDomListExtension {
	
		void createInstance(string name, IStateDomParser parser, IDomReader reader, bool flag);

		void objectNotListedInDom(object item, bool flag);

		/// <summary>
		/// Both overloads return a bool, so the caller learns whether the state was set for that
		/// entry.
		/// </summary>
		bool setStateFromDom(int index, IStateDomParser parser, IDomReader reader,
				bool flag);

		bool setStateFromDom(string name, IStateDomParser parser, IDomReader reader,
				bool flag);

	}
}
