/*
 * An empty public class whose only member is a parameterless constructor that does nothing.
 */
using System.Windows;
using System.Windows.Forms;

public class ParseHtml
{
	public ParseHtml()
	{
	}
}
