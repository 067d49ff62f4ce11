using ralteniaOcrReciving;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

/// <summary>
/// Helper class for client code matching operations
/// </summary>
public static class ClienteHelper
{
    /// <summary>
    /// Busca cliente con ajuste de ceros (con y sin ceros adicionales)
    /// Compatible con códigos que difieren por ceros (ej: JA0020 vs JA020)
    /// </summary>
    /// <param name="codigo">Código a buscar</param>
    /// <param name="lclientes">Lista de clientes a buscar</param>
    /// <returns>Cliente encontrado o null</returns>
    public static clientes BuscarClienteConAjusteCeros(string codigo, List<clientes> lclientes)
    {
        if (string.IsNullOrWhiteSpace(codigo) || lclientes == null || lclientes.Count == 0)
            return null;

        // Buscar exacto primero
        var clienteExacto = BuscarClienteExacto(codigo, lclientes);
        if (clienteExacto != null)
            return clienteExacto;

        // Generar variantes con ceros
        var variantes = GenerarVariantesCodigo(codigo);

        foreach (var variante in variantes)
        {
            var cliente = BuscarClienteExacto(variante, lclientes);
            if (cliente != null)
                return cliente;
        }

        return null;
    }

    /// <summary>
    /// Busca cliente por coincidencia exacta (case-insensitive)
    /// </summary>
    public static clientes BuscarClienteExacto(string codigo, List<clientes> lclientes)
    {
        string normalizado = NormalizarCodigo(codigo);
        // Both sides are normalized, so spaces and punctuation never decide a match. With
        // duplicate IDs, the first customer in list order is returned.
        return lclientes.FirstOrDefault(x =>
            !string.IsNullOrWhiteSpace(x.ID) &&
            NormalizarCodigo(x.ID).Equals(normalizado, StringComparison.OrdinalIgnoreCase)
        );
    }

    /// <summary>
    /// Genera variantes del código con ceros agregados/removidos
    /// Compatible con códigos como JA0020, JA020, TIP 1000, TIP 00100
    /// </summary>
    /// <param name="codigo">Código original</param>
    /// <returns>Lista de variantes del código</returns>
    public static List<string> GenerarVariantesCodigo(string codigo)
    {
        var variantes = new List<string>();

        if (string.IsNullOrWhiteSpace(codigo))
            return variantes;

        codigo = codigo.Trim().ToUpperInvariant();
        variantes.Add(codigo); // Original

        // Detectar patron: Prefijo + Numero (ej: TIP 1000, JA0020, RF0001)
        var matchPrefijoNumerico = Regex.Match(codigo, @"^(.*?)(\d+)$", RegexOptions.IgnoreCase);

        if (matchPrefijoNumerico.Success)
        {
            string prefijo = matchPrefijoNumerico.Groups[1].Value; // "TIP ", "JA", etc.
            string numero = matchPrefijoNumerico.Groups[2].Value;  // "1000", "0020", etc.

            // 1. Agregar un cero más
            string conUnCero = prefijo + "0" + numero;
            variantes.Add(conUnCero);

            // 2. Quitar un cero si empieza con cero
            if (numero.Length > 1 && numero.StartsWith("0"))
            {
                string sinUnCero = prefijo + numero.Substring(1);
                variantes.Add(sinUnCero);
            }

            // 3. Quitar todos los ceros del principio
            string sinCeros = numero.TrimStart('0');
            // An all-zero number such as "000" trims to empty; keeping "0" leaves a digit so the
            // padding below still yields zero-filled codes.
            if (string.IsNullOrWhiteSpace(sinCeros))
                sinCeros = "0";
            variantes.Add(prefijo + sinCeros);

            // 4. Rellenar con ceros desde longitud -1 hasta +2
            for (int targetLength = Math.Max(numero.Length - 1, 1); targetLength <= numero.Length + 2; targetLength++)
            {
                // Example for "JA0020": sinCeros "20" padded to lengths 3 to 6 gives JA020,
                // JA0020, JA00020, JA000020.
                string conCerosAgregados = prefijo + sinCeros.PadLeft(targetLength, '0');
                variantes.Add(conCerosAgregados);
            }
        }
        else
        {
            // Codes that do not end in digits get only the trimmed, upper-cased original.
            return variantes.Distinct(StringComparer.OrdinalIgnoreCase).ToList();
        }

        // 5. Sin números (solo letras y espacios)
        string soloLetras = new string(codigo.Where(c => char.IsLetter(c) || char.IsWhiteSpace(c)).ToArray());
        // Dropping every digit can match a different customer that shares only the prefix. As the
        // last variant, it applies only when no zero-adjusted form matched.
        variantes.Add(soloLetras);

        // Eliminar duplicados y retornar
        return variantes.Where(x => !string.IsNullOrWhiteSpace(x)).Distinct(StringComparer.OrdinalIgnoreCase).ToList();
    }

    /// <summary>
    /// Normaliza un código para comparación (trim, uppercase, remover caracteres especiales)
    /// </summary>
    public static string NormalizarCodigo(string value)
    {
        if (string.IsNullOrWhiteSpace(value))
            return string.Empty;

        value = value.Trim().ToUpperInvariant();

        // Remover caracteres especiales comunes en códigos
        value = value.Replace(" ", "");
        value = value.Replace("_", "");
        value = value.Replace(".", "");
        value = value.Replace(",", "");
        value = value.Replace(":", "");
        value = value.Replace(";", "");

        return value;
    }
}
