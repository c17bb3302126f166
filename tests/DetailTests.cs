using System;
using System.Linq;
using System.Windows.Forms;
using BradeVel.Drivers.DIG_GENE;
using Xunit;

public class DetailTests
{
    /// <summary>
    /// The panel is loaded before the click, so the dialog starts from the stored values. Each
    /// caller's action ends by clicking OK or Cancel.
    /// </summary>
    static void Detail(Host host, Action<ControlAreaSetting> inDialog)
    {
        var panel = host.Open<PortLANControl_DIG_GENE>("guiportlan");
        panel.DoDataExchange(false);
        host.Modal(() => Host.Get<Button>(panel, "bnDitail").PerformClick(), inDialog);
    }

    static void Click(ControlAreaSetting dialog, string button)
    {
        Host.Get<Button>(dialog, button).PerformClick();
    }

    /// <summary>Types into a spin's text box key by key, as a user would, with focus in it: the spin
    /// parses the text when focus leaves, here when a range or input message comes up.</summary>
    static void Type(NumericUpDown spin, string text)
    {
        spin.Focus();
        TextBox box = spin.Controls.OfType<TextBox>().Single();
        // Clearing the text first means the keys replace the spin's shown value instead of adding
        // to it.
        box.Text = "";
        foreach (char key in text)
            box.Text += key;
    }

    [Fact]
    public void Detail_OkWritesEveryActiveRow()
    {
        // lantype 2 selects TCP, which is the only value that PortLANControl treats as TCP. Two
        // areas are set, and only the first has a saved record.
        using (var host = new Host("[lan],lantype=2", "[lan],myport=1024", "[lan],CtrlAreaCnt=2", "[lan],CtrlArea=0020,192.168.000.010,01024,01024"))
        {
            Detail(host, dialog =>
            {
                // With CtrlAreaCnt=2, only the first two of the eight rows are enabled.
                Assert.Equal(new[] { true, true, false, false, false, false, false, false }, Enumerable.Range(0, 8).Select(i => dialog[i].Enabled));
                Assert.Equal("192.168.000.010", dialog[0].ipControl.Text);
                dialog[1].udCtrlArea.Value = 60;
                dialog[1].ipControl.Text = "192.168.000.011";
                dialog[1].udDestPortNo.Value = 1025;
                dialog[1].udMyPortNo.Value = 1026;
                Click(dialog, "bnOK");
            });
            // The first record is kept as loaded. The second is written zero-padded: area 60
            // becomes "0060" and ports become five digits, such as "01025". No record is written
            // for row 3, which lies past the count.
            Assert.Equal("0020,192.168.000.010,01024,01024", host.Api["[lan],CtrlArea"]);
            Assert.Equal("0060,192.168.000.011,01025,01026", host.Api["[lan],CtrlArea2"]);
            Assert.Null(host.Api["[lan],CtrlArea3"]);
            Assert.Equal("1", host.Api["[lan],UseEachMyPortNo"]);
        }
    }

    [Fact]
    public void Detail_RowOutOfRangeKeepsTheDialogOpenAndCancelWritesNothing()
    {
        using (var host = new Host("[lan],lantype=2", "[lan],CtrlAreaCnt=2", "[lan],CtrlArea=0020,192.168.000.010,01024,01024", "[lan],CtrlArea2=0060,192.168.000.011,01025,01025"))
        {
            Detail(host, dialog =>
            {
                dialog[0].udCtrlArea.Value = 40;
                // 70000 is past the port maximum. The spin has not parsed it yet, so the check at
                // OK raises the range error.
                Type(dialog[1].udDestPortNo, "70000");
                Click(dialog, "bnOK");
                // The failed OK keeps the dialog open, raises one message owned by the dialog, and
                // puts back the loaded 1025.
                Assert.True(dialog.Visible);
                Assert.Equal("Range error", host.Messages.Single().Item1);
                Assert.Same(dialog, host.Messages.Single().Item2);
                Assert.Equal(1025, decimal.Parse(dialog[1].udDestPortNo.Text));
                // Nothing reaches the store before a successful OK, and Cancel keeps it that way.
                Assert.Equal("0020,192.168.000.010,01024,01024", host.Api["[lan],CtrlArea"]);
                Assert.Null(host.Api["[lan],UseEachMyPortNo"]);
                Click(dialog, "bnCancel");
            });
            Assert.Equal("0020,192.168.000.010,01024,01024", host.Api["[lan],CtrlArea"]);
            Assert.Null(host.Api["[lan],UseEachMyPortNo"]);
        }
    }

    [Fact]
    public void Detail_AutoAllocationSpacesTheAreasFromTheFirst()
    {
        using (var host = new Host("[lan],lantype=2", "[lan],CtrlAreaCnt=3", "[lan],CtrlArea=0020,192.168.000.010,01024,01024"))
        {
            Detail(host, dialog =>
            {
                ControlAreaSetting_DIG_GENE first = dialog[0];
                Assert.True(first.chAutoAlloc.Visible);
                first.chAutoAlloc.Checked = true;
                // Turning auto allocation on spaces the areas 40 apart from the first: 20, 60,
                // 100. The first area's maximum drops from 9960 to 9880, which is 9960 minus two
                // steps of 40.
                Assert.Equal(new decimal[] { 20, 60, 100 }, Enumerable.Range(0, 3).Select(i => dialog[i].udCtrlArea.Value));
                Assert.Equal(9880, first.udCtrlArea.Maximum);

                // One arrow step on the first area moves every area by one.
                first.udCtrlArea.UpButton();
                Assert.Equal(new decimal[] { 21, 61, 101 }, Enumerable.Range(0, 3).Select(i => dialog[i].udCtrlArea.Value));

                first.chAutoAlloc.Checked = false;
                Assert.Equal(9960, first.udCtrlArea.Maximum);
                // 9900 plus two steps of 40 gives 9980, which is past 9960. Turning auto
                // allocation on then raises a range error and unchecks the box. The first area
                // goes back to 20 while rows 2 and 3 keep 61 and 101.
                first.udCtrlArea.Value = 9900;
                first.chAutoAlloc.Checked = true;
                Assert.Equal("Range error", host.Messages.Single().Item1);
                Assert.False(first.chAutoAlloc.Checked);
                Assert.Equal(new decimal[] { 20, 61, 101 }, Enumerable.Range(0, 3).Select(i => dialog[i].udCtrlArea.Value));

                // Row 2 has no saved record: its arrow counts as a change to its address.
                first.chAutoAlloc.Checked = true;
                dialog[1].udCtrlArea.UpButton();
                Assert.False(first.chAutoAlloc.Checked);
                Click(dialog, "bnOK");
            });
            // No IP was ever entered for row 2, so its record has an empty field between the two
            // commas.
            Assert.Equal("0061,,01024,01024", host.Api["[lan],CtrlArea2"]);
        }
    }

    [Fact]
    public void Detail_OwnPortPerAreaBox()
    {
        // The own port is 2000 for all rows, the per-area box starts off, and there are three
        // areas.
        using (var host = new Host("[lan],lantype=2", "[lan],myport=2000", "[lan],CtrlAreaCnt=3", "[lan],UseEachMyPortNo=0"))
        {
            Detail(host, dialog =>
            {
                var box = Host.Get<CheckBox>(dialog, "cbSetEachMyPort");
                Assert.False(box.Checked);
                // While the box is off, rows 1 to 7 show the common own port.
                Assert.All(Enumerable.Range(1, 7), i => Assert.Equal(2000, dialog[i].udMyPortNo.Value));
                box.Checked = true;
                Assert.True(dialog[1].udMyPortNo.Enabled);
                dialog[0].udMyPortNo.Value = 3000;
                // Turning the box off copies row 0's own port, 3000, to rows 1 to 7 and disables
                // them.
                box.Checked = false;
                Assert.All(Enumerable.Range(1, 7), i => Assert.Equal(3000, dialog[i].udMyPortNo.Value));
                Assert.False(dialog[1].udMyPortNo.Enabled);
                Click(dialog, "bnCancel");
            });
        }
    }

    [Theory]
    [InlineData("[lan],CtrlAreaCnt=1", "[lan],portauto=0", false)]
    [InlineData("[lan],CtrlAreaCnt=3", "[lan],portauto=1", true)]
    public void Detail_OwnPortPerAreaBoxIsOffForOneAreaOrAutoPorts(string count, string portAuto, bool auto)
    {
        // The per-area flag is stored as 1, but with a single area or with automatic ports the box
        // shows unchecked and disabled.
        using (var host = new Host("[lan],lantype=2", "[lan],UseEachMyPortNo=1", count, portAuto))
        {
            Detail(host, dialog =>
            {
                var box = Host.Get<CheckBox>(dialog, "cbSetEachMyPort");
                Assert.False(box.Checked);
                Assert.False(box.Enabled);
                // With automatic ports, row 0 shows "Auto" in place of its port. With a single
                // area, its auto-allocation box is disabled.
                Assert.Equal(auto, dialog[0].dupAutoPort.Visible);
                if (auto)
                    Assert.Equal("Auto", dialog[0].dupAutoPort.Text);
                else
                    Assert.False(dialog[0].chAutoAlloc.Enabled);
                Click(dialog, "bnCancel");
            });
        }
    }

    [Fact]
    public void Detail_InputAndRangeChecksPutTheSavedValueBack()
    {
        using (var host = new Host("[lan],lantype=2", "[lan],CtrlAreaCnt=1", "[lan],CtrlArea=0020,10.0.0.1,01024,01030"))
        {
            Detail(host, dialog =>
            {
                ControlAreaSetting_DIG_GENE row = dialog[0];
                // An empty text and "1.5" each give an input error, and "99999" gives a range
                // error. Each check puts back that spin's loaded value.
                Type(row.udMyPortNo, "");
                row.CheckSpin(row.udMyPortNo);
                Assert.Equal(1030, decimal.Parse(row.udMyPortNo.Text));
                Type(row.udDestPortNo, "1.5");
                row.CheckSpin(row.udDestPortNo);
                Assert.Equal(1024, decimal.Parse(row.udDestPortNo.Text));
                Type(row.udMyPortNo, "99999");
                row.CheckSpin(row.udMyPortNo);
                Assert.Equal(1030, decimal.Parse(row.udMyPortNo.Text));
                Assert.Equal(new[] { "Input error", "Input error", "Range error" }, host.Messages.Select(m => m.Item1));
                Assert.All(host.Messages, m => Assert.Same(dialog, m.Item2));
                Click(dialog, "bnOK");
            });
            // After OK, the record reads exactly as it was loaded, including its unpadded IP.
            Assert.Equal("0020,10.0.0.1,01024,01030", host.Api["[lan],CtrlArea"]);
        }
    }
}
