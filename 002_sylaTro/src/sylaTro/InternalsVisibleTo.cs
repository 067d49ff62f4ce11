// The tests reach the program's internal rules (TrackingValidator, the JSON converters).
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Tests")]
