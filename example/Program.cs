// Example program: does the host editor's part for the DIG_GENE driver. It loads saved settings
// into driver 1's store, opens the panel of a group in a window, and prints what was stored.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;

static class Program
{
    /// <summary>
    /// Single-threaded apartment is what Windows Forms needs for its windows and dialogs.
    /// </summary>
    [STAThread]
    static int Main(string[] args)
    {
        // With no arguments the LAN port group is opened; any further arguments are settings.
        string group = args.Length > 0 ? args[0] : "guiportlan";
        BradeVel.Drivers.DIG_GENE.DriverProperty driver = new BradeVel.Drivers.DIG_GENE.DriverProperty();
        DriverAPIStore api = (DriverAPIStore)driver.DriverAPIs(1);
        for (int i = 1; i < args.Length; i++)
        {
            int iEqual = args[i].IndexOf('=');
            api[args[i].Substring(0, iEqual)] = args[i].Substring(iEqual + 1);
        }

        // The 'as' cast gives null when NewGUI returns no panel and also when it returns a control
        // of another type.
        DriverControl panel = driver.NewGUI(1, group) as DriverControl;
        if (panel == null)
        {
            Console.Error.WriteLine("The driver has no panel for group " + group);
            return 1;
        }
        // Device panels get the stored model and address before the first load; an absent
        // "dev,model" is null, which Convert.ToUInt16 turns into 0.
        if (panel is DeviceControl)
            ((DeviceControl)panel).ControlInitialize(group, Convert.ToUInt16(api["dev,model"]), (string)api["dev,address"]);
        panel.DoDataExchange(false);

        Form form = new Form();
        form.Text = group;
        // 16 is an 8 px margin on each side; the 48 extra rows hold the 8 px top margin, the 12 px
        // gap and the buttons.
        form.ClientSize = new Size(panel.Width + 16, panel.Height + 48);
        panel.Location = new Point(8, 8);
        Button bnOK = new Button();
        bnOK.Text = "OK";
        // With the default 75 px button width, 166 and 83 leave 8 px between the buttons and 8 px
        // at the right edge.
        bnOK.Location = new Point(form.ClientSize.Width - 166, panel.Bottom + 12);
        // The window closes only when the save returns 0, so a refused value keeps it open for
        // correction.
        bnOK.Click += delegate { if (panel.DoDataExchange(true) == 0) form.Close(); };
        Button bnCancel = new Button();
        bnCancel.Text = "Cancel";
        bnCancel.Location = new Point(form.ClientSize.Width - 83, panel.Bottom + 12);
        bnCancel.Click += delegate { form.Close(); };
        form.Controls.AddRange(new Control[] { panel, bnOK, bnCancel });
        Application.Run(form);

        ArrayList keys = new ArrayList(api.Keys);
        // Hashtable keys come in no set order; an ordinal sort makes the listing repeatable.
        keys.Sort(StringComparer.Ordinal);
        foreach (string key in keys)
            Console.WriteLine("{0}={1}", key, api[key]);
        Console.WriteLine("Name: {0}", driver.GetPropertyName(1));
        Console.WriteLine("Maker: {0}", driver.GetPropertyMakerName(1));
        if (group == "guiportlan")
            Console.WriteLine("Summary: {0}", driver.GetPropertySummary(1, "[lan,summary]"));
        return 0;
    }
}
