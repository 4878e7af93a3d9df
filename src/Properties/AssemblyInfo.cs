using System.Runtime.CompilerServices;

// The tests drive the forms' internal members.
[assembly: InternalsVisibleTo("QuakeWarsPowerAdmin.Tests")]
