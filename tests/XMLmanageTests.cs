/*
 * Checks XMLmanage's message builders by parsing their output back: a method message, a stat
 * report combining submessages, and null results for a missing file, broken XML or a submessage
 * given too few values.
 */
using System.Collections;
using System.Xml;
using Remtest;
using Xunit;

public class XMLmanageTests
{
	[Fact]
	public void MessageReadsBackAsMethodSizeNameAndParams()
	{
		XmlNode method = XMLmanage.IntializeXMLString(
			XMLmanage.CreateXMLMessage("Data", new ArrayList { "first", "second <&>" }));

		Assert.Equal("method", method.Name);
		Assert.Equal("2", method.Attributes["size"].Value);
		Assert.Equal(new[] { "name", "param", "param" },
			new[] { method.ChildNodes[0].Name, method.ChildNodes[1].Name, method.ChildNodes[2].Name });
		Assert.Equal("Data", method.ChildNodes[0].InnerText);
		Assert.Equal("first", method.ChildNodes[1].InnerText);
		// Markup characters in a parameter must read back as the same text, not as elements or
		// entities.
		Assert.Equal("second <&>", method.ChildNodes[2].InnerText);
	}

	[Fact]
	public void StatReportHoldsEachSubmessage()
	{
		string one = XMLmanage.CreateXMLsubmessage("login", new ArrayList { "2026-01-01", "2026-01-02", "pass" });
		string two = XMLmanage.CreateXMLsubmessage("logout", new ArrayList { "2026-02-01", "2026-02-02", "fail" });

		XmlNode stat = XMLmanage.IntializeXMLString(XMLmanage.CombineXMLMessage(new ArrayList { one, two }));

		Assert.Equal("stat", stat.Name);
		Assert.Equal(2, stat.ChildNodes.Count);
		// The submessage's name is the first text node of its element, so surrounding whitespace
		// is trimmed before comparing.
		Assert.Equal("login", stat.ChildNodes[0].FirstChild.Value.Trim());
		Assert.Equal("2026-01-01", stat.ChildNodes[0]["CreateDate"].InnerText);
		Assert.Equal("2026-01-02", stat.ChildNodes[0]["ModifyDate"].InnerText);
		Assert.Equal("fail", stat.ChildNodes[1]["Result"].InnerText);
	}

	[Fact]
	public void BadInputGivesNull()
	{
		Assert.Null(XMLmanage.IntializeXML("no-such-file.xml"));
		Assert.Null(XMLmanage.IntializeXMLString("<method><name>"));
		// The same builder that accepted three values above must give null when given only two.
		Assert.Null(XMLmanage.CreateXMLsubmessage("login", new ArrayList { "2026-01-01", "2026-01-02" }));
	}
}
