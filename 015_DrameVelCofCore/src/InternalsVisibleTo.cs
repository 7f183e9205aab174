[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("ApplicationBuilder")]
