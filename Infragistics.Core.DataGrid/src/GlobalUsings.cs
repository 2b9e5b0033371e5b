// The enums the public API and the engine share are declared public in Infragistics.Controls.Grids
// (Grid.Implementation.cs, EnumsAndDelegates.cs); every engine file uses them from there.
global using Infragistics.Controls.Grids;
