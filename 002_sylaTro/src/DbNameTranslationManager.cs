/*
 * Translates the visible text of a Windows Forms form from name/value resources stored in SQL
 * Server for one language. ApplyByLanguageId loads a case-insensitive dictionary for the language
 * id and reuses it from _cache on later calls. It then walks the form, its controls, tab pages,
 * grid columns, menu, tool strip and context menu items, and the DevExpress components. For each
 * object it uses the object's Name as the key and writes the result to Text or Caption through
 * reflection, counting hits, misses and changes in a TranslationResult. A second pass,
 * ProcessControls, then uses each control's current text as the key. The reflection helpers turn
 * getters and setters that throw NotImplementedException into skipped properties instead of
 * errors.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

public static partial class DbNameTranslationManager
{
    /// <summary>
    /// Walks the tree depth-first with an explicit stack and yields every descendant but not parent
    /// itself. Siblings are yielded in collection order, but their subtrees are expanded
    /// last-pushed first: for children A and B, where A has child A1, the order is A, B, then B's
    /// children, then A1.
    /// </summary>
    public static IEnumerable<Control> GetAllControls(Control parent)
    {
        var stack = new Stack<Control>();
        stack.Push(parent);

        while (stack.Count > 0)
        {
            var c = stack.Pop();
            foreach (Control child in c.Controls)
            {
                yield return child;
                stack.Push(child);
            }
        }
    }

    /// <summary>
    /// Prefers a writable string Text property and touches Caption only when no such Text exists.
    /// An empty newValue returns early, so this method can never clear a text.
    /// </summary>
    public static void SetTextOrCaption(object control, string newValue)
    {
        if (control == null || string.IsNullOrEmpty(newValue)) return;

        var type = control.GetType();

        var textProp = type.GetProperty("Text");
        if (textProp != null && textProp.PropertyType == typeof(string) && textProp.CanWrite)
        {
            textProp.SetValue(control, newValue, null);
            return;
        }

        var captionProp = type.GetProperty("Caption");
        if (captionProp != null && captionProp.PropertyType == typeof(string) && captionProp.CanWrite)
        {
            captionProp.SetValue(control, newValue, null);
            return;
        }
    }
    /// <summary>
    /// Returns true whenever a public readable string property exists and its getter does not
    /// throw, even if the value it reads is null. A getter that throws is reported as absent rather
    /// than passing the exception on.
    /// </summary>
    private static bool TryGetStringProperty(object obj, string propName, out string value)
    {
        value = null;
        if (obj == null) return false;

        var t = obj.GetType();
        var p = t.GetProperty(propName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);
        if (p == null || p.PropertyType != typeof(string) || !p.CanRead) return false;

        try
        {
            value = p.GetValue(obj, null) as string;
            return true;
        }
        catch (TargetInvocationException tex) when (tex.InnerException is NotImplementedException)
        {
            Debug.WriteLine($"[i18n] {t.Name}.{propName} getter => NotImplemented, skipped.");
            return false;
        }
        catch (NotImplementedException)
        {
            Debug.WriteLine($"[i18n] {t.Name}.{propName} getter => NotImplemented, skipped.");
            return false;
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// Returns true when the property can be written, even if nothing changed; changed is true only
    /// when the value differs ordinally, with null treated as empty.
    /// </summary>
    private static bool TrySetStringProperty(object obj, string propName, string newValue, out bool changed)
    {
        changed = false;
        if (obj == null) return false;

        var t = obj.GetType();
        var p = t.GetProperty(propName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);
        if (p == null || p.PropertyType != typeof(string) || !p.CanWrite) return false;

        try
        {
            var cur = p.GetValue(obj, null) as string;
            if (!string.Equals(cur ?? "", newValue ?? "", StringComparison.Ordinal))
            {
                p.SetValue(obj, newValue, null);
                changed = true;
            }
            return true;
        }
        catch (TargetInvocationException tex) when (tex.InnerException is NotImplementedException)
        {
            Debug.WriteLine($"[i18n] {t.Name}.{propName} setter => NotImplemented, skipped.");
            return false;
        }
        catch (NotImplementedException)
        {
            Debug.WriteLine($"[i18n] {t.Name}.{propName} setter => NotImplemented, skipped.");
            return false;
        }
        catch
        {
            return false;
        }
    }
    private static string SafeGetTextOrCaption(object obj)
    {
        if (obj == null) return string.Empty;

        // Text is used only when it is non-empty; an empty Text falls through to Caption.
        if (TryGetStringProperty(obj, "Text", out var v1) && !string.IsNullOrEmpty(v1)) return v1;
        if (TryGetStringProperty(obj, "Caption", out var v2) && !string.IsNullOrEmpty(v2)) return v2;

        return string.Empty;
    }

    private static bool SafeSetTextOrCaption(object ownerForKey, object targetForTextCaption, string newValue)
    {
        if (targetForTextCaption == null) return false;

        // Caption is tried only when writing Text failed outright. If Text exists but already
        // holds newValue, the result is false and Caption is never touched.
        if (TrySetStringProperty(targetForTextCaption, "Text", newValue, out bool changedText)) return changedText;
        if (TrySetStringProperty(targetForTextCaption, "Caption", newValue, out bool changedCap)) return changedCap;

        return false;
    }
    /// <summary>
    /// Climbs the Parent chain and stops at the nearest container whose full type name matches one
    /// of the two layout controls. It then asks that container for the layout item wrapping c by
    /// calling GetItemByControl through reflection.
    /// </summary>
    private static object TryGetLayoutItemForControl(Control c)
    {
        // Hacemos subida segura usando c.Parent (Control) para encontrar el LayoutControl contenedor.
        Control parent = c?.Parent;
        while (parent != null)
        {
            string ptn = parent.GetType().FullName ?? "";

            if (ptn == "DevExpress.XtraLayout.LayoutControl" ||
                ptn == "DevExpress.XtraDataLayout.DataLayoutControl")
            {
                var mi = parent.GetType().GetMethod("GetItemByControl", new Type[] { typeof(Control) });
                if (mi != null)
                {
                    try
                    {
                        return mi.Invoke(parent, new object[] { c });
                    }
                    catch
                    {
                        return null;
                    }
                }
                // A matching container without that method ends the search, so outer layout
                // containers are not consulted.
                return null;
            }

            parent = parent.Parent;
        }

        return null;
    }

    private static bool TryGetLayoutText(Control c, out string text)
    {
        text = null;
        object item = TryGetLayoutItemForControl(c);
        if (item == null) return false;

        if (TryGetStringProperty(item, "Text", out text) && !string.IsNullOrEmpty(text))
            return true;
        if (TryGetStringProperty(item, "Caption", out text) && !string.IsNullOrEmpty(text))
            return true;

        return false;
    }

    /// <summary>
    /// Tries the object's own Text, then its Caption, then the text of the layout item that wraps a
    /// control. On failure, value is reset to null so that no empty string from an earlier attempt
    /// leaks out.
    /// </summary>
    private static bool TryGetTextOrCaption(object obj, out string value)
    {
        value = null;
        if (obj == null) return false;

        if (TryGetStringProperty(obj, "Text", out value) && !string.IsNullOrEmpty(value))
            return true;
        if (TryGetStringProperty(obj, "Caption", out value) && !string.IsNullOrEmpty(value))
            return true;

        var c = obj as Control;
        if (c != null && TryGetLayoutText(c, out value) && !string.IsNullOrEmpty(value))
            return true;

        value = null;
        return false;
    }

    public static string GetTextOrCaption(object control)
    {
        if (control == null) return string.Empty;

        var type = control.GetType();

        var textProp = type.GetProperty("Text");
        // When Text is readable, the full fallback chain through Caption and layout text is used.
        // Caption is read directly only for types without a readable Text.
        if (textProp != null && textProp.PropertyType == typeof(string) && textProp.CanRead)
        {
            TryGetTextOrCaption(control, out string value);
            return value ?? string.Empty;
        }

        var captionProp = type.GetProperty("Caption");
        if (captionProp != null && captionProp.PropertyType == typeof(string) && captionProp.CanRead)
        {
            var val = captionProp.GetValue(control, null) as string;
            if (!string.IsNullOrEmpty(val)) return val;
        }
        return string.Empty;
    }

    public static TranslationResult ApplyByLanguageId(Form form, string connectionString, int languageId, bool verbose = false)
    {
        var result = new TranslationResult { LanguageId = languageId };
        // A null form yields an empty result that carries only the language id. A blank connection
        // string throws before any database access.
        if (form == null) return result;
        if (string.IsNullOrWhiteSpace(connectionString)) throw new ArgumentNullException(nameof(connectionString));

        var dict = LoadByLanguageId(connectionString, languageId);

        if (verbose)
            Debug.WriteLine($"[i18n] LanguageId={languageId}, resources loaded={dict.Count}");

        // Layout is suspended so the many text changes cause one relayout at the end instead of
        // one per control.
        form.SuspendLayout();
        if (!string.IsNullOrWhiteSpace(form.Name))
            SetTextOrCaption(form, dict, form, result, verbose);

        TranslateControlTree(form, dict, result, verbose);
        TranslateMenuAndToolStrips(form, dict, result, verbose);
        TranslateDevExpressComponents(form, dict, result, verbose);
        // This second pass runs after the name-keyed passes, so it looks up the already translated
        // text. For example, a button named btnSave is first set to "Guardar" by name; here
        // "Guardar" is used as a key and is kept if no such key exists. The pass does not update
        // the result counters.
        foreach (Control item in form.Controls)
        {
            
           
            ProcessControls(item, dict);
        }
        form.ResumeLayout(true);
        form.PerformLayout();

        if (verbose)
        {
            Debug.WriteLine($"[i18n] Lookups={result.TotalLookups}, Applied={result.AppliedChanges}, Missing={result.MissingKeys}");
        }

        return result;
    }

    /// <summary>
    /// Recursive pre-order walk that applies the text-keyed translation to parent and every
    /// descendant.
    /// </summary>
    public static void ProcessControls(Control parent ,IReadOnlyDictionary<string, string> dict)
    {
        Searchcontrolcon(parent, dict);
        foreach (Control control in parent.Controls)
        {
            ProcessControls(control, dict);
        }
       
    }
        private static void Searchcontrolcon(Control c, IReadOnlyDictionary<string, string> dict)
    {
        var oldText = SafeGetTextOrCaption(c);

        // Controls whose text is blank are left alone. A missing key, or a key mapped to a blank
        // value, keeps the old text.
        if (!string.IsNullOrWhiteSpace(oldText)) 
        {


            string text = "";
            dict.TryGetValue(oldText, out text);
            if (string.IsNullOrWhiteSpace(text))
            {
                text = oldText;
            }
            DbNameTranslationManager.SetTextOrCaption(c, text);
            
        }
    }

    /// <summary>
    /// Resolves the language id first, then delegates, so an unknown culture throws before the form
    /// is touched.
    /// </summary>
    public static TranslationResult ApplyByCultureOrCode(Form form, string connectionString, string cultureOrCode, bool verbose = false)
    {
        int langId = ResolveLanguageId(connectionString, cultureOrCode);
        return ApplyByLanguageId(form, connectionString, langId, verbose);
    }

    // === Helpers DB ===
    static int ResolveLanguageId(string con, string cultureOrCode)
    {
        // A numeric string such as "3" is taken as the id directly and never queried.
        if (int.TryParse(cultureOrCode, out int asInt)) return asInt;

        using (var cn = new SqlConnection(con))
        using (var cmd = new SqlCommand("SELECT TOP(1) Id FROM Languages WITH (NOLOCK) WHERE Culture=@v OR Code=@v;", cn))
        {
            cmd.Parameters.Add("@v", System.Data.SqlDbType.NVarChar, 20).Value = cultureOrCode;
            cn.Open();
            var o = cmd.ExecuteScalar();
            // No matching row is an error rather than a silent fallback to some default language.
            if (o == null || o == DBNull.Value) throw new InvalidOperationException($"No existe LanguageId para '{cultureOrCode}'.");
            return Convert.ToInt32(o);
        }
    }

    static IReadOnlyDictionary<string, string> LoadByLanguageId(string con, int langId)
    {
        // After the first load for an id, later calls return the stored dictionary without
        // querying the database.
        if (_cache.TryGetValue(langId, out var cached)) return cached;

        var dict = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        using (var cn = new SqlConnection(con))
        using (var cmd = new SqlCommand("SELECT Name, Value FROM LanguageResources WITH (NOLOCK) WHERE LanguageId = @Id;", cn))
        {
            cmd.Parameters.Add("@Id", System.Data.SqlDbType.Int).Value = langId;
            cn.Open();

            using (var rd = cmd.ExecuteReader())
            {
                while (rd.Read())
                {
                    // Rows with a null or whitespace name are dropped, and a null value becomes
                    // "". Because keys ignore case, "BtnOk" and "btnok" collide, and the row read
                    // last wins.
                    var name = rd["Name"] == DBNull.Value ? null : rd["Name"].ToString();
                    var val = rd["Value"] == DBNull.Value ? "" : rd["Value"].ToString();
                    if (!string.IsNullOrWhiteSpace(name)) dict[name] = val ?? "";
                }
            }
        }

        var ro = new Dictionary<string, string>(dict, StringComparer.OrdinalIgnoreCase);
        _cache[langId] = ro;
        return ro;
    }

    // Retorna el texto traducido o el fallback y actualiza res con contadores
    static string Lookup(IReadOnlyDictionary<string, string> dict, string name, string fallback, TranslationResult res, bool verbose, string ownerInfo)
    {
        // TotalLookups counts every call, hits and misses alike.
        res.TotalLookups++;

        if (!string.IsNullOrWhiteSpace(name) && dict.TryGetValue(name, out var val))
        {
            if (verbose) Debug.WriteLine($"[i18n] HIT   name={name} owner={ownerInfo} => '{val}'");
            // Stored values are never null, so a hit with an empty value blanks the target text.
            return val ?? fallback;
        }

        // MissingKeys counts each miss, including repeats and blank names. MissingKeysList holds
        // each non-blank name once, compared without regard to case.
        res.MissingKeys++;
        if (!string.IsNullOrWhiteSpace(name) && !res.MissingKeysList.Contains(name, StringComparer.OrdinalIgnoreCase))
            res.MissingKeysList.Add(name);

        if (verbose) Debug.WriteLine($"[i18n] MISS  name={name} owner={ownerInfo} (kept='{fallback}')");
        return fallback;
    }

    // setter seguro: retorna cuántos cambios aplicó; actualiza res
    static int SetTextOrCaption(object owner, IReadOnlyDictionary<string, string> dict, object targetForTextCaption, TranslationResult res, bool verbose)
    {
        if (owner == null || targetForTextCaption == null) return 0;

        // owner = el objeto cuyo Name usamos de clave (puede ser el Form o un Panel/Button, etc.)
        var ownerNameProp = owner.GetType().GetProperty("Name", BindingFlags.Public | BindingFlags.Instance);
        var ownerName = ownerNameProp != null ? ownerNameProp.GetValue(owner, null) as string : null;
        if (string.IsNullOrWhiteSpace(ownerName)) return 0;

        string ownerInfo = owner.GetType().Name + "(" + ownerName + ")";
        int applied = 0;

        // Text and Caption are handled independently, so an object exposing both costs two lookups
        // and can report up to two applied changes.
        var textProp = targetForTextCaption.GetType().GetProperty("Text", BindingFlags.Public | BindingFlags.Instance);
        if (textProp != null && textProp.PropertyType == typeof(string) && textProp.CanRead && textProp.CanWrite)
        {
            var cur = textProp.GetValue(targetForTextCaption, null) as string;
            var neu = Lookup(dict, ownerName, cur, res, verbose, ownerInfo + ".Text");
            // A miss returns the current value as the fallback, so it counts as no change; only a
            // differing hit is written.
            if (!StringEquals(cur, neu))
            {
                textProp.SetValue(targetForTextCaption, neu, null);
                applied++;
            }
        }

        var capProp = targetForTextCaption.GetType().GetProperty("Caption", BindingFlags.Public | BindingFlags.Instance);
        if (capProp != null && capProp.PropertyType == typeof(string) && capProp.CanRead && capProp.CanWrite)
        {
            var cur = capProp.GetValue(targetForTextCaption, null) as string;
            var neu = Lookup(dict, ownerName, cur, res, verbose, ownerInfo + ".Caption");
            if (!StringEquals(cur, neu))
            {
                capProp.SetValue(targetForTextCaption, neu, null);
                applied++;
            }
        }

        res.AppliedChanges += applied;
        return applied;
    }

    // comparación robusta de null/empty
    static bool StringEquals(string a, string b)
    {
        return string.Equals(a ?? "", b ?? "", StringComparison.Ordinal);
    }

        // === Recorridos de UI ===
    static void TranslateControlTree(Control parent, IReadOnlyDictionary<string, string> dict, TranslationResult res, bool verbose)
    {
        foreach (Control c in parent.Controls)
        {
            if (!string.IsNullOrWhiteSpace(c.Name))
                SetTextOrCaption(c, dict, c, res, verbose);

            // Tab pages are also children of the TabControl, so the recursion below visits them
            // again. That second lookup finds the text already set and changes nothing, but it
            // still adds to TotalLookups.
            if (c is TabControl tc)
            {
                foreach (TabPage tp in tc.TabPages)
                    if (!string.IsNullOrWhiteSpace(tp.Name))
                        SetTextOrCaption(tp, dict, tp, res, verbose);
            }

            // Grid columns are not controls, so their headers are keyed by column Name and handled
            // here explicitly.
            if (c is DataGridView dgv)
            {
                foreach (DataGridViewColumn col in dgv.Columns)
                {
                    if (string.IsNullOrWhiteSpace(col.Name)) continue;

                    string  ownerInfo = "DataGridViewColumn(" + col.Name + ")";
                    var newVal = Lookup(dict, col.Name, col.HeaderText, res, verbose, ownerInfo + ".HeaderText");
                    if (!StringEquals(col.HeaderText, newVal))
                    {
                        col.HeaderText = newVal;
                        res.AppliedChanges++;
                    }
                }
            }

            TryDevExpressOnControl(c, dict, res, verbose);
            // Recursion goes depth-first into every child that has children of its own.
            if (c.HasChildren) TranslateControlTree(c, dict, res, verbose);
        }
    }

    /// <summary>
    /// Only strips that are direct children of root are scanned. MenuStrip derives from ToolStrip,
    /// so menu items are processed in both loops; the second pass changes nothing but still counts
    /// lookups.
    /// </summary>
    static void TranslateMenuAndToolStrips(Control root, IReadOnlyDictionary<string, string> dict, TranslationResult res, bool verbose)
    {
        foreach (var menu in root.Controls.OfType<MenuStrip>())
            foreach (ToolStripItem it in menu.Items)
                TranslateToolStripItem(it, dict, res, verbose);

        foreach (var strip in root.Controls.OfType<ToolStrip>())
            foreach (ToolStripItem it in strip.Items)
                TranslateToolStripItem(it, dict, res, verbose);

        TraverseForContextMenus(root, dict, res, verbose);
    }

    /// <summary>
    /// Items without a Name keep their text, but their drop-down children are still visited.
    /// </summary>
    static void TranslateToolStripItem(ToolStripItem item, IReadOnlyDictionary<string, string> dict, TranslationResult res, bool verbose)
    {
        if (item == null) return;

        if (!string.IsNullOrWhiteSpace(item.Name))
        {
            string ownerInfo = "ToolStripItem(" + item.Name + ")";
            var newVal = Lookup(dict, item.Name, item.Text, res, verbose, ownerInfo + ".Text");
            if (!StringEquals(item.Text, newVal))
            {
                item.Text = newVal;
                res.AppliedChanges++;
            }
        }

        // Recurses through nested drop-down items to any depth.
        if (item is ToolStripDropDownItem dd && dd.DropDownItems != null && dd.DropDownItems.Count > 0)
            foreach (ToolStripItem sub in dd.DropDownItems)
                TranslateToolStripItem(sub, dict, res, verbose);
    }

    /// <summary>
    /// Checks the ContextMenuStrip of every descendant, but not that of parent itself. A menu
    /// shared by several controls is translated once per control that references it.
    /// </summary>
    static void TraverseForContextMenus(Control parent, IReadOnlyDictionary<string, string> dict, TranslationResult res, bool verbose)
    {
        foreach (Control c in parent.Controls)
        {
            if (c.ContextMenuStrip != null)
                foreach (ToolStripItem it in c.ContextMenuStrip.Items)
                    TranslateToolStripItem(it, dict, res, verbose);

            if (c.HasChildren) TraverseForContextMenus(c, dict, res, verbose);
        }
    }
}
