/*
 * Rewrites the captions and texts of DevExpress controls and their inner parts from a name-keyed
 * dictionary. It recognises controls by full type-name strings, walks their collections through
 * dynamic binding, and reads and writes string properties by reflection, so no DevExpress type is
 * named in code. For each part, its Name (or a key derived from the owning control's Name) goes to
 * Lookup with the current text, the shared result object and a label. A returned value that
 * differs from the current one is written back, and res.AppliedChanges is incremented. The generic
 * Properties.Caption and Properties.Items pass then runs for any control that has a Properties
 * member.
 */
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

public static partial class DbNameTranslationManager
{
    // ============================== DevExpress dinamico ==============================
    private static void TryDevExpressOnControl(Control control, IReadOnlyDictionary<string, string> dict, TranslationResult res, bool verbose)
    {
        // Any exception from dynamic binding or reflection lands in the empty catch. The remaining
        // branches for this control are skipped, but values already set by SetValue stay applied.
        try
        {
            // The match is on the exact full name, so a subclass of these controls skips every
            // type-specific branch and only reaches the generic Properties block below.
            string tn = control.GetType().FullName ?? "";

            // LayoutControl items
            if (tn == "DevExpress.XtraLayout.LayoutControl")
            {
                // Items is resolved at run time. If it is missing, a binder exception ends the
                // pass through the catch.
                dynamic lc = control;
                foreach (var item in lc.Items)
                {
                    // The item's Name is the dictionary key, so items with no Name property, or a
                    // blank one, are left untouched.
                    PropertyInfo nameP = item.GetType().GetProperty("Name");
                    if (nameP == null) continue;
                    // "as string" turns a non-string Name into null, which the blank check then
                    // skips.
                    string key = nameP.GetValue(item, null) as string;
                    if (string.IsNullOrWhiteSpace(key)) continue;

                    PropertyInfo textP = item.GetType().GetProperty("Text");
                    // Text must be declared as string, so writing the string back through SetValue
                    // matches the property type.
                    if (textP != null && textP.PropertyType == typeof(string))
                    {
                        string cur = textP.GetValue(item, null) as string;
                        // The label combines the runtime type name, key and property, for example
                        // "SomeItem(lciCode).Text", and is handed to Lookup together with the
                        // verbose flag.
                        string newv = Lookup(dict, key, cur, res, verbose, (item.GetType().Name + "(" + key + ").Text"));
                        // Only a differing value is written, so AppliedChanges counts real writes
                        // rather than lookups.
                        if (!StringEquals(cur, newv))
                        {
                            textP.SetValue(item, newv, null);
                            res.AppliedChanges++;
                        }
                    }
                }
            }

            // XtraTabControl pages
            if (tn == "DevExpress.XtraTab.XtraTabControl")
            {
                dynamic tab = control;
                foreach (var pageObj in tab.TabPages)
                {
                    PropertyInfo nameP = pageObj.GetType().GetProperty("Name");
                    // A missing Name property gives a null key here, which is skipped the same way
                    // as a blank name.
                    string key = nameP != null ? nameP.GetValue(pageObj, null) as string : null;
                    if (string.IsNullOrWhiteSpace(key)) continue;

                    dynamic page = pageObj;
                    // The explicit cast means a non-string Text throws and ends the whole pass for
                    // this control.
                    string cur = (string)page.Text;
                    string newv = Lookup(dict, key, cur, res, verbose, (page.GetType().Name + "(" + key + ").Text"));
                    if (!StringEquals(cur, newv))
                    {
                        page.Text = newv;
                        res.AppliedChanges++;
                    }
                }
            }

            // GridControl: views, columns, bands
            if (tn == "DevExpress.XtraGrid.GridControl")
            {
                dynamic gc = control;
                // Columns are handled for every view in ViewCollection, whatever its type; bands
                // are handled only for the banded view type checked below.
                foreach (var view in gc.ViewCollection)
                {
                    // Columns (BandedGridColumn incluso)
                    foreach (var col in view.Columns)
                    {
                        PropertyInfo nameP = col.GetType().GetProperty("Name");
                        if (nameP == null) continue;
                        string key = nameP.GetValue(col, null) as string;
                        if (string.IsNullOrWhiteSpace(key)) continue;

                        PropertyInfo capP = col.GetType().GetProperty("Caption");
                        if (capP != null)
                        {
                            string cur = capP.GetValue(col, null) as string;
                            string newcap = Lookup(dict, key, cur, res, verbose, col.GetType().Name + "(" + key + ").Caption");
                            if (!StringEquals(cur, newcap))
                            {
                                capP.SetValue(col, newcap, null);
                                res.AppliedChanges++;
                            }
                        }
                    }

                    // A view type derived from BandedGridView has a different FullName, so its
                    // bands are skipped, though its columns were already handled above.
                    string viewType = view.GetType().FullName ?? "";

                    // Bandas (XtraGrid.Views.BandedGrid.BandedGridView)
                    if (viewType == "DevExpress.XtraGrid.Views.BandedGrid.BandedGridView")
                    {
                        dynamic banded = view;
                        foreach (var band in banded.Bands)
                        {
                            PropertyInfo nameP = band.GetType().GetProperty("Name");
                            if (nameP == null) continue;
                            string key = nameP.GetValue(band, null) as string;
                            if (string.IsNullOrWhiteSpace(key)) continue;

                            PropertyInfo capP = band.GetType().GetProperty("Caption");
                            if (capP != null)
                            {
                                string cur = capP.GetValue(band, null) as string;
                                // Bands use the same Name-to-Caption rule as columns, so a band
                                // and a column sharing a Name receive the same dictionary entry.
                                string newv = Lookup(dict, key, cur, res, verbose, band.GetType().Name + "(" + key + ").Caption");
                                if (!StringEquals(cur, newv))
                                {
                                    capP.SetValue(band, newv, null);
                                    res.AppliedChanges++;
                                }
                            }
                        }
                    }
                }
            }

            // TreeList
            if (tn == "DevExpress.XtraTreeList.TreeList")
            {
                // TreeList columns follow the grid column pattern: key from Name, value into
                // Caption.
                dynamic tl = control;
                foreach (var col in tl.Columns)
                {
                    PropertyInfo nameP = col.GetType().GetProperty("Name");
                    if (nameP == null) continue;
                    string key = nameP.GetValue(col, null) as string;
                    if (string.IsNullOrWhiteSpace(key)) continue;

                    PropertyInfo capP = col.GetType().GetProperty("Caption");
                    if (capP != null)
                    {
                        string cur = capP.GetValue(col, null) as string;
                        string newcap = Lookup(dict, key, cur, res, verbose, col.GetType().Name + "(" + key + ").Caption");
                        if (!StringEquals(cur, newcap))
                        {
                            capP.SetValue(col, newcap, null);
                            res.AppliedChanges++;
                        }
                    }
                }
            }

            // Genericitos DevExpress: Properties.Caption / Items.Description
            PropertyInfo propsP = control.GetType().GetProperty("Properties");
            // This block runs for every control passed in, including those already handled by the
            // branches above.
            if (propsP != null)
            {
                object propsObj = propsP.GetValue(control, null);
                if (propsObj != null)
                {
                    PropertyInfo captionP = propsObj.GetType().GetProperty("Caption");
                    // The key here is the control's own Name, not a name on the Properties object.
                    if (captionP != null && !string.IsNullOrWhiteSpace(control.Name))
                    {
                        string cur = captionP.GetValue(propsObj, null) as string;
                        string newv = Lookup(dict, control.Name, cur, res, verbose, propsObj.GetType().Name + "(" + control.Name + ").Caption");
                        if (!StringEquals(cur, newv))
                        {
                            captionP.SetValue(propsObj, newv, null);
                            res.AppliedChanges++;
                        }
                    }

                    PropertyInfo itemsP = propsObj.GetType().GetProperty("Items");
                    if (itemsP != null)
                    {
                        var items = itemsP.GetValue(propsObj, null) as IEnumerable;
                        // idx advances for every enumerated item, including items with neither
                        // property. Keys therefore stay tied to position: the third item of
                        // "cboStatus" is keyed "cboStatus__item2".
                        int idx = 0;
                        if (items != null)
                        {
                            foreach (var it in items)
                            {
                                string key = control.Name + "__item" + idx.ToString();
                                idx++;

                                PropertyInfo descP = it.GetType().GetProperty("Description");
                                // Description is preferred, and Caption is used only when the item
                                // type has no Description property.
                                if (descP == null) descP = it.GetType().GetProperty("Caption"); // para algunos item types
                                if (descP != null)
                                {
                                    string cur = descP.GetValue(it, null) as string;
                                    // Because the label shows "Description/Caption", it does not
                                    // say which of the two properties was actually found.
                                    string newv = Lookup(dict, key, cur, res, verbose, it.GetType().Name + "(" + key + ").Description/Caption");
                                    if (!StringEquals(cur, newv))
                                    {
                                        descP.SetValue(it, newv, null);
                                        res.AppliedChanges++;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        catch { }
    }
}
