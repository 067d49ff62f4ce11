/*
 * Finds a form's component container through reflection, and walks an accordion-style element tree
 * recursively, passing each element to SetTextOrCaption with one shared dictionary and result,
 * then descending into its Elements children.
 */
using DevExpress.XtraBars.Navigation;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Reflection;
using System.Windows.Forms;

public static partial class DbNameTranslationManager
{
    // ================== Detección y recorrido ==================

    private static IContainer TryGetComponentsContainer(Form form)
    {
        // Only a non-public instance field named "components" on the form's runtime type is found;
        // if it is missing or its value is not an IContainer, null is returned.
        var fi = form.GetType().GetField("components", BindingFlags.Instance | BindingFlags.NonPublic);
        if (fi == null) return null;
        return fi.GetValue(form) as IContainer;
    }

    private static void TranslateAccordionElementByName(object el,
                                                        IReadOnlyDictionary<string, string> dict,
                                                        TranslationResult res,
                                                        bool verbose)
    {
        // A failure inside this element is swallowed here, so it skips only this element's
        // remaining work while the parent's loop continues with the next sibling.
        try
        {
            // Texto/Caption del ítem (lo que se ve)
            SetTextOrCaption(el, dict,
                             el,
                             res,
                             verbose);

            // Hijos: propiedad Elements
            var pe = el.GetType().GetProperty("Elements");
            if (pe != null)
            {
                // A null or non-enumerable Elements value means no descent.
                var children = pe.GetValue(el, null) as System.Collections.IEnumerable;
                if (children != null)
                {
                    foreach (var child in children)
                        TranslateAccordionElementByName(child, dict, res, verbose);
                }
            }
        }
        catch { /* best-effort */ }
    }
}
