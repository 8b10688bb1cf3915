using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

/// <summary>Drives the program's windows as a user does: items by name, modal dialogs, clicks.</summary>
static class Ui
{
    /// <summary>A tool bar or menu item of the window by its name, also inside drop-downs.</summary>
    public static ToolStripItem Item(Control root, string name)
    {
        foreach (Control c in root.Controls)
        {
            var found = c is ToolStrip strip ? Item(strip.Items, name) : Item(c, name);
            if (found != null)
                return found;
        }
        return null;
    }

    private static ToolStripItem Item(ToolStripItemCollection items, string name)
    {
        foreach (ToolStripItem item in items)
        {
            var found = item.Name == name ? item : item is ToolStripDropDownItem d ? Item(d.DropDownItems, name) : null;
            if (found != null)
                return found;
        }
        return null;
    }

    public static T Find<T>(Control root, string name) where T : Control
    {
        return (T)root.Controls.Find(name, true).Single();
    }

    /// <summary>A part of a window that no control holds, e.g. a context menu's item.</summary>
    public static T Field<T>(object owner, string name)
    {
        return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
    }

    /// <summary>Acts on the first shown window that matches, once; for modal dialogs and message boxes.</summary>
    public static void OnWindow(Func<Form, bool> match, Action<Form> act)
    {
        EventHandler idle = null;
        idle = (s, e) =>
        {
            var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && match(f));
            if (form == null)
                return;
            Application.Idle -= idle;
            act(form);
        };
        Application.Idle += idle;
    }

    /// <summary>The text of a message box (Mono's MessageBoxForm), then presses its OK.</summary>
    public static string Answer(Form box)
    {
        string text = Field<string>(box, "msgbox_text");
        box.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
        return text;
    }

    public static bool IsMessageBox(Form form)
    {
        return form.GetType().Name == "MessageBoxForm";
    }

    public static void RightClick(ToolStripItem item)
    {
        typeof(ToolStripItem).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(item, new object[] { new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0) });
    }
}
