// The shortcut files of the forms (one XML file a form, written by ShortCutForm) and the lookups on them.
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Windows.Forms;
using ShortCuts.Properties;

namespace ShortCuts.Classes
{
    public enum ShortCutXMLFieldName
    {
        ShortCutKey,
        ControlName,
        ControlText,
        ControlToolTipText
    }

    public static class ShortCutsUtilityClass
    {
        public static string GetShortCutXMLDirectoryFullPath()
        {
            return Path.Combine(Application.StartupPath, Settings.Default.ShortCutXMLDirectory);
        }

        public static string GetShortCutXMLFileFullPath(Form form)
        {
            return Path.Combine(GetShortCutXMLDirectoryFullPath(), form.Name + ".xml");
        }

        /// <summary>The saved shortcuts of the form, or null when it has none.</summary>
        public static DataTable GetShortCuts(Form form)
        {
            if (form == null || !File.Exists(GetShortCutXMLFileFullPath(form)))
            {
                return null;
            }
            DataSet ds = new DataSet();
            ds.ReadXml(GetShortCutXMLFileFullPath(form));
            return ds.Tables.Count > 0 ? ds.Tables[0] : null;
        }

        /// <summary>The name of the control bound to the key, or an empty string.</summary>
        public static string GetControl(string shortCutKey, DataTable dt)
        {
            return Find(dt, ShortCutXMLFieldName.ShortCutKey, shortCutKey, ShortCutXMLFieldName.ControlName);
        }

        /// <summary>The key bound to the control, or an empty string.</summary>
        public static string GetShortCut(string controlName, DataTable dt)
        {
            return Find(dt, ShortCutXMLFieldName.ControlName, controlName, ShortCutXMLFieldName.ShortCutKey);
        }

        private static string Find(DataTable dt, ShortCutXMLFieldName by, string value, ShortCutXMLFieldName result)
        {
            if (dt == null || string.IsNullOrEmpty(value) || !dt.Columns.Contains(by.ToString()) || !dt.Columns.Contains(result.ToString()))
            {
                return string.Empty;
            }
            foreach (DataRow row in dt.Rows)
            {
                if (row[by.ToString()].ToString() == value)
                {
                    return row[result.ToString()].ToString();
                }
            }
            return string.Empty;
        }

        /// <summary>Turns Keys text such as "S, Shift, Control" into "Control + Shift + S".</summary>
        public static string ReverseString(string keys)
        {
            string[] parts = keys.Split(new[] { ", " }, StringSplitOptions.None);
            Array.Reverse(parts);
            return string.Join(" + ", parts);
        }

        /// <summary>The buttons (Button or UIButton) on the form and in its containers, in their order.</summary>
        public static ArrayList GetButtons(Form form)
        {
            ArrayList buttons = new ArrayList();
            if (form != null)
            {
                AddButtons(form, buttons);
            }
            return buttons;
        }

        private static void AddButtons(Control parent, ArrayList buttons)
        {
            foreach (Control ctl in parent.Controls)
            {
                if (ctl is Button || ctl is Janus.Windows.EditControls.UIButton)
                {
                    buttons.Add(ctl);
                }
                AddButtons(ctl, buttons);
            }
        }
    }
}
