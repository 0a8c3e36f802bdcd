using System.Runtime.CompilerServices;

// The tests reach the service's stores (e.g. the privacy list) as the settings screens would.
[assembly: InternalsVisibleTo("Prilafen.Tests")]
