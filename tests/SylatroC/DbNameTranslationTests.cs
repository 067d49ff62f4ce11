/*
 * Checks the form translation helpers on plain WinForms controls. ProcessControls replaces control
 * texts from a dictionary, CollectAllNames gathers control names from the whole tree, and
 * ApplyByLanguageId validates its arguments.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace Tests.SylatroC
{
    public class DbNameTranslationTests
    {
        [Fact]
        public void ProcessControls_translates_visible_texts_at_any_depth_and_keeps_misses()
        {
            using (var form = new Form())
            {
                var panel = new Panel();
                var lbl = new Label { Text = "Guardar" };
                var btn = new Button { Text = "Salir" };
                panel.Controls.Add(lbl);
                form.Controls.Add(panel);
                form.Controls.Add(btn);
                // The dictionary ignores case, so "Guardar" finds the key "guardar"; the value for
                // "Salir" is a single space.
                var dict = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase) { ["guardar"] = "Save", ["Salir"] = " " };
                // Only the form's direct children are passed, so the label inside the panel is
                // reached by ProcessControls walking down by itself.
                foreach (Control c in form.Controls) DbNameTranslationManager.ProcessControls(c, dict);
                Assert.Equal("Save", lbl.Text);
                Assert.Equal("Salir", btn.Text); // a blank translation keeps the old text
            }
        }

        [Fact]
        public void CollectAllNames_walks_tree_tabs_and_grid_columns_once_each_sorted()
        {
            using (var form = new Form { Name = "frmMain" })
            {
                var tabs = new TabControl { Name = "tabs" };
                var page = new TabPage { Name = "pgDatos" };
                tabs.TabPages.Add(page);
                var grid = new DataGridView { Name = "grid" };
                grid.Columns.Add("colPeso", "Peso");
                page.Controls.Add(grid);
                // This label has the form's name in other case; the expected list holds frmMain
                // once, in the form's spelling.
                page.Controls.Add(new Label { Name = "FRMMAIN" });
                form.Controls.Add(tabs);
                // Column names are collected, not header texts, so colPeso appears and Peso does
                // not.
                Assert.Equal(new[] { "colPeso", "frmMain", "grid", "pgDatos", "tabs" }, DbNameTranslationManager.CollectAllNames(form));
            }
        }

        [Fact]
        public void ApplyByLanguageId_needs_a_connection_string_for_a_form()
        {
            // With no form, nothing is applied and no connection string is needed; with a form, a
            // blank string throws.
            Assert.Equal(0, DbNameTranslationManager.ApplyByLanguageId(null, null, 3).AppliedChanges);
            using (var form = new Form())
                Assert.Throws<ArgumentNullException>(() => DbNameTranslationManager.ApplyByLanguageId(form, " ", 3));
        }
    }
}
