/*
 * Sets the current thread's UI culture, then applies a form's resources to the form and to every
 * nested control and tool strip item by its Name. Only the calling thread's culture changes, so
 * each thread that owns windows must call this for its own forms.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace IRViewer
{
    /// <summary>
    /// Switches the thread's UI culture and applies a form's resources in that culture again.
    /// </summary>
    static class langugeChange
    {
        public static void setLang(string lang, Form form, Type type)
        {
            // An unknown culture name throws CultureNotFoundException here, before any resource is
            // applied.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(lang);
            ComponentResourceManager resources = new ComponentResourceManager(type);
            resources.ApplyResources(form, "$this");
            applyControls(resources, form.Controls);
        }

        private static void applyControls(ComponentResourceManager resources, Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                resources.ApplyResources(control, control.Name);
                if (control is ToolStrip)
                {
                    // Tool strip items are not part of Controls, so they get their own walk.
                    // Drop-down items nest further collections and are walked recursively.
                    applyItems(resources, ((ToolStrip)control).Items);
                }
                applyControls(resources, control.Controls);
            }
        }

        private static void applyItems(ComponentResourceManager resources, ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {
                resources.ApplyResources(item, item.Name);
                if (item is ToolStripDropDownItem)
                {
                    applyItems(resources, ((ToolStripDropDownItem)item).DropDownItems);
                }
            }
        }
    }
}
