using System.Runtime.CompilerServices;

// The add-on's installer (WELRENIX) derives its per-edition install classes from the edition
// classes of this namespace, some of which are internal (ERPA8Top_98_3, MITEDEX_12_8, ...).
[assembly: InternalsVisibleTo("WELRENIX")]
