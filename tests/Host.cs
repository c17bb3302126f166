/*
 * Test helper that builds a DIG_GENE driver, fills its settings from "key=value" strings, shows
 * its panels in one window and drives the modal windows they open. Modal polls every 100 ms while
 * open blocks: Detail dialogs go to a callback, and other new windows are recorded and closed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;
using DriverProperty = BradeVel.Drivers.DIG_GENE.DriverProperty;
using BradeVel.Drivers.DIG_GENE;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Does the host's part: a driver with saved settings, its panels shown in a window, and the modal windows they open.</summary>
class Host : IDisposable
{
    public readonly DriverProperty Driver = new DriverProperty();
    public readonly IDriverAPIs Api;
    /// <summary>Caption and owner of every message box the run closed.</summary>
    public readonly List<Tuple<string, Form>> Messages = new List<Tuple<string, Form>>();
    private readonly Form m_form = new Form();
    private Exception m_error;

    public Host(params string[] settings)
    {
        Api = Driver.DriverAPIs(1);
        // Each entry splits at its first '=', so "a=b=c" sets key "a" to "b=c". An entry with no
        // '=' gives IndexOf -1, and Substring then throws.
        foreach (string pair in settings)
            Api[pair.Substring(0, pair.IndexOf('='))] = pair.Substring(pair.IndexOf('=') + 1);
    }

    public T Open<T>(string group) where T : DriverControl
    {
        T panel = (T)Driver.NewGUI(1, group);
        m_form.Controls.Add(panel);
        m_form.Show();
        return panel;
    }

    public static T Get<T>(Control parent, string name) where T : Control
    {
        return (T)parent.Controls.Find(name, true)[0];
    }

    /// <summary>Runs open, hands the Detail dialog it shows to inDialog, and closes message boxes.</summary>
    public void Modal(Action open, Action<ControlAreaSetting> inDialog = null)
    {
        // Windows already open are marked handled, so only windows opened during this call are
        // acted on.
        var handled = new HashSet<Form>(Application.OpenForms.Cast<Form>());
        var timer = new Timer { Interval = 100 };
        timer.Tick += delegate
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !handled.Contains(f)).ToList())
            {
                handled.Add(form);
                if (form is ControlAreaSetting)
                    form.BeginInvoke((Action)(() =>
                    {
                        try { inDialog((ControlAreaSetting)form); }
                        catch (Exception e) { m_error = e; form.Close(); }
                    }));
                else
                {
                    Messages.Add(Tuple.Create(form.Text, form.Owner));
                    form.Close();
                }
            }
        };
        timer.Start();
        m_error = null;
        try { open(); }
        finally { timer.Dispose(); }
        // The callback's error is rethrown only after open has returned.
        if (m_error != null)
            throw new Exception("In the Detail dialog", m_error);
    }

    public void Dispose()
    {
        m_form.Dispose();
    }
}
