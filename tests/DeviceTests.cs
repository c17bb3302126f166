/*
 * Tests for the device address panel. Each test opens the panel for a device group, initialises it
 * with model 0 and the stored "dev,address", and loads it. The tests then check how the address is
 * normalised on load and on save, with addresses following the store's rules: a word from 0 to
 * 65535, and for bit devices "word.bb" with bb from 00 to 15. A save returns 0 on success. A
 * refused save returns uint.MaxValue and leaves the store unchanged.
 */
using System.Windows.Forms;
using BradeVel.Drivers.DIG_GENE;
using Xunit;

public class DeviceTests
{
    static DeviceControl_DIG_GENE Open(Host host, string group)
    {
        // Initialisation comes before the first load, as in the example program.
        var panel = host.Open<DeviceControl_DIG_GENE>(group);
        panel.ControlInitialize(group, 0, (string)host.Api["dev,address"]);
        return panel;
    }

    [Fact]
    public void Device_LoadsAndSavesTheAddress()
    {
        // "007" parses to word 7, which the store formats back as "7". Saving "0042" stores "42".
        using (var host = new Host("dev,address=007"))
        {
            var panel = Open(host, "guiworddevice");
            Assert.Equal(0u, panel.DoDataExchange(false));
            Assert.Equal("7", Host.Get<TextBox>(panel, "EditAddress").Text);
            Assert.Equal(0, Host.Get<ComboBox>(panel, "ComboDeviceType").SelectedIndex);
            Host.Get<TextBox>(panel, "EditAddress").Text = "0042";
            Assert.Equal(0u, panel.DoDataExchange(true));
            Assert.Equal("42", host.Api["dev,address"]);
        }
    }

    [Theory]
    [InlineData("guibitdevice", "0.00")]
    [InlineData("guiworddevice", "0")]
    [InlineData("guidsystemdevice", "0")]
    public void Device_StoresTheGroupsDefaultForAnAddressThatDoesNotParse(string group, string expected)
    {
        // "1.2.3" does not parse in any group. The load then stores the group's default address
        // and shows it: "0.00" for bits, since the bit is formatted with two digits, and "0" for
        // words.
        using (var host = new Host("dev,address=1.2.3"))
        {
            var panel = Open(host, group);
            Assert.Equal(0u, panel.DoDataExchange(false));
            Assert.Equal(expected, host.Api["dev,address"]);
            Assert.Equal(expected, Host.Get<TextBox>(panel, "EditAddress").Text);
        }
    }

    /// <summary>
    /// The store alone would read the first text as word 5, bit 03. It is refused for its length,
    /// and "5.3.1" is refused for its extra part. In both cases the whole text is selected so the
    /// user can retype it.
    /// </summary>
    [Theory]
    [InlineData("000000000000000000000000000005.03")]
    [InlineData("5.3.1")]
    public void Device_RefusesLongOrBadTextAndSelectsIt(string text)
    {
        using (var host = new Host("dev,address=5.03"))
        {
            var panel = Open(host, "guibitdevice");
            panel.DoDataExchange(false);
            var edit = Host.Get<TextBox>(panel, "EditAddress");
            edit.Text = text;
            Assert.Equal(uint.MaxValue, panel.DoDataExchange(true));
            Assert.Equal("5.03", host.Api["dev,address"]);
            Assert.Equal(text.Length, edit.SelectionLength);
        }
    }
}
