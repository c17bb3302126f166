/*
 * Tests of the driver's property class and its LAN port panel. They cover which panel NewGUI gives
 * for each group, the name and maker strings, InQuiry through the host store, loading and saving
 * the panel, the panel's layout against the base panel, and the summary text. Both namespaces are
 * imported, so the alias picks the driver's DriverProperty over the base class of the same name.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;
using DriverProperty = BradeVel.Drivers.DIG_GENE.DriverProperty;
using BradeVel.Drivers.DIG_GENE;
using Xunit;

public class DriverTests
{
    /// <summary>
    /// "guimachinelan" gives the base DriverControl, as the base NewGUI does, and "guinode" gives
    /// no panel.
    /// </summary>
    [Theory]
    [InlineData("guiportlan", typeof(PortLANControl_DIG_GENE))]
    [InlineData("guibitdevice", typeof(DeviceControl_DIG_GENE))]
    [InlineData("guiworddevice", typeof(DeviceControl_DIG_GENE))]
    [InlineData("guidsystemdevice", typeof(DeviceControl_DIG_GENE))]
    [InlineData("guimachinelan", typeof(DriverControl))]
    [InlineData("guinode", null)]
    public void NewGUI_GivesTheGroupsPanelWithTheDriversApis(string group, Type type)
    {
        var driver = new DriverProperty();
        var panel = (DriverControl)driver.NewGUI(1, group);
        if (type == null)
        {
            Assert.Null(panel);
            return;
        }
        Assert.Equal(type, panel.GetType());
        // The panel holds the same store instance that DriverAPIs(1) keeps for driver 1.
        Assert.Same(driver.DriverAPIs(1), panel.DriverAPIs);
        Assert.Equal(group, panel.Group);
    }

    [Fact]
    public void NameAndMaker_ComeFromTheStringTable()
    {
        var driver = new DriverProperty();
        Assert.Equal("DIG_GENE", driver.GetPropertyName(1));
        Assert.Equal("DIG_GENE maker", driver.GetPropertyMakerName(1));
    }

    [Fact]
    public void InQuiry_AsksTheHost()
    {
        using (var host = new Host("[lan],timeout=5"))
        {
            // An absent key is null, and Convert.ToString turns null into "". That fails
            // uint.TryParse, so InQuiry gives 0.
            Assert.Equal(5u, host.Driver.InQuiry(1, "[lan],timeout"));
            Assert.Equal(0u, host.Driver.InQuiry(1, "[lan],txwait"));
        }
    }
}

public class PortPanelTests
{
    /// <summary>
    /// The order of these keys matches the expected values at the save check.
    /// </summary>
    static readonly string[] Keys = { "myport", "portauto", "timeout", "txwait", "CtrlAreaCnt" };

    [Fact]
    public void PortPanel_LoadsAndSavesItsSettings()
    {
        using (var host = new Host("[lan],lantype=2", "[lan],myport=2000", "[lan],portauto=1", "[lan],timeout=5", "[lan],txwait=100", "[lan],CtrlAreaCnt=3"))
        {
            var panel = host.Open<PortLANControl_DIG_GENE>("guiportlan");
            panel.DoDataExchange(false);
            Assert.Equal("2000", panel.GetMyPort());
            Assert.True(Host.Get<CheckBox>(panel, "chPortAutoAlloc").Checked);
            Assert.True(Host.Get<DomainUpDown>(panel, "dupAutoPort").Visible);
            Assert.Equal(new[] { "5", "100", "3" }, new[] { "udTimeout", "udTxWait", "udCtrlAreaCnt" }.Select(n => Host.Get<Control>(panel, n).Text));

            Host.Get<NumericUpDown>(panel, "nudMyPort").Value = 3000;
            Host.Get<CheckBox>(panel, "chPortAutoAlloc").Checked = false;
            Host.Get<NumericUpDown>(panel, "udTimeout").Value = 7;
            Host.Get<NumericUpDown>(panel, "udTxWait").Value = 200;
            Host.Get<NumericUpDown>(panel, "udCtrlAreaCnt").Value = 8;
            Assert.Equal(0u, panel.DoDataExchange(true));
            Assert.Equal(new object[] { "3000", "0", "7", "200", "8" }, Keys.Select(k => host.Api["[lan]," + k]));
        }
    }

    [Fact]
    public void PortPanel_ForUdpClearsAndHidesPortAutoAllocation()
    {
        // lantype 1 is not "2", so the panel is in UDP mode. A box that is checked anyway still
        // saves portauto as "0".
        using (var host = new Host("[lan],lantype=1", "[lan],portauto=1"))
        {
            var panel = host.Open<PortLANControl_DIG_GENE>("guiportlan");
            panel.DoDataExchange(false);
            Assert.False(Host.Get<CheckBox>(panel, "chPortAutoAlloc").Visible);
            Assert.False(Host.Get<DomainUpDown>(panel, "dupAutoPort").Visible);
            Host.Get<CheckBox>(panel, "chPortAutoAlloc").Checked = true;
            panel.DoDataExchange(true);
            Assert.Equal("0", host.Api["[lan],portauto"]);
        }
    }

    [Fact]
    public void PortPanel_RearrangesTheBaseRows()
    {
        // The bare base panel is the layout reference. Its rows sit at y = 8 + 28 × row, so at 8,
        // 36, 64 and 92.
        var basePanel = new PortLANControl();
        using (var host = new Host())
        {
            var panel = host.Open<PortLANControl_DIG_GENE>("guiportlan");
            Func<string, Control> get = name => Host.Get<Control>(panel, name);
            Assert.All(new[] { "udMyPort", "label10", "udRetry" }, name => Assert.False(get(name).Visible));
            Assert.Equal(basePanel.ControlGet("label10").Location, get("label7").Location);
            Assert.Equal(basePanel.ControlGet("udRetry").Location, get("udTxWait").Location);
            // The "ms" label keeps its x of 236 and takes the retry label's top, 64 + 2 = 66.
            Assert.Equal(new Point(basePanel.ControlGet("label4").Left, basePanel.ControlGet("label10").Top), get("label4").Location);
            Assert.Equal(basePanel.ControlGet("label7").Location, get("lbCtrlAreaCnt").Location);
            Assert.Equal(basePanel.ControlGet("udTxWait").Location, get("udCtrlAreaCnt").Location);
            // The Default button's bottom-right corner sits at the panel's own width and height.
            Assert.Equal(new Point(panel.Width, panel.Height), new Point(get("bnDefault").Right, get("bnDefault").Bottom));
            Assert.Equal(get("nudMyPort").Bounds, get("dupAutoPort").Bounds);
            Assert.Equal(new[] { 0, 1, 2, 3, 4, 5 }, new[] { "nudMyPort", "chPortAutoAlloc", "udTimeout", "udTxWait", "udCtrlAreaCnt", "bnDitail" }.Select(n => get(n).TabIndex));
            // The hidden base spins also leave the tab order.
            Assert.False(get("udMyPort").TabStop);
            Assert.False(get("udRetry").TabStop);
        }
    }

    [Fact]
    public void Summary_ListsThePanelAndEveryStoredArea()
    {
        using (var host = new Host("[lan],lantype=2", "[lan],myport=2000", "[lan],timeout=5", "[lan],txwait=100", "[lan],CtrlAreaCnt=2",
            "[lan],UseEachMyPortNo=0", "[lan],CtrlArea=0020,192.168.000.010,01024,01030"))
        {
            // There is no caption for "[lan],myport", so DDX_Text falls back to the key. The
            // timeout and send-wait captions come from PortLANControl's title table. Area 2 has no
            // record, so it lists unpadded defaults. Only the "[lan,summary]" key gives text.
            Assert.Equal("UseEachMyPort=No,[lan],myport=2000,Response timeout=5,Send wait=100,Control area count=2,"
                + "ControlArea1=,Address=0020,DestIPAddress=192.168.000.010,DestPortNo=01024,"
                + "ControlArea2=,Address=20,DestIPAddress=000.000.000.000,DestPortNo=1024",
                host.Driver.GetPropertySummary(1, "[lan,summary]"));
            Assert.Null(host.Driver.GetPropertySummary(1, "[node,summary]"));
            Assert.Null(host.Driver.GetPropertySummary(1, "[lan,other]"));
        }
    }

    [Theory]
    [InlineData("[lan],UseEachMyPortNo=1", "[lan],portauto=0", "UseEachMyPort=Yes,Response timeout", "ControlArea1=,Address=0020,MyPortNo=1024,DestIPAddress=10.0.0.1,DestPortNo=01024")]
    [InlineData("[lan],UseEachMyPortNo=0", "[lan],portauto=1", "UseEachMyPort=No,[lan],myport=Auto,Response timeout", "ControlArea1=,Address=0020,DestIPAddress=10.0.0.1,DestPortNo=01024")]
    public void Summary_ShowsOwnPortsPerAreaOrOnceForAll(string useEach, string portAuto, string head, string area)
    {
        // The stored record has only three fields. The tests expect MyPortNo to appear per area
        // when the flag is 1, and "Auto" for the common port when portauto is 1.
        using (var host = new Host("[lan],lantype=2", "[lan],myport=2000", "[lan],CtrlAreaCnt=1", "[lan],CtrlArea=0020,10.0.0.1,01024", useEach, portAuto))
        {
            string summary = (string)host.Driver.GetPropertySummary(1, "[lan,summary]");
            Assert.StartsWith(head, summary);
            Assert.EndsWith(area, summary);
        }
    }
}
