/*
 * Stores six strings describing a page. Four are exposed as Bindable properties and two through
 * Set/Get method pairs, all reading and writing the same backing fields.
 */
using System.ComponentModel;

public class WebPage
{
	/// <summary>
	/// These backing fields are public, so direct writes bypass the accessors but have the same
	/// effect.
	/// </summary>
	public string _name;

	public string _href;

	public string _source;

	public string _pubDate;

	public string _author;

	public string _htmlContent;

	[Bindable(true)]
	public string href
	{
		get
		{
			return _href;
		}
		set
		{
			_href = value;
		}
	}

	[Bindable(true)]
	public string name
	{
		get
		{
			return _name;
		}
		set
		{
			_name = value;
		}
	}

	[Bindable(true)]
	public string source
	{
		get
		{
			return _source;
		}
		set
		{
			_source = value;
		}
	}

	[Bindable(true)]
	public string pubDate
	{
		get
		{
			return _pubDate;
		}
		set
		{
			_pubDate = value;
		}
	}

	public void SetAuthor(string author)
	{
		_author = author;
	}

	public string GetAuthor()
	{
		return _author;
	}

	public void SetHtmlContent(string htmlContent)
	{
		_htmlContent = htmlContent;
	}

	public string GetHtmlContent()
	{
		return _htmlContent;
	}
}
