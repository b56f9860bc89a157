/*
 * Declares an empty AnalyzerDll class with no members or behavior.
 */
namespace QueryPro
{
	public class AnalyzerDll
	{
	}
}
