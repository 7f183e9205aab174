/*
 * Declares contracts for a protectable block, a test that counts its cases, and a listener of test
 * runs.
 */
namespace junit.framework
{
	public interface Protectable
	{
		void protect();
	}
	public interface Test
	{
		int countTestCases();
	}
	public interface TestListener
	{
		void addError(Test test, System.Exception t);

		void addFailure(Test test, AssertionFailedError t);

		void endTest(Test test);

		void startTest(Test test);
	}
}
