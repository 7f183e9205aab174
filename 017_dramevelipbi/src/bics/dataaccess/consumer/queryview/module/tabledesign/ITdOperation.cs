/*
 * Declares a table design operation with a type, a subtype, an id, an editable description and an
 * active flag.
 */
using java;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign
{
	using IKVM.Attributes;
	public interface ITdOperation
	{

		/// <summary>
		/// Tag names for a single operation and for a list of them.
		/// </summary>
		new const string XML_TAG = "OPERATION";
		new const string XML_LIST_TAG = "OPERATION_LIST";

		TdOperationType getOperationType();

		TdOperationSubType getSubType();

		string getId();

		string getDescription();

		void setDescription(string s);

		bool hasDescription();

		void setActive(bool b);

		bool isActive();
	}
}
