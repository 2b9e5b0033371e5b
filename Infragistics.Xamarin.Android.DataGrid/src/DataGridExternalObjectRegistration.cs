/*
 * Fills the shared ExternalObjectFactory lookup table with one entry per grid type, mapping each
 * internal implementation type to a lambda that wraps an instance in its matching public
 * Android-facing object. All registration happens in the static constructor, which runs once per
 * app domain, the first time any static member of the class is touched. Calling the empty Init
 * method is how a caller makes that happen. Before adding its own entries, the constructor forces
 * DVExternalObjectRegistration's static constructor to run, so that class's entries are present
 * first. Each lambda takes the raw object, casts it to the key type and passes it to the wrapper's
 * constructor, so the key and the cast must name the same type.
 */
using Infragistics.Portable.Runtime;
using System.Runtime.CompilerServices;

namespace Infragistics.Controls.Grids
{
    /// <summary>
    /// Static and internal, so it has no instances and is reachable only inside this assembly. It
    /// does its work only through the side effect of its static constructor.
    /// </summary>
    internal static class DataGridExternalObjectRegistration
    {
        /// <summary>
        /// The runtime runs this body at most once and makes any other thread that touches the
        /// class wait until it finishes, so the Add calls need no locking of their own. If any
        /// statement here throws, the runtime wraps the error in a TypeInitializationException, and
        /// every later access to this class, Init included, throws it again. Entries added before
        /// the failing statement stay in the table, so the grid types after that point would never
        /// get registered.
        /// </summary>
        static DataGridExternalObjectRegistration()
        {
            // This is used to ensure that the static constructor for DVExternalObjectRegistration class is
            // run so we can add our associated class look-ups into the ExternalObjectFactory.
            RuntimeHelpers.RunClassConstructor(typeof(DVExternalObjectRegistration).TypeHandle);

            // RunClassConstructor does nothing if that constructor has already run, so the call
            // above is harmless whichever registration class is touched first. Every entry from
            // here on has the same shape. The key is the internal type and the value is a lambda
            // that casts its object argument to that key type and wraps it. A wrong-typed argument
            // fails with an InvalidCastException only when the lambda runs, not at registration. A
            // null argument passes the cast and reaches the wrapper constructor as null.
            ExternalObjectFactory.Table.Add(
                typeof(Infragistics.Controls.Grid.Implementation.CellKey),
                (o) => { return new Infragistics.Controls.Grids.CellKey((Infragistics.Controls.Grid.Implementation.CellKey)o); });

            // Cell keys and cell ranges get separate entries even though they are related, because
            // each key matches only the one type it names.
            ExternalObjectFactory.Table.Add(
                typeof(Infragistics.Controls.Grid.Implementation.CellRange),
                (o) => { return new Infragistics.Controls.Grids.CellRange((Infragistics.Controls.Grid.Implementation.CellRange)o); });

            // Event argument types are registered the same way as data types, so an internal
            // event-argument object can be handed out as its public counterpart.
            ExternalObjectFactory.Table.Add(
                typeof(Infragistics.Controls.Grid.Implementation.CellStyleRequestedEventArgs),
                (o) => { return new Infragistics.Controls.Grids.CellStyleRequestedEventArgs((Infragistics.Controls.Grid.Implementation.CellStyleRequestedEventArgs)o); });

            ExternalObjectFactory.Table.Add(
                typeof(Infragistics.Controls.Grid.Implementation.ColumnExchanger),
                (o) => { return new Infragistics.Controls.Grids.ColumnExchanger((Infragistics.Controls.Grid.Implementation.ColumnExchanger)o); });

            // A collection and its item type are registered separately (ColumnExchanger above, its
            // collection here). Wrapping a collection object does not by itself register how its
            // items are wrapped.
            ExternalObjectFactory.Table.Add(
                typeof(Infragistics.Controls.Grid.Implementation.ColumnExchangersCollection),
                (o) => { return new Infragistics.Controls.Grids.ColumnExchangersCollection((Infragistics.Controls.Grid.Implementation.ColumnExchangersCollection)o); });

            ExternalObjectFactory.Table.Add(
                typeof(Infragistics.Controls.Grid.Implementation.ColumnGroupDescription),
                (o) => { return new Infragistics.Controls.Grids.ColumnGroupDescription((Infragistics.Controls.Grid.Implementation.ColumnGroupDescription)o); });

            // Group descriptions follow the same pairing of an item entry and a collection entry,
            // as do the sort and summary descriptions below.
            ExternalObjectFactory.Table.Add(
                typeof(Infragistics.Controls.Grid.Implementation.ColumnGroupDescriptionCollection),
                (o) => { return new Infragistics.Controls.Grids.ColumnGroupDescriptionCollection((Infragistics.Controls.Grid.Implementation.ColumnGroupDescriptionCollection)o); });

            ExternalObjectFactory.Table.Add(
                typeof(Infragistics.Controls.Grid.Implementation.ColumnHiddenChangedEventArgs),
                (o) => { return new Infragistics.Controls.Grids.ColumnHiddenChangedEventArgs((Infragistics.Controls.Grid.Implementation.ColumnHiddenChangedEventArgs)o); });

            // Separator types each get their own key here and further down (column moving, column
            // resizing, header, pinned area, row). Adding a new separator kind means adding its
            // own entry.
            ExternalObjectFactory.Table.Add(
                typeof(Infragistics.Controls.Grid.Implementation.ColumnMovingSeparator),
                (o) => { return new Infragistics.Controls.Grids.ColumnMovingSeparator((Infragistics.Controls.Grid.Implementation.ColumnMovingSeparator)o); });

            ExternalObjectFactory.Table.Add(
                typeof(Infragistics.Controls.Grid.Implementation.ColumnPropertySetter),
                (o) => { return new Infragistics.Controls.Grids.ColumnPropertySetter((Infragistics.Controls.Grid.Implementation.ColumnPropertySetter)o); });

            ExternalObjectFactory.Table.Add(
                typeof(Infragistics.Controls.Grid.Implementation.ColumnPropertySettersCollection),
                (o) => { return new Infragistics.Controls.Grids.ColumnPropertySettersCollection((Infragistics.Controls.Grid.Implementation.ColumnPropertySettersCollection)o); });

            ExternalObjectFactory.Table.Add(
                typeof(Infragistics.Controls.Grid.Implementation.ColumnResizingSeparator),
                (o) => { return new Infragistics.Controls.Grids.ColumnResizingSeparator((Infragistics.Controls.Grid.Implementation.ColumnResizingSeparator)o); });

            ExternalObjectFactory.Table.Add(
                typeof(Infragistics.Controls.Grid.Implementation.ColumnSortDescription),
                (o) => { return new Infragistics.Controls.Grids.ColumnSortDescription((Infragistics.Controls.Grid.Implementation.ColumnSortDescription)o); });

            ExternalObjectFactory.Table.Add(
                typeof(Infragistics.Controls.Grid.Implementation.ColumnSortDescriptionCollection),
                (o) => { return new Infragistics.Controls.Grids.ColumnSortDescriptionCollection((Infragistics.Controls.Grid.Implementation.ColumnSortDescriptionCollection)o); });

            ExternalObjectFactory.Table.Add(
                typeof(Infragistics.Controls.Grid.Implementation.ColumnSummaryDescription),
                (o) => { return new Infragistics.Controls.Grids.ColumnSummaryDescription((Infragistics.Controls.Grid.Implementation.ColumnSummaryDescription)o); });

            ExternalObjectFactory.Table.Add(
                typeof(Infragistics.Controls.Grid.Implementation.ColumnSummaryDescriptionCollection),
                (o) => { return new Infragistics.Controls.Grids.ColumnSummaryDescriptionCollection((Infragistics.Controls.Grid.Implementation.ColumnSummaryDescriptionCollection)o); });

            // ColumnWidth is wrapped like any other object. The factory only sees an object
            // parameter, so the lambda receives and returns reference types.
            ExternalObjectFactory.Table.Add(
                typeof(Infragistics.Controls.Grid.Implementation.ColumnWidth),
                (o) => { return new Infragistics.Controls.Grids.ColumnWidth((Infragistics.Controls.Grid.Implementation.ColumnWidth)o); });

            ExternalObjectFactory.Table.Add(
                typeof(Infragistics.Controls.Grid.Implementation.DataBindingEventArgs),
                (o) => { return new Infragistics.Controls.Grids.DataBindingEventArgs((Infragistics.Controls.Grid.Implementation.DataBindingEventArgs)o); });

            // This is the only wrapper constructor here that takes a second argument. The lambda
            // receives nothing but the object, so it supplies Android's Application.Context, the
            // application-wide context, rather than an Activity. A DataGridView built through this
            // entry is therefore tied to the application context instead of any particular
            // screen's.
            ExternalObjectFactory.Table.Add(
                typeof(Infragistics.Controls.Grid.Implementation.Grid),
                (o) => { return new Infragistics.Controls.Grids.DataGridView((Infragistics.Controls.Grid.Implementation.Grid)o, global::Android.App.Application.Context); });

            // Model keys map to wrappers whose names end in Info rather than Model, for example
            // DateTimeCellModel to DateTimeCellInfo. When looking for the entry of a given
            // internal type, search by the key type, not the public name.
            ExternalObjectFactory.Table.Add(
                typeof(Infragistics.Controls.Grid.Implementation.DateTimeCellModel),
                (o) => { return new Infragistics.Controls.Grids.DateTimeCellInfo((Infragistics.Controls.Grid.Implementation.DateTimeCellModel)o); });

            // Column types are registered one entry per concrete column class (date-time, image,
            // numeric, template, text). Each needs its own key because each lambda casts to its
            // own concrete type.
            ExternalObjectFactory.Table.Add(
                typeof(Infragistics.Controls.Grid.Implementation.DateTimeColumn),
                (o) => { return new Infragistics.Controls.Grids.DateTimeColumn((Infragistics.Controls.Grid.Implementation.DateTimeColumn)o); });

            ExternalObjectFactory.Table.Add(
                typeof(Infragistics.Controls.Grid.Implementation.FormatGroupTextEventArgs),
                (o) => { return new Infragistics.Controls.Grids.FormatGroupTextEventArgs((Infragistics.Controls.Grid.Implementation.FormatGroupTextEventArgs)o); });

            ExternalObjectFactory.Table.Add(
                typeof(Infragistics.Controls.Grid.Implementation.FormatSummaryTextEventArgs),
                (o) => { return new Infragistics.Controls.Grids.FormatSummaryTextEventArgs((Infragistics.Controls.Grid.Implementation.FormatSummaryTextEventArgs)o); });

            ExternalObjectFactory.Table.Add(
                typeof(Infragistics.Controls.Grid.Implementation.GridActiveCellChangedEventArgs),
                (o) => { return new Infragistics.Controls.Grids.GridActiveCellChangedEventArgs((Infragistics.Controls.Grid.Implementation.GridActiveCellChangedEventArgs)o); });

            // Phase settings and the settings object above them are separate keys. Wrapping the
            // outer animation settings object does not register the phase type, so both entries
            // are needed.
            ExternalObjectFactory.Table.Add(
                typeof(Infragistics.Controls.Grid.Implementation.GridAnimationPhaseSettings),
                (o) => { return new Infragistics.Controls.Grids.GridAnimationPhaseSettings((Infragistics.Controls.Grid.Implementation.GridAnimationPhaseSettings)o); });

            ExternalObjectFactory.Table.Add(
                typeof(Infragistics.Controls.Grid.Implementation.GridAnimationSettings),
                (o) => { return new Infragistics.Controls.Grids.GridAnimationSettings((Infragistics.Controls.Grid.Implementation.GridAnimationSettings)o); });

            ExternalObjectFactory.Table.Add(
                typeof(Infragistics.Controls.Grid.Implementation.GridCellEventArgs),
                (o) => { return new Infragistics.Controls.Grids.GridCellEventArgs((Infragistics.Controls.Grid.Implementation.GridCellEventArgs)o); });

            // GridCellPosition gets its own entry beside CellKey, so each of the two internal
            // types is wrapped as its own public counterpart.
            ExternalObjectFactory.Table.Add(
                typeof(Infragistics.Controls.Grid.Implementation.GridCellPosition),
                (o) => { return new Infragistics.Controls.Grids.GridCellPosition((Infragistics.Controls.Grid.Implementation.GridCellPosition)o); });

            ExternalObjectFactory.Table.Add(
                typeof(Infragistics.Controls.Grid.Implementation.GridColumnAnimationSettings),
                (o) => { return new Infragistics.Controls.Grids.GridColumnAnimationSettings((Infragistics.Controls.Grid.Implementation.GridColumnAnimationSettings)o); });

            ExternalObjectFactory.Table.Add(
                typeof(Infragistics.Controls.Grid.Implementation.GridColumnCollection),
                (o) => { return new Infragistics.Controls.Grids.GridColumnCollection((Infragistics.Controls.Grid.Implementation.GridColumnCollection)o); });

            ExternalObjectFactory.Table.Add(
                typeof(Infragistics.Controls.Grid.Implementation.GridColumnsAutoGeneratedEventArgs),
                (o) => { return new Infragistics.Controls.Grids.GridColumnsAutoGeneratedEventArgs((Infragistics.Controls.Grid.Implementation.GridColumnsAutoGeneratedEventArgs)o); });

            ExternalObjectFactory.Table.Add(
                typeof(Infragistics.Controls.Grid.Implementation.GridFilterExpressionsEventArgs),
                (o) => { return new Infragistics.Controls.Grids.GridFilterExpressionsEventArgs((Infragistics.Controls.Grid.Implementation.GridFilterExpressionsEventArgs)o); });

            ExternalObjectFactory.Table.Add(
                typeof(Infragistics.Controls.Grid.Implementation.GridGroupDescriptionsChangedEventArgs),
                (o) => { return new Infragistics.Controls.Grids.GridGroupDescriptionsChangedEventArgs((Infragistics.Controls.Grid.Implementation.GridGroupDescriptionsChangedEventArgs)o); });

            // Selected-cell-range changes have both an event-argument entry and a collection
            // entry. The same pattern repeats for selected cells, items and keys below.
            ExternalObjectFactory.Table.Add(
                typeof(Infragistics.Controls.Grid.Implementation.GridSelectedCellRangesChangedEventArgs),
                (o) => { return new Infragistics.Controls.Grids.GridSelectedCellRangesChangedEventArgs((Infragistics.Controls.Grid.Implementation.GridSelectedCellRangesChangedEventArgs)o); });

            ExternalObjectFactory.Table.Add(
                typeof(Infragistics.Controls.Grid.Implementation.GridSelectedCellRangesCollection),
                (o) => { return new Infragistics.Controls.Grids.GridSelectedCellRangesCollection((Infragistics.Controls.Grid.Implementation.GridSelectedCellRangesCollection)o); });

            ExternalObjectFactory.Table.Add(
                typeof(Infragistics.Controls.Grid.Implementation.GridSelectedCellsChangedEventArgs),
                (o) => { return new Infragistics.Controls.Grids.GridSelectedCellsChangedEventArgs((Infragistics.Controls.Grid.Implementation.GridSelectedCellsChangedEventArgs)o); });

            ExternalObjectFactory.Table.Add(
                typeof(Infragistics.Controls.Grid.Implementation.GridSelectedCellsCollection),
                (o) => { return new Infragistics.Controls.Grids.GridSelectedCellsCollection((Infragistics.Controls.Grid.Implementation.GridSelectedCellsCollection)o); });

            ExternalObjectFactory.Table.Add(
                typeof(Infragistics.Controls.Grid.Implementation.GridSelectedItemsChangedEventArgs),
                (o) => { return new Infragistics.Controls.Grids.GridSelectedItemsChangedEventArgs((Infragistics.Controls.Grid.Implementation.GridSelectedItemsChangedEventArgs)o); });

            // This key comes from the Infragistics.Controls.Grid namespace, not its Implementation
            // sub-namespace, and the cast in the lambda uses that same type. Keys need not share
            // one namespace, as long as each key equals the type its lambda casts to.
            ExternalObjectFactory.Table.Add(
                typeof(Infragistics.Controls.Grid.GridSelectedItemsCollection),
                (o) => { return new Infragistics.Controls.Grids.GridSelectedItemsCollection((Infragistics.Controls.Grid.GridSelectedItemsCollection)o); });

            ExternalObjectFactory.Table.Add(
                typeof(Infragistics.Controls.Grid.Implementation.GridSelectedKeysChangedEventArgs),
                (o) => { return new Infragistics.Controls.Grids.GridSelectedKeysChangedEventArgs((Infragistics.Controls.Grid.Implementation.GridSelectedKeysChangedEventArgs)o); });

            // Like the selected-items entry, the selected-keys collection key sits outside the
            // Implementation namespace. Its event arguments just above still come from
            // Implementation.
            ExternalObjectFactory.Table.Add(
                typeof(Infragistics.Controls.Grid.GridSelectedKeysCollection),
                (o) => { return new Infragistics.Controls.Grids.GridSelectedKeysCollection((Infragistics.Controls.Grid.GridSelectedKeysCollection)o); });

            ExternalObjectFactory.Table.Add(
                typeof(Infragistics.Controls.Grid.Implementation.GridSortDescriptionsChangedEventArgs),
                (o) => { return new Infragistics.Controls.Grids.GridSortDescriptionsChangedEventArgs((Infragistics.Controls.Grid.Implementation.GridSortDescriptionsChangedEventArgs)o); });

            ExternalObjectFactory.Table.Add(
                typeof(Infragistics.Controls.Grid.Implementation.HeaderSeparator),
                (o) => { return new Infragistics.Controls.Grids.HeaderSeparator((Infragistics.Controls.Grid.Implementation.HeaderSeparator)o); });

            // ImageCellModel becomes ImageCellInfo, following the Model-to-Info naming used for
            // every cell model entry.
            ExternalObjectFactory.Table.Add(
                typeof(Infragistics.Controls.Grid.Implementation.ImageCellModel),
                (o) => { return new Infragistics.Controls.Grids.ImageCellInfo((Infragistics.Controls.Grid.Implementation.ImageCellModel)o); });

            ExternalObjectFactory.Table.Add(
                typeof(Infragistics.Controls.Grid.Implementation.ImageColumn),
                (o) => { return new Infragistics.Controls.Grids.ImageColumn((Infragistics.Controls.Grid.Implementation.ImageColumn)o); });

            ExternalObjectFactory.Table.Add(
                typeof(Infragistics.Controls.Grid.Implementation.NumericCellModel),
                (o) => { return new Infragistics.Controls.Grids.NumericCellInfo((Infragistics.Controls.Grid.Implementation.NumericCellModel)o); });

            ExternalObjectFactory.Table.Add(
                typeof(Infragistics.Controls.Grid.Implementation.NumericColumn),
                (o) => { return new Infragistics.Controls.Grids.NumericColumn((Infragistics.Controls.Grid.Implementation.NumericColumn)o); });

            ExternalObjectFactory.Table.Add(
                typeof(Infragistics.Controls.Grid.Implementation.PinnedAreaSeparator),
                (o) => { return new Infragistics.Controls.Grids.PinnedAreaSeparator((Infragistics.Controls.Grid.Implementation.PinnedAreaSeparator)o); });

            // PrimaryKeyValue is the third key taken from the Infragistics.Controls.Grid
            // namespace. Public and internal names are the same here, so only the namespace tells
            // the two types apart.
            ExternalObjectFactory.Table.Add(
                typeof(Infragistics.Controls.Grid.PrimaryKeyValue),
                (o) => { return new Infragistics.Controls.Grids.PrimaryKeyValue((Infragistics.Controls.Grid.PrimaryKeyValue)o); });

            // Responsive types are registered as phase, phase collection, state and state
            // collection, plus three state-transition event-argument types. Each needs its own
            // entry for the same one-key-one-type reason.
            ExternalObjectFactory.Table.Add(
                typeof(Infragistics.Controls.Grid.Implementation.ResponsivePhase),
                (o) => { return new Infragistics.Controls.Grids.ResponsivePhase((Infragistics.Controls.Grid.Implementation.ResponsivePhase)o); });

            ExternalObjectFactory.Table.Add(
                typeof(Infragistics.Controls.Grid.Implementation.ResponsivePhasesCollection),
                (o) => { return new Infragistics.Controls.Grids.ResponsivePhasesCollection((Infragistics.Controls.Grid.Implementation.ResponsivePhasesCollection)o); });

            ExternalObjectFactory.Table.Add(
                typeof(Infragistics.Controls.Grid.Implementation.ResponsiveState),
                (o) => { return new Infragistics.Controls.Grids.ResponsiveState((Infragistics.Controls.Grid.Implementation.ResponsiveState)o); });

            // Entering, entered and exited state events are three distinct internal types, so each
            // gets its own key even though their lambdas have the same shape.
            ExternalObjectFactory.Table.Add(
                typeof(Infragistics.Controls.Grid.Implementation.ResponsiveStateEnteredEventArgs),
                (o) => { return new Infragistics.Controls.Grids.ResponsiveStateEnteredEventArgs((Infragistics.Controls.Grid.Implementation.ResponsiveStateEnteredEventArgs)o); });

            ExternalObjectFactory.Table.Add(
                typeof(Infragistics.Controls.Grid.Implementation.ResponsiveStateEnteringEventArgs),
                (o) => { return new Infragistics.Controls.Grids.ResponsiveStateEnteringEventArgs((Infragistics.Controls.Grid.Implementation.ResponsiveStateEnteringEventArgs)o); });

            ExternalObjectFactory.Table.Add(
                typeof(Infragistics.Controls.Grid.Implementation.ResponsiveStateExitedEventArgs),
                (o) => { return new Infragistics.Controls.Grids.ResponsiveStateExitedEventArgs((Infragistics.Controls.Grid.Implementation.ResponsiveStateExitedEventArgs)o); });

            ExternalObjectFactory.Table.Add(
                typeof(Infragistics.Controls.Grid.Implementation.ResponsiveStatesCollection),
                (o) => { return new Infragistics.Controls.Grids.ResponsiveStatesCollection((Infragistics.Controls.Grid.Implementation.ResponsiveStatesCollection)o); });

            ExternalObjectFactory.Table.Add(
                typeof(Infragistics.Controls.Grid.Implementation.RowSeparator),
                (o) => { return new Infragistics.Controls.Grids.RowSeparator((Infragistics.Controls.Grid.Implementation.RowSeparator)o); });

            // RowSeparatorModel and RowSeparator above are different keys with different wrappers
            // (RowSeparatorInfo and RowSeparator). Registering one does not cover the other.
            ExternalObjectFactory.Table.Add(
                typeof(Infragistics.Controls.Grid.Implementation.RowSeparatorModel),
                (o) => { return new Infragistics.Controls.Grids.RowSeparatorInfo((Infragistics.Controls.Grid.Implementation.RowSeparatorModel)o); });

            // Section footers and headers are registered as separate types, and the section-header
            // cell model below adds a third entry.
            ExternalObjectFactory.Table.Add(
                typeof(Infragistics.Controls.Grid.Implementation.SectionFooter),
                (o) => { return new Infragistics.Controls.Grids.SectionFooter((Infragistics.Controls.Grid.Implementation.SectionFooter)o); });

            ExternalObjectFactory.Table.Add(
                typeof(Infragistics.Controls.Grid.Implementation.SectionHeader),
                (o) => { return new Infragistics.Controls.Grids.SectionHeader((Infragistics.Controls.Grid.Implementation.SectionHeader)o); });

            ExternalObjectFactory.Table.Add(
                typeof(Infragistics.Controls.Grid.Implementation.SectionHeaderCellModel),
                (o) => { return new Infragistics.Controls.Grids.SectionHeaderCellInfo((Infragistics.Controls.Grid.Implementation.SectionHeaderCellModel)o); });

            ExternalObjectFactory.Table.Add(
                typeof(Infragistics.Controls.Grid.Implementation.SummaryCellModel),
                (o) => { return new Infragistics.Controls.Grids.SummaryCellInfo((Infragistics.Controls.Grid.Implementation.SummaryCellModel)o); });

            // The summary row root and summary row section are separate keys, just like the
            // summary cell model just above.
            ExternalObjectFactory.Table.Add(
                typeof(Infragistics.Controls.Grid.Implementation.SummaryRowRoot),
                (o) => { return new Infragistics.Controls.Grids.SummaryRowRoot((Infragistics.Controls.Grid.Implementation.SummaryRowRoot)o); });

            ExternalObjectFactory.Table.Add(
                typeof(Infragistics.Controls.Grid.Implementation.SummaryRowSection),
                (o) => { return new Infragistics.Controls.Grids.SummaryRowSection((Infragistics.Controls.Grid.Implementation.SummaryRowSection)o); });

            // The template types come as column, cell model, header, header cell model and section
            // header, plus updating event arguments for cells, header cells and section header
            // cells. Each needs its own entry.
            ExternalObjectFactory.Table.Add(
                typeof(Infragistics.Controls.Grid.Implementation.TemplateCellModel),
                (o) => { return new Infragistics.Controls.Grids.TemplateCellInfo((Infragistics.Controls.Grid.Implementation.TemplateCellModel)o); });

            ExternalObjectFactory.Table.Add(
                typeof(Infragistics.Controls.Grid.Implementation.TemplateCellUpdatingEventArgs),
                (o) => { return new Infragistics.Controls.Grids.TemplateCellUpdatingEventArgs((Infragistics.Controls.Grid.Implementation.TemplateCellUpdatingEventArgs)o); });

            ExternalObjectFactory.Table.Add(
                typeof(Infragistics.Controls.Grid.Implementation.TemplateColumn),
                (o) => { return new Infragistics.Controls.Grids.TemplateColumn((Infragistics.Controls.Grid.Implementation.TemplateColumn)o); });

            ExternalObjectFactory.Table.Add(
                typeof(Infragistics.Controls.Grid.Implementation.TemplateHeader),
                (o) => { return new Infragistics.Controls.Grids.TemplateHeader((Infragistics.Controls.Grid.Implementation.TemplateHeader)o); });

            ExternalObjectFactory.Table.Add(
                typeof(Infragistics.Controls.Grid.Implementation.TemplateHeaderCellModel),
                (o) => { return new Infragistics.Controls.Grids.TemplateHeaderCellInfo((Infragistics.Controls.Grid.Implementation.TemplateHeaderCellModel)o); });

            ExternalObjectFactory.Table.Add(
                typeof(Infragistics.Controls.Grid.Implementation.TemplateHeaderCellUpdatingEventArgs),
                (o) => { return new Infragistics.Controls.Grids.TemplateHeaderCellUpdatingEventArgs((Infragistics.Controls.Grid.Implementation.TemplateHeaderCellUpdatingEventArgs)o); });

            ExternalObjectFactory.Table.Add(
                typeof(Infragistics.Controls.Grid.Implementation.TemplateSectionHeader),
                (o) => { return new Infragistics.Controls.Grids.TemplateSectionHeader((Infragistics.Controls.Grid.Implementation.TemplateSectionHeader)o); });

            ExternalObjectFactory.Table.Add(
                typeof(Infragistics.Controls.Grid.Implementation.TemplateSectionHeaderCellModel),
                (o) => { return new Infragistics.Controls.Grids.TemplateSectionHeaderCellInfo((Infragistics.Controls.Grid.Implementation.TemplateSectionHeaderCellModel)o); });

            ExternalObjectFactory.Table.Add(
                typeof(Infragistics.Controls.Grid.Implementation.TemplateSectionHeaderCellUpdatingEventArgs),
                (o) => { return new Infragistics.Controls.Grids.TemplateSectionHeaderCellUpdatingEventArgs((Infragistics.Controls.Grid.Implementation.TemplateSectionHeaderCellUpdatingEventArgs)o); });

            // The text types come as cell model, column, header and header cell model, matching
            // the template set without the updating event arguments.
            ExternalObjectFactory.Table.Add(
                typeof(Infragistics.Controls.Grid.Implementation.TextCellModel),
                (o) => { return new Infragistics.Controls.Grids.TextCellInfo((Infragistics.Controls.Grid.Implementation.TextCellModel)o); });

            ExternalObjectFactory.Table.Add(
                typeof(Infragistics.Controls.Grid.Implementation.TextColumn),
                (o) => { return new Infragistics.Controls.Grids.TextColumn((Infragistics.Controls.Grid.Implementation.TextColumn)o); });

            ExternalObjectFactory.Table.Add(
                typeof(Infragistics.Controls.Grid.Implementation.TextHeader),
                (o) => { return new Infragistics.Controls.Grids.TextHeader((Infragistics.Controls.Grid.Implementation.TextHeader)o); });

            ExternalObjectFactory.Table.Add(
                typeof(Infragistics.Controls.Grid.Implementation.TextHeaderCellModel),
                (o) => { return new Infragistics.Controls.Grids.TextHeaderCellInfo((Infragistics.Controls.Grid.Implementation.TextHeaderCellModel)o); });

            // This is the last registration. A new type can be added with one more Add call
            // anywhere in this constructor, since every entry is in place before any static member
            // of the class can be used.
            ExternalObjectFactory.Table.Add(
                typeof(Infragistics.Controls.Grid.Implementation.VerticalSeparatorCellModel),
                (o) => { return new Infragistics.Controls.Grids.VerticalSeparatorCellInfo((Infragistics.Controls.Grid.Implementation.VerticalSeparatorCellModel)o); });
        }

        /// <summary>
        /// The body is empty. Calling it is a static member access, which makes the runtime run the
        /// static constructor above first if it has not run yet, and later calls do nothing.
        /// </summary>
        internal static void Init()
        {
        }
    }
}
