/*
 * Counts lookups, applied changes and missing keys for one language, and gathers element names
 * from a nested object graph by reflection, reading each element's Name and Elements properties.
 * Names go into a set the caller owns, so repeats collapse. A static dictionary maps an integer to
 * read-only string maps.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Data;
using System.Reflection;

public static partial class DbNameTranslationManager
{
    public sealed class TranslationResult
    {
        public int LanguageId;
        public int TotalLookups;
        public int AppliedChanges;
        public int MissingKeys;
        /// <summary>
        /// Created up front so callers can add keys without a null check.
        /// </summary>
        public List<string> MissingKeysList = new List<string>();
    }

    private static void CollectAccordionNames(object elements, HashSet<string> names)
    {
        if (elements == null) return;

        System.Collections.IEnumerable enumerable = elements as System.Collections.IEnumerable;
        if (enumerable == null) return;

        foreach (object element in enumerable)
        {
            // A null element or a throwing getter is swallowed here, skipping just that element.
            try
            {
                PropertyInfo nameProp = element.GetType().GetProperty("Name");
                string elementName = nameProp != null ? nameProp.GetValue(element, null) as string : null;
                if (!string.IsNullOrWhiteSpace(elementName))
                {
                    names.Add(elementName);
                }

                // Recurse into nested Elements
                PropertyInfo elementsProp = element.GetType().GetProperty("Elements");
                if (elementsProp != null)
                {
                    object nestedElements = elementsProp.GetValue(element, null);
                    CollectAccordionNames(nestedElements, names);
                }
            }
            catch { }
        }
    }

    private static readonly Dictionary<int, IReadOnlyDictionary<string, string>> _cache = new Dictionary<int, IReadOnlyDictionary<string, string>>();
}
