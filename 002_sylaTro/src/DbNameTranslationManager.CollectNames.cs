/*
 * Gathers every non-blank design-time name found on a Windows Forms form into one sorted list with
 * no duplicates. It walks the control tree from the form down and adds the names of tab pages and
 * grid columns. For DevExpress layout, tab, grid and tree-list controls, matched by full type
 * name, it also adds item, page, column and band names. After the walk it scans the form's
 * component container for ribbon, accordion and grid parts. A single case-insensitive set gathers
 * all names, so a name reached twice is stored once.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

public static partial class DbNameTranslationManager
{
    public static List<string> CollectAllNames(Form form)
    {
        // A null form gives an empty list, not an exception.
        if (form == null) return new List<string>();

        // Names differing only in case count as one, so "btnOk" and "BTNOK" keep whichever was
        // added first.
        var names = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        // Form
        if (!string.IsNullOrWhiteSpace(form.Name)) names.Add(form.Name);

        // Recorrido del árbol visual
        Action<Control> walk = null;
        // The delegate is declared as null first so the lambda can call itself for nested
        // containers.
        walk = (parent) =>
        {
            // Only direct children are listed here; deeper levels are reached through the
            // recursive call at the end of the loop body.
            foreach (Control c in parent.Controls)
            {
                // Nombre del control
                if (!string.IsNullOrWhiteSpace(c.Name)) names.Add(c.Name);

                // Nombres de páginas de tabs
                if (c is TabControl tc)
                {
                    // Tab pages are also children of the TabControl and get visited by the
                    // recursion, so these names are added twice and the set keeps one.
                    foreach (TabPage tp in tc.TabPages)
                        if (!string.IsNullOrWhiteSpace(tp.Name)) names.Add(tp.Name);
                }

                // Nombres de columnas de DataGridView
                if (c is DataGridView dgv)
                {
                    // Grid columns are not controls, so this is the only place their names are
                    // collected.
                    foreach (DataGridViewColumn col in dgv.Columns)
                        if (!string.IsNullOrWhiteSpace(col.Name)) names.Add(col.Name);
                }
                {
                    // === Dev Express - Dirigidos por Tipo (soft) ===
                    try
                    {
                        // Matching on the full type-name string keeps this code free of any
                        // compile-time reference to DevExpress; all member access below goes
                        // through dynamic binding.
                        var tname = c.GetType().FullName ?? "";

                        // LayoutControl
                        if (tname == "DevExpress.XtraLayout.LayoutControl")
                        {
                            // Dynamic binding resolves Items at run time; if the member is
                            // missing, the exception lands in the catch below and the remaining
                            // DevExpress checks for this control are skipped.
                            dynamic lc = c;
                            // Items: LayoutControlItem / TabbedGroup / Group
                            foreach (dynamic item in lc.Items)
                            {
                                // Name is read through reflection, so an item type without a Name
                                // property contributes nothing.
                                var itemType = item.GetType();
                                // Nombre interno del item
                                PropertyInfo pName = itemType.GetProperty("Name");
                                // A Name that is not a string becomes null through the as cast and
                                // is skipped by the blank check.
                                string n = pName != null ? pName.GetValue(item, null) as string : null;
                                if (!string.IsNullOrWhiteSpace(n)) names.Add(n);
                            }
                        }

                        // XtraTabControl
                        if (tname == "DevExpress.XtraTab.XtraTabControl")
                        {
                            dynamic tabs = c;
                            // Each XtraTabControl page adds its own Name; pages without one are
                            // skipped.
                            foreach (dynamic page in tabs.TabPages)
                            {
                                var pageType = page.GetType();
                                PropertyInfo pName = pageType.GetProperty("Name");
                                string n = pName != null ? pName.GetValue(page, null) as string : null;
                                if (!string.IsNullOrWhiteSpace(n)) names.Add(n);
                            }
                        }

                        // GridControl (Bands + Columns)
                        if (tname == "DevExpress.XtraGrid.GridControl")
                        {
                            dynamic grid = c;
                            // Every view registered on the grid is scanned, not only the main
                            // view, so detail views add their column names too.
                            foreach (dynamic v in grid.ViewCollection)
                            {
                                // columnas
                                foreach (dynamic col in v.Columns)
                                {
                                    var colType = col.GetType();
                                    PropertyInfo pName = colType.GetProperty("Name");
                                    string n = pName != null ? pName.GetValue(col, null) as string : null;
                                    if (!string.IsNullOrWhiteSpace(n)) names.Add(n);
                                }
                                // bandas (si es banded)
                                string viewTypeName = (v.GetType().FullName ?? "");
                                // The check is an exact full-name match, so only views of
                                // precisely this type have their bands read.
                                if (viewTypeName == "DevExpress.XtraGrid.Views.BandedGrid.BandedGridView")
                                {
                                    foreach (dynamic b in v.Bands)
                                    {
                                        var bType = b.GetType();
                                        PropertyInfo pName = bType.GetProperty("Name");
                                        string n = pName != null ? pName.GetValue(b, null) as string : null;
                                        if (!string.IsNullOrWhiteSpace(n)) names.Add(n);
                                    }
                                }
                            }
                        }

                        // TreeList
                        if (tname == "DevExpress.XtraTreeList.TreeList")
                        {
                            dynamic tl = c;
                            // TreeList columns follow the same reflection read of Name as the grid
                            // columns.
                            foreach (dynamic col in tl.Columns)
                            {
                                var colType = col.GetType();
                                PropertyInfo pName = colType.GetProperty("Name");
                                string n = pName != null ? pName.GetValue(col, null) as string : null;
                                if (!string.IsNullOrWhiteSpace(n)) names.Add(n);
                            }
                        }
                    }
                    catch
                    {
                        // Si no es DevExpress, simplemente ignoramos esta sección
                    }
                }

                // The recursion sits outside the try block, so children are still walked when the
                // DevExpress section fails for their parent.
                if (c.HasChildren) walk(c);
            }
        };
        // The walk starts at the form, so the form's own Controls collection is the first level
        // visited.
        walk(form);

        // ComponentTray (menús, timers, tooltips, ribbon, bindingsource, etc.)
        var container = TryGetComponentsContainer(form);
        // When no container is returned, only names from the control tree end up in the result.
        if (container != null)
        {
            foreach (IComponent comp in container.Components)
            {
                // Null entries are skipped before GetType is called on them.
                if (comp == null) continue;
                // Tray components are not controls, so their names are read through a reflected
                // Name property.
                PropertyInfo pCompName = comp.GetType().GetProperty("Name");
                string compName = pCompName != null ? pCompName.GetValue(comp, null) as string : null;
                if (!string.IsNullOrWhiteSpace(compName)) names.Add(compName);

                // === Dev Express - componentes no visuales ===
                try
                {
                    var tname = comp.GetType().FullName ?? "";

                    // Ribbon
                    if (tname == "DevExpress.XtraBars.Ribbon.RibbonControl")
                    {
                        dynamic ribbon = comp;
                        foreach (dynamic page in ribbon.Pages)
                        {
                            // The property lookup runs twice, once for the null test and once to
                            // read the value; a page with no Name still has its groups scanned.
                            string pageName = page.GetType().GetProperty("Name") != null ? page.GetType().GetProperty("Name").GetValue(page, null) as string : null;
                            if (!string.IsNullOrWhiteSpace(pageName)) names.Add(pageName);
                            // Ribbon groups are nested inside each page, so they are gathered in
                            // the same pass as their page.
                            foreach (dynamic grp in page.Groups)
                            {
                                string grpName = grp.GetType().GetProperty("Name") != null ? grp.GetType().GetProperty("Name").GetValue(grp, null) as string : null;
                                if (!string.IsNullOrWhiteSpace(grpName)) names.Add(grpName);
                            }
                        }
                        // Items del ribbon
                        foreach (dynamic item in ribbon.Items)
                        {
                            // Ribbon items form a separate collection from the pages and groups,
                            // so they are scanned in a second loop.
                            string itemName = item.GetType().GetProperty("Name") != null ? item.GetType().GetProperty("Name").GetValue(item, null) as string : null;
                            if (!string.IsNullOrWhiteSpace(itemName)) names.Add(itemName);
                        }
                    }
                    // AccordionControl
                    else if (tname == "DevExpress.XtraBars.Navigation.AccordionControl")
                    {
                        dynamic acc = comp;
                        // The accordion's elements and the shared set are passed on, so names
                        // found there join the same deduplicated result.
                        CollectAccordionNames(acc.Elements, names);
                    }
                    // GridControl
                    if (tname == "DevExpress.XtraGrid.GridControl")
                    {
                        // This repeats the grid scan from the control walk for a grid reached as a
                        // container component; any name seen in both places is stored once.
                        dynamic grid = comp;
                        foreach (dynamic v in grid.ViewCollection)
                        {
                            // columnas
                            foreach (dynamic col in v.Columns)
                            {
                                var colType = col.GetType();
                                PropertyInfo pName = colType.GetProperty("Name");
                                string n = pName != null ? pName.GetValue(col, null) as string : null;
                                if (!string.IsNullOrWhiteSpace(n)) names.Add(n);
                            }
                            // bandas (si es banded)
                            string viewTypeName = (v.GetType().FullName ?? "");
                            // As in the control walk, bands are read only when the view's type
                            // name matches exactly.
                            if (viewTypeName == "DevExpress.XtraGrid.Views.BandedGrid.BandedGridView")
                            {
                                foreach (dynamic b in v.Bands)
                                {
                                    var bType = b.GetType();
                                    PropertyInfo pName = bType.GetProperty("Name");
                                    string n = pName != null ? pName.GetValue(b, null) as string : null;
                                    if (!string.IsNullOrWhiteSpace(n)) names.Add(n);
                                }
                            }
                        }
                    }
                    
                }
                catch
                {
                    // No es DevExpress o la reflexión falla: ignorar silenciosamente
                }
            }
        }

        // The final sort uses the same case-insensitive comparer as the set, so names differing
        // only in case sit together in a stable order.
        return names.OrderBy(x => x, StringComparer.OrdinalIgnoreCase).ToList();
    }
}
