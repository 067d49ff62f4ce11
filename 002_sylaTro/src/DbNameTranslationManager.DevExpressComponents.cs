/*
 * Translates user-visible text on a form's non-visual components, the ones held in its components
 * container rather than in its control tree. Each component is matched by its exact runtime type
 * name, and its DevExpress members are reached only through dynamic binding and reflection.
 * Ribbon, bar manager, navbar, accordion and grid components pass their nested pages, groups,
 * items, columns and bands to SetTextOrCaption. Repository items that expose an Items list are
 * instead translated by keys built from the component's Name and each entry's position. Each
 * change is counted in the shared TranslationResult.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

public static partial class DbNameTranslationManager
{
    private static void TranslateDevExpressComponents(
    Form form,
    IReadOnlyDictionary<string, string> dict,
    TranslationResult res,
    bool verbose)
    {
        // With no container there is nothing to walk, so the method returns before res is touched.
        var container = TryGetComponentsContainer(form);
        if (container == null) return;

        foreach (var c in container.Components)
        {
            if (c == null) continue;
            // FullName can be null, and the fallback "" matches no case and fails the
            // RepositoryItem prefix test, so such components are skipped.
            var typeName = c.GetType().FullName ?? "";

            // The try covers one component at a time, so an exception abandons only the rest of
            // that component and keeps any changes already applied to it.
            try
            {
                // Matching is by exact full name, so a subclass reports its own name and lands in
                // default, where only the RepositoryItem prefix is handled.
                switch (typeName)
                {
                    case "DevExpress.XtraBars.Ribbon.RibbonControl":
                        {
                            // With dynamic, a member missing at runtime throws a binder exception
                            // that the catch below swallows.
                            var ribbon = (dynamic)c;

                            // Captions / mensajes del ribbon
                            SetTextOrCaption(ribbon, dict, ribbon, res, verbose);

                            // ✅ Pages -> Groups
                            foreach (dynamic p in (IEnumerable)ribbon.Pages)
                            {
                                // Each page's groups are translated right after the page itself.
                                SetTextOrCaption(p, dict, p, res, verbose);

                                foreach (dynamic g in (IEnumerable)p.Groups)
                                {
                                    SetTextOrCaption(g, dict, g, res, verbose);
                                }
                            }

                            // ✅ Items del ribbon (botones, etc.)
                            foreach (dynamic item in (IEnumerable)ribbon.Items)
                            {
                                SetTextOrCaption(item, dict, item, res, verbose);
                            }

                            break;
                        }

                    case "DevExpress.XtraBars.BarManager":
                        {
                            // ✅ Items (Bars) - barras tipo menú/toolbars antiguas (ej. "Mostrar cita", Adjuntar, etc.)
                            var bm = (dynamic)c;

                            foreach (dynamic item in (IEnumerable)bm.Items)
                            {
                                SetTextOrCaption(item, dict, item, res, verbose);
                            }

                            break;
                        }

                    case "DevExpress.XtraNavBar.NavBarControl":
                        {
                            var nav = (dynamic)c;

                            // 1) Textos del navbar
                            SetTextOrCaption(nav, dict, nav, res, verbose);

                            // 2) Grupos
                            foreach (dynamic grp in (IEnumerable)nav.Groups)
                            {
                                // Each group's item links are unwrapped to link.Item, so the
                                // shared item is updated rather than the link, and an item linked
                                // into several groups is visited once per link.
                                SetTextOrCaption(grp, dict, grp, res, verbose);

                                // 3) Items
                                foreach (dynamic link in (IEnumerable)grp.ItemLinks)
                                {
                                    // ⚠️ AQUI: el NavBarItem vive en link.Item
                                    SetTextOrCaption(link.Item, dict, link.Item, res, verbose);
                                }
                            }

                            break;
                        }


                    case "DevExpress.XtraBars.Navigation.AccordionControl":
                        {
                            // AccordionControl no usa RepositoryItemComboBox.Items, pero trae strings editables en elementos.
                            var acc = (dynamic)c;
                            SetTextOrCaption(acc, dict, acc, res, verbose);

                            // Accordion elements are handed to TranslateAccordionElementByName
                            // instead of SetTextOrCaption.
                            foreach (dynamic el in (IEnumerable)acc.Elements)
                                TranslateAccordionElementByName(el, dict, res, verbose);

                            break;
                        }

                    case "DevExpress.XtraGrid.GridControl":
                        {
                            var grid = (dynamic)c;

                            // Every view in ViewCollection is visited, so columns of both the main
                            // view and any detail views are translated.
                            foreach (dynamic v in (IEnumerable)grid.ViewCollection)
                            {
                                // BandedGridView / BaseView
                                foreach (dynamic col in (IEnumerable)v.Columns)
                                {
                                    SetTextOrCaption(col, dict, col, res, verbose);
                                }

                                // ✅ BandedGridView: Bands (agrupaciones tipo “Factura-Cliente-NIF”, etc.)
                                var vtype = ((object)v).GetType().FullName ?? "";
                                // This is an exact name check, so a view derived from
                                // BandedGridView keeps its band captions untranslated.
                                if (vtype == "DevExpress.XtraGrid.Views.BandedGrid.BandedGridView")
                                {
                                    foreach (dynamic band in (IEnumerable)v.Bands)
                                    {
                                        SetTextOrCaption(band, dict, band, res, verbose);
                                    }
                                }
                            }
                            break;
                        }

                    default:
                        {
                            // ✅ RI_* en componentes
                            if (typeName.StartsWith("DevExpress.XtraEditors.Repository.RepositoryItem"))
                            {
                                // 1) Traducción general en la RepositoryItem (por si trae texto propio)
                                SetTextOrCaption((dynamic)c, dict, (dynamic)c, res, verbose);

                                // 2) ✅ Si tiene Items, traduce por Description/Caption usando el nombre del componente (RI_*)
                                var itemsProp = c.GetType().GetProperty("Items");
                                // Items is looked up by reflection because repository item types
                                // differ, and a type without it gets only the general translation
                                // above.
                                if (itemsProp != null)
                                {
                                    // A non-enumerable Items value becomes null and skips the
                                    // positional pass.
                                    var itemsObj = itemsProp.GetValue(c, null) as IEnumerable;
                                    var compName = c.GetType().GetProperty("Name")?.GetValue(c, null) as string; // ej: RI_CARGO
                                    // The counter follows position in Items, not the number of
                                    // entries translated.
                                    int i = 0;

                                    // The keys are built from the component name, so an unnamed
                                    // component gets no per-item translation.
                                    if (itemsObj != null && !string.IsNullOrWhiteSpace(compName))
                                    {
                                        foreach (var it in itemsObj)
                                        {
                                            // With Name "RI_CARGO", the entries get keys
                                            // "RI_CARGO__item0", "RI_CARGO__item1" and so on; i
                                            // grows before the property check, so entries without
                                            // text still use up an index.
                                            var ctrlFullName = compName + "__item" + i; // ej: RI_CARGO__item0
                                            i++;

                                            // intenta leer Description/Caption
                                            var p = it.GetType().GetProperty("Description") ?? it.GetType().GetProperty("Caption");
                                            // Description is used whenever the type declares it,
                                            // even when its value is empty, and Caption is read
                                            // only when Description does not exist.
                                            if (p != null)
                                            {
                                                // A value that is not a string reads as null and is
                                                // passed to Lookup that way.
                                                var cur = p.GetValue(it, null) as string;

                                                // ✅ Clave: busca por el nombre del item
                                                var arg = it.GetType().Name + "(" + ctrlFullName + ")";
                                                // The label passed with verbose has the form
                                                // TypeName(RI_CARGO__item0).Desc/Cap.
                                                var @new = Lookup(dict, ctrlFullName, cur, res, verbose, arg + ".Desc/Cap");

                                                // Only a changed value is written back, and each
                                                // written entry adds exactly one to AppliedChanges.
                                                if (!StringEquals(cur, @new))
                                                {
                                                    p.SetValue(it, @new, null);
                                                    res.AppliedChanges++;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            break;
                        }

                }
            }
            catch
            {
                // never break UI for cosmetic translation
            }
        }
    }
}
