/*
 * These tests cover the helpers of the CyneTor option model. Help text is stored Base64-encoded
 * and is looked up by option name. Modules find their options by either Name or LongName.
 */
using System.Collections.Generic;
using CyneTor;
using Xunit;

public class CyneTorTests
{
    [Fact]
    public void HelpTextIsKeptAsBase64AndReadBackByName()
    {
        Assert.Equal("YWI=", Option.Base64Encode("ab"));
        // The round trip keeps characters outside ASCII, such as umlauts and arrows.
        Assert.Equal("<p>Größe → 5</p>", Option.Base64Decode(Option.Base64Encode("<p>Größe → 5</p>")));

        List<Option> options = new List<Option>
        {
            new Option("links", null) { HelpText = Option.Base64Encode("<p>links</p>") },
            new Option("times", null) { HelpText = Option.Base64Encode("<p>times</p>") },
        };
        Assert.Equal("<p>times</p>", Option.GetHelpText(options, "times"));
        // An option name that is not in the list gives null, not an exception.
        Assert.Null(Option.GetHelpText(options, "perms"));
    }

    [Fact]
    public void FindOptionByNameMatchesTheNameOrTheLongName()
    {
        ConfigurationOptions module = new ConfigurationOptions
        {
            Name = "backup",
            Options = new List<Option>
            {
                new Option("path", "/srv/backup") { LongName = "Module path" },
                new Option("read only", "no"),
            },
        };
        Assert.Equal("/srv/backup", module.FindOptionByName("path").Value);
        Assert.Equal("/srv/backup", module.FindOptionByName("Module path").Value);
        Assert.Equal("no", module.FindOptionByName("read only").Value);
        // The lookup is case-sensitive, so "Path" does not match "path".
        Assert.Null(module.FindOptionByName("Path"));
        // A module with no options set also gives null.
        Assert.Null(new ConfigurationOptions().FindOptionByName("path"));
    }
}
