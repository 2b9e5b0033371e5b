/*
 * Constant strings naming the assembly and its product, a description, and the base name for the
 * string resources.
 */
using System.Reflection;

internal class AssemblyRef
{
  internal const string AssemblyName = "Infragistics.Core.DataGrid";
  internal const string AssemblyProduct = "Infragistics Ultimate";
  internal const string AssemblyDescriptionBase = "Data Grid Core PCLInfragistics Ultimate";

  public const string BaseResourceName = "Infragistics.Core.Controls.Grids.strings";
}
