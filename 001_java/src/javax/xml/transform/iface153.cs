/*
 * Declares XML transformation contracts. Source and Result each carry a system ID, ErrorListener
 * receives TransformerException at three severities, Templates yields Transformers and output
 * properties, URIResolver maps an href and base to a Source, and SourceLocator reports a position.
 */
namespace javax.xml.transform
{
	public interface ErrorListener
	{
		void warning(TransformerException exception);

		void error(TransformerException exception);

		void fatalError(TransformerException exception);

	}

	public interface Result
	{
		void setSystemId(string systemId);

		string getSystemId();

	}

	public interface Source
	{
		void setSystemId(string systemId);

		string getSystemId();

	}

	public interface SourceLocator
	{
		string getPublicId();

		string getSystemId();

		int getLineNumber();

		int getColumnNumber();

	}

	public interface Templates
	{
		Transformer newTransformer();

		java.util.Properties getOutputProperties();

	}

	public interface URIResolver
	{
		Source resolve(string href, string sbase);

	}

}
