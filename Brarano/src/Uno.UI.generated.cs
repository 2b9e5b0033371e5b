/*
 * Resolves a type's namespace-qualified name to bindable metadata for Uno's data-binding layer,
 * building each entry lazily and caching it. GetBindableTypeByFullName is the single entry point.
 * It matches the exact name against 710 string cases, and each case owns one cache field and one
 * builder that carry the same three-digit number. On the first request for a name, that builder's
 * Build result is stored in its field, and later requests return the stored object without
 * building again. A name that matches no case, including null, yields null, so every caller must
 * be ready for a missing entry.
 */
using System;
using Uno.UI.DataBinding;
namespace Brarano
{
	public partial class BindableMetadataProvider : Uno.UI.DataBinding.IBindableMetadataProvider
	{
		/// <summary>
		/// Returns the IBindableType registered for the given full name, or null when the name is
		/// not listed. Building happens per name and only on first use. Looking up one type never
		/// builds the metadata of another type, not even one whose name sits next to it in the
		/// switch or looks like its base class. A lookup for a derived class name returns only that
		/// name's entry, with no fallback to any other entry.
		/// </summary>
		public Uno.UI.DataBinding.IBindableType GetBindableTypeByFullName(string fullName)
		{
			// A C# switch on a string compares with ordinal, case-sensitive equality.
			// "windows.ui.xaml.controls.grid", a short name such as "Grid", or a name with a
			// trailing space matches nothing and ends at the final return null. A null fullName
			// also matches no case and returns null without throwing. Duplicate case labels do not
			// compile, so each listed name maps to exactly one entry, and reordering the cases
			// changes no result.
			switch(fullName)
			{
				// Keys are full names including the namespace, so "InfoBarAutomationPeer" alone
				// would not match. Every case follows one pattern. The number in the field name
				// and in the builder name is the same, and it rises by one per case, from 000 here
				// to 709 at the end of the switch.
				case "Microsoft.UI.Xaml.Automation.Peers.InfoBarAutomationPeer": 
					// A null field means this name has not been built yet. It also covers an
					// earlier Build that returned null, and in both situations Build runs again.
					if(_bindableType000 == null)
					{
						// The builder's output is kept in the field so the next lookup of this
						// name skips the call. If Build throws, the assignment never happens, the
						// field stays null, the exception reaches the caller, and the next lookup
						// tries again.
						_bindableType000 = MetadataBuilder_000.Build();
					}
					// Every request for this name after the first returns this same stored object,
					// so reference comparisons between two lookups of one name see one instance as
					// long as the field is not reset.
					return _bindableType000;
				// Names under Windows.UI.Xaml and under Microsoft.UI.Xaml share this one switch.
				// Only the namespace prefix decides which entry answers, and the two families
				// never share a cache field.
				case "Windows.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer": 
					if(_bindableType001 == null)
					{
						_bindableType001 = MetadataBuilder_001.Build();
					}
					return _bindableType001;
				// This base peer name is an ordinary entry. Fetching a derived peer such as the
				// one in entry 001 or 000 does not build or fill _bindableType002.
				case "Windows.UI.Xaml.Automation.Peers.AutomationPeer": 
					if(_bindableType002 == null)
					{
						_bindableType002 = MetadataBuilder_002.Build();
					}
					return _bindableType002;
				// Only the Microsoft.UI.Xaml spelling of NavigationViewAutomationPeer is listed.
				// "Windows.UI.Xaml.Automation.Peers.NavigationViewAutomationPeer" falls through to
				// null.
				case "Microsoft.UI.Xaml.Automation.Peers.NavigationViewAutomationPeer": 
					if(_bindableType003 == null)
					{
						_bindableType003 = MetadataBuilder_003.Build();
					}
					return _bindableType003;
				// Windows.UI.Xaml.Automation.Peers.NavigationViewItemAutomationPeer is a separate
				// entry numbered 257 with its own field. Building one of the two never fills the
				// other.
				case "Microsoft.UI.Xaml.Automation.Peers.NavigationViewItemAutomationPeer": 
					if(_bindableType004 == null)
					{
						_bindableType004 = MetadataBuilder_004.Build();
					}
					return _bindableType004;
				// PagerControlAutomationPeer is listed under Microsoft.UI.Xaml alone. The
				// PagerControl control it pairs with by name is a separate entry, 057.
				case "Microsoft.UI.Xaml.Automation.Peers.PagerControlAutomationPeer": 
					if(_bindableType005 == null)
					{
						_bindableType005 = MetadataBuilder_005.Build();
					}
					return _bindableType005;
				// The Windows.UI.Xaml peer with the same short name is entry 267. A caller holding
				// metadata from one cannot expect it to be the object returned for the other.
				case "Microsoft.UI.Xaml.Automation.Peers.RatingControlAutomationPeer": 
					if(_bindableType006 == null)
					{
						_bindableType006 = MetadataBuilder_006.Build();
					}
					return _bindableType006;
				// RepeaterAutomationPeer and the ItemsRepeater control (077) are keyed separately.
				// Each builds on its own first request.
				case "Microsoft.UI.Xaml.Automation.Peers.RepeaterAutomationPeer": 
					if(_bindableType007 == null)
					{
						_bindableType007 = MetadataBuilder_007.Build();
					}
					return _bindableType007;
				// This name lives under Automation.Peers. The similar
				// Windows.UI.Xaml.Controls.SplitButtonAutomationPeer, entry 423, lives under
				// Controls rather than Peers. A caller must spell the prefix exactly as listed for
				// either one to match.
				case "Microsoft.UI.Xaml.Automation.Peers.SplitButtonAutomationPeer": 
					if(_bindableType008 == null)
					{
						_bindableType008 = MetadataBuilder_008.Build();
					}
					return _bindableType008;
				// The Windows-side counterpart is keyed as
				// Windows.UI.Xaml.Controls.ToggleSplitButtonAutomationPeer (440), under Controls
				// and not Automation.Peers. Exact spelling decides which entry is reached.
				case "Microsoft.UI.Xaml.Automation.Peers.ToggleSplitButtonAutomationPeer": 
					if(_bindableType009 == null)
					{
						_bindableType009 = MetadataBuilder_009.Build();
					}
					return _bindableType009;
				// TabViewAutomationPeer has no Windows.UI.Xaml listing, so only this prefix
				// resolves.
				case "Microsoft.UI.Xaml.Automation.Peers.TabViewAutomationPeer": 
					if(_bindableType010 == null)
					{
						_bindableType010 = MetadataBuilder_010.Build();
					}
					return _bindableType010;
				// TabViewItemAutomationPeer, like the TabView peer above it, is listed only under
				// Microsoft.UI.Xaml.
				case "Microsoft.UI.Xaml.Automation.Peers.TabViewItemAutomationPeer": 
					if(_bindableType011 == null)
					{
						_bindableType011 = MetadataBuilder_011.Build();
					}
					return _bindableType011;
				// ListViewItemAutomationPeer appears only with the Windows.UI.Xaml prefix,
				// although it sits among Microsoft.UI.Xaml peer names. The position of a case in
				// the switch has no effect on which names resolve.
				case "Windows.UI.Xaml.Automation.Peers.ListViewItemAutomationPeer": 
					if(_bindableType012 == null)
					{
						_bindableType012 = MetadataBuilder_012.Build();
					}
					return _bindableType012;
				// The Windows.UI.Xaml peer with this short name is entry 284. Each of the two
				// keeps its own cached object.
				case "Microsoft.UI.Xaml.Automation.Peers.TreeViewItemAutomationPeer": 
					if(_bindableType013 == null)
					{
						_bindableType013 = MetadataBuilder_013.Build();
					}
					return _bindableType013;
				// Unlike TreeViewItemAutomationPeer, this Data variant is listed only under
				// Microsoft.UI.Xaml, so the Windows.UI.Xaml spelling of it returns null.
				case "Microsoft.UI.Xaml.Automation.Peers.TreeViewItemDataAutomationPeer": 
					if(_bindableType014 == null)
					{
						_bindableType014 = MetadataBuilder_014.Build();
					}
					return _bindableType014;
				// ItemAutomationPeer is requested by its exact name. A lookup for a longer name
				// that ends with it, such as the TreeViewItemData peer above, resolves to that
				// longer name's own entry.
				case "Windows.UI.Xaml.Automation.Peers.ItemAutomationPeer": 
					if(_bindableType015 == null)
					{
						_bindableType015 = MetadataBuilder_015.Build();
					}
					return _bindableType015;
				// Entry 285 holds the Windows.UI.Xaml peer with this short name. Swapping the
				// prefix swaps which cache field is read and which builder may run.
				case "Microsoft.UI.Xaml.Automation.Peers.TreeViewListAutomationPeer": 
					if(_bindableType016 == null)
					{
						_bindableType016 = MetadataBuilder_016.Build();
					}
					return _bindableType016;
				// ListViewAutomationPeer (017) and ListViewBaseAutomationPeer (018) differ only by
				// "Base". Matching is exact, so neither name resolves to the other's entry.
				case "Windows.UI.Xaml.Automation.Peers.ListViewAutomationPeer": 
					if(_bindableType017 == null)
					{
						_bindableType017 = MetadataBuilder_017.Build();
					}
					return _bindableType017;
				case "Windows.UI.Xaml.Automation.Peers.ListViewBaseAutomationPeer": 
					if(_bindableType018 == null)
					{
						_bindableType018 = MetadataBuilder_018.Build();
					}
					return _bindableType018;
				// SelectorAutomationPeer and the SelectorItemAutomationPeer at 222 are separate
				// entries keyed by full name.
				case "Windows.UI.Xaml.Automation.Peers.SelectorAutomationPeer": 
					if(_bindableType019 == null)
					{
						_bindableType019 = MetadataBuilder_019.Build();
					}
					return _bindableType019;
				// ItemsControlAutomationPeer closes this run of peer names. The controls that
				// follow use the same lazy-build pattern with their own numbers.
				case "Windows.UI.Xaml.Automation.Peers.ItemsControlAutomationPeer": 
					if(_bindableType020 == null)
					{
						_bindableType020 = MetadataBuilder_020.Build();
					}
					return _bindableType020;
				// From here the keys name controls. AnimatedIcon is listed only under
				// Microsoft.UI.Xaml.Controls, so "Windows.UI.Xaml.Controls.AnimatedIcon" returns
				// null.
				case "Microsoft.UI.Xaml.Controls.AnimatedIcon": 
					if(_bindableType021 == null)
					{
						_bindableType021 = MetadataBuilder_021.Build();
					}
					return _bindableType021;
				// IconElement is a key of its own. Asking for it builds only _bindableType022,
				// even though many icon types follow.
				case "Windows.UI.Xaml.Controls.IconElement": 
					if(_bindableType022 == null)
					{
						_bindableType022 = MetadataBuilder_022.Build();
					}
					return _bindableType022;
				// Worked example: the first lookup of "Windows.UI.Xaml.FrameworkElement" finds
				// _bindableType023 null, runs MetadataBuilder_023.Build(), stores the result and
				// returns it. A second lookup of that name skips the builder and returns the same
				// object.
				case "Windows.UI.Xaml.FrameworkElement": 
					if(_bindableType023 == null)
					{
						_bindableType023 = MetadataBuilder_023.Build();
					}
					return _bindableType023;
				// UIElement is a plain entry like any other. It has no special handling and no
				// fallback role for names that are missing from the switch.
				case "Windows.UI.Xaml.UIElement": 
					if(_bindableType024 == null)
					{
						_bindableType024 = MetadataBuilder_024.Build();
					}
					return _bindableType024;
				// Uno's own types are keyed under the Uno.UI prefix rather than Windows.UI.Xaml. A
				// name is matched only with the namespace under which it is written here.
				case "Uno.UI.Controls.BindableView": 
					if(_bindableType025 == null)
					{
						_bindableType025 = MetadataBuilder_025.Build();
					}
					return _bindableType025;
				// UnoViewGroup is keyed as "Uno.UI.UnoViewGroup", without a Controls segment,
				// unlike the Uno.UI.Controls names around it.
				case "Uno.UI.UnoViewGroup": 
					if(_bindableType026 == null)
					{
						_bindableType026 = MetadataBuilder_026.Build();
					}
					return _bindableType026;
				// Names from the Android and AndroidX namespaces are keys too, so metadata for
				// them is reachable by their .NET full names through the same lazy path.
				case "Android.Views.ViewGroup": 
					if(_bindableType027 == null)
					{
						_bindableType027 = MetadataBuilder_027.Build();
					}
					return _bindableType027;
				// Android.Views.View (028) and Android.Views.ViewGroup (027) are separate entries.
				// Fetching the group does not prepare the view.
				case "Android.Views.View": 
					if(_bindableType028 == null)
					{
						_bindableType028 = MetadataBuilder_028.Build();
					}
					return _bindableType028;
				// A second ColorPicker entry exists under Windows.UI.Xaml.Controls as 310. The two
				// are built and cached independently.
				case "Microsoft.UI.Xaml.Controls.ColorPicker": 
					if(_bindableType029 == null)
					{
						_bindableType029 = MetadataBuilder_029.Build();
					}
					return _bindableType029;
				// Control is one of the most general control names in the list. Requesting it
				// still builds only _bindableType030.
				case "Windows.UI.Xaml.Controls.Control": 
					if(_bindableType030 == null)
					{
						_bindableType030 = MetadataBuilder_030.Build();
					}
					return _bindableType030;
				// Expander is listed only under Microsoft.UI.Xaml.Controls. No
				// Windows.UI.Xaml.Controls.Expander key exists, so that spelling gives null.
				case "Microsoft.UI.Xaml.Controls.Expander": 
					if(_bindableType031 == null)
					{
						_bindableType031 = MetadataBuilder_031.Build();
					}
					return _bindableType031;
				// ContentControl (032) is keyed separately from ContentPresenter (170) and
				// ContentDialog (318). Names that share a prefix never match each other.
				case "Windows.UI.Xaml.Controls.ContentControl": 
					if(_bindableType032 == null)
					{
						_bindableType032 = MetadataBuilder_032.Build();
					}
					return _bindableType032;
				// This peer is keyed under Microsoft.UI.Xaml.Controls, not under Automation.Peers.
				// A lookup that uses the Peers namespace returns null.
				case "Microsoft.UI.Xaml.Controls.ExpanderAutomationPeer": 
					if(_bindableType033 == null)
					{
						_bindableType033 = MetadataBuilder_033.Build();
					}
					return _bindableType033;
				// Template-settings names such as ExpanderTemplateSettings are keys like controls
				// are, each with its own cache field.
				case "Microsoft.UI.Xaml.Controls.ExpanderTemplateSettings": 
					if(_bindableType034 == null)
					{
						_bindableType034 = MetadataBuilder_034.Build();
					}
					return _bindableType034;
				// AnimatedIconSource is listed only with this Microsoft.UI.Xaml prefix.
				case "Microsoft.UI.Xaml.Controls.AnimatedIconSource": 
					if(_bindableType035 == null)
					{
						_bindableType035 = MetadataBuilder_035.Build();
					}
					return _bindableType035;
				// Windows.UI.Xaml.Controls.IconSource is entry 301. The two IconSource keys never
				// share a builder.
				case "Microsoft.UI.Xaml.Controls.IconSource": 
					if(_bindableType036 == null)
					{
						_bindableType036 = MetadataBuilder_036.Build();
					}
					return _bindableType036;
				// BitmapIconSource also appears under Windows.UI.Xaml.Controls as 300. The
				// namespace prefix selects between the two.
				case "Microsoft.UI.Xaml.Controls.BitmapIconSource": 
					if(_bindableType037 == null)
					{
						_bindableType037 = MetadataBuilder_037.Build();
					}
					return _bindableType037;
				// The Windows.UI.Xaml spelling of FontIconSource is entry 333, which has its own
				// builder.
				case "Microsoft.UI.Xaml.Controls.FontIconSource": 
					if(_bindableType038 == null)
					{
						_bindableType038 = MetadataBuilder_038.Build();
					}
					return _bindableType038;
				// ImageIconSource is listed only under Microsoft.UI.Xaml.Controls. No
				// Windows.UI.Xaml key with this short name exists.
				case "Microsoft.UI.Xaml.Controls.ImageIconSource": 
					if(_bindableType039 == null)
					{
						_bindableType039 = MetadataBuilder_039.Build();
					}
					return _bindableType039;
				// PathIconSource has a twin at 399 under Windows.UI.Xaml.Controls.
				case "Microsoft.UI.Xaml.Controls.PathIconSource": 
					if(_bindableType040 == null)
					{
						_bindableType040 = MetadataBuilder_040.Build();
					}
					return _bindableType040;
				// The Windows.UI.Xaml SymbolIconSource is entry 432. Lookups of the two names fill
				// different fields.
				case "Microsoft.UI.Xaml.Controls.SymbolIconSource": 
					if(_bindableType041 == null)
					{
						_bindableType041 = MetadataBuilder_041.Build();
					}
					return _bindableType041;
				// ImageIcon (042) and ImageIconSource (039) differ only by the "Source" suffix.
				// Exact matching keeps them apart.
				case "Microsoft.UI.Xaml.Controls.ImageIcon": 
					if(_bindableType042 == null)
					{
						_bindableType042 = MetadataBuilder_042.Build();
					}
					return _bindableType042;
				// InfoBadge and InfoBadgeTemplateSettings (044) are independent entries. Building
				// the badge does not build its settings.
				case "Microsoft.UI.Xaml.Controls.InfoBadge": 
					if(_bindableType043 == null)
					{
						_bindableType043 = MetadataBuilder_043.Build();
					}
					return _bindableType043;
				case "Microsoft.UI.Xaml.Controls.InfoBadgeTemplateSettings": 
					if(_bindableType044 == null)
					{
						_bindableType044 = MetadataBuilder_044.Build();
					}
					return _bindableType044;
				// The InfoBar control (045) and its automation peer (000) are separate keys.
				// Fetching one never builds the other.
				case "Microsoft.UI.Xaml.Controls.InfoBar": 
					if(_bindableType045 == null)
					{
						_bindableType045 = MetadataBuilder_045.Build();
					}
					return _bindableType045;
				// InfoBarTemplateSettings resolves only by this full name.
				// "InfoBarTemplateSettings" without a namespace returns null.
				case "Microsoft.UI.Xaml.Controls.InfoBarTemplateSettings": 
					if(_bindableType046 == null)
					{
						_bindableType046 = MetadataBuilder_046.Build();
					}
					return _bindableType046;
				// LayoutPanel (047) and Panel (048) are different names. A lookup for one does not
				// touch the other's cache.
				case "Microsoft.UI.Xaml.Controls.LayoutPanel": 
					if(_bindableType047 == null)
					{
						_bindableType047 = MetadataBuilder_047.Build();
					}
					return _bindableType047;
				// Panel is keyed under Windows.UI.Xaml.Controls. No
				// Microsoft.UI.Xaml.Controls.Panel key exists.
				case "Windows.UI.Xaml.Controls.Panel": 
					if(_bindableType048 == null)
					{
						_bindableType048 = MetadataBuilder_048.Build();
					}
					return _bindableType048;
				// The Windows.UI.Xaml.Controls NavigationView is entry 386, so each NavigationView
				// spelling has its own cached metadata.
				case "Microsoft.UI.Xaml.Controls.NavigationView": 
					if(_bindableType049 == null)
					{
						_bindableType049 = MetadataBuilder_049.Build();
					}
					return _bindableType049;
				// NavigationViewItem under Windows.UI.Xaml.Controls is entry 387.
				case "Microsoft.UI.Xaml.Controls.NavigationViewItem": 
					if(_bindableType050 == null)
					{
						_bindableType050 = MetadataBuilder_050.Build();
					}
					return _bindableType050;
				// The Windows-prefixed NavigationViewItemBase is entry 388 and is built separately
				// from this one.
				case "Microsoft.UI.Xaml.Controls.NavigationViewItemBase": 
					if(_bindableType051 == null)
					{
						_bindableType051 = MetadataBuilder_051.Build();
					}
					return _bindableType051;
				// NavigationViewItemHeader has a Windows.UI.Xaml twin at 389.
				case "Microsoft.UI.Xaml.Controls.NavigationViewItemHeader": 
					if(_bindableType052 == null)
					{
						_bindableType052 = MetadataBuilder_052.Build();
					}
					return _bindableType052;
				// NavigationViewItemSeparator is matched against entry 390 when the Windows prefix
				// is used, and against this entry otherwise.
				case "Microsoft.UI.Xaml.Controls.NavigationViewItemSeparator": 
					if(_bindableType053 == null)
					{
						_bindableType053 = MetadataBuilder_053.Build();
					}
					return _bindableType053;
				// The Windows.UI.Xaml.Controls version of these settings is entry 392.
				case "Microsoft.UI.Xaml.Controls.NavigationViewTemplateSettings": 
					if(_bindableType054 == null)
					{
						_bindableType054 = MetadataBuilder_054.Build();
					}
					return _bindableType054;
				// NumberBox is listed only under Microsoft.UI.Xaml.Controls.
				case "Microsoft.UI.Xaml.Controls.NumberBox": 
					if(_bindableType055 == null)
					{
						_bindableType055 = MetadataBuilder_055.Build();
					}
					return _bindableType055;
				// NumberBoxAutomationPeer is keyed under Controls, not Automation.Peers, in the
				// same way as ExpanderAutomationPeer above.
				case "Microsoft.UI.Xaml.Controls.NumberBoxAutomationPeer": 
					if(_bindableType056 == null)
					{
						_bindableType056 = MetadataBuilder_056.Build();
					}
					return _bindableType056;
				// PagerControl and PagerControlTemplateSettings (058) are independent keys.
				case "Microsoft.UI.Xaml.Controls.PagerControl": 
					if(_bindableType057 == null)
					{
						_bindableType057 = MetadataBuilder_057.Build();
					}
					return _bindableType057;
				case "Microsoft.UI.Xaml.Controls.PagerControlTemplateSettings": 
					if(_bindableType058 == null)
					{
						_bindableType058 = MetadataBuilder_058.Build();
					}
					return _bindableType058;
				// Three keys end in ProgressBar: this one (059), Android.Widget.ProgressBar (158)
				// and Windows.UI.Xaml.Controls.ProgressBar (405). Each full name reaches only its
				// own entry, and Uno.UI.Controls.BindableProgressBar (157) is a fourth, separate
				// key.
				case "Microsoft.UI.Xaml.Controls.ProgressBar": 
					if(_bindableType059 == null)
					{
						_bindableType059 = MetadataBuilder_059.Build();
					}
					return _bindableType059;
				// RangeBase is keyed under Windows.UI.Xaml.Controls.Primitives. The extra
				// Primitives segment must be present for a match.
				case "Windows.UI.Xaml.Controls.Primitives.RangeBase": 
					if(_bindableType060 == null)
					{
						_bindableType060 = MetadataBuilder_060.Build();
					}
					return _bindableType060;
				// This peer is keyed under Microsoft.UI.Xaml.Controls.
				// Windows.UI.Xaml.Automation.Peers.ProgressBarAutomationPeer is a different key,
				// entry 264.
				case "Microsoft.UI.Xaml.Controls.ProgressBarAutomationPeer": 
					if(_bindableType061 == null)
					{
						_bindableType061 = MetadataBuilder_061.Build();
					}
					return _bindableType061;
				// A Windows.UI.Xaml version of these settings exists under Controls.Primitives as
				// 527. Note that the Primitives segment appears only in that spelling.
				case "Microsoft.UI.Xaml.Controls.ProgressBarTemplateSettings": 
					if(_bindableType062 == null)
					{
						_bindableType062 = MetadataBuilder_062.Build();
					}
					return _bindableType062;
				// ProgressRing under Windows.UI.Xaml.Controls is entry 406.
				case "Microsoft.UI.Xaml.Controls.ProgressRing": 
					if(_bindableType063 == null)
					{
						_bindableType063 = MetadataBuilder_063.Build();
					}
					return _bindableType063;
				// Entry 265 is the Windows.UI.Xaml.Automation.Peers spelling of this peer, under a
				// different namespace path.
				case "Microsoft.UI.Xaml.Controls.ProgressRingAutomationPeer": 
					if(_bindableType064 == null)
					{
						_bindableType064 = MetadataBuilder_064.Build();
					}
					return _bindableType064;
				// This name differs from Windows.UI.Xaml.Controls.RadioButton (351) only by its
				// final "s". Matching is exact, so each resolves to its own entry, and
				// Android.Widget.RadioButton is yet another key at 161.
				case "Microsoft.UI.Xaml.Controls.RadioButtons": 
					if(_bindableType065 == null)
					{
						_bindableType065 = MetadataBuilder_065.Build();
					}
					return _bindableType065;
				// RadioMenuFlyoutItem is separate from the ToggleMenuFlyoutItem and MenuFlyoutItem
				// keys that follow.
				case "Microsoft.UI.Xaml.Controls.RadioMenuFlyoutItem": 
					if(_bindableType066 == null)
					{
						_bindableType066 = MetadataBuilder_066.Build();
					}
					return _bindableType066;
				// ToggleMenuFlyoutItem switches to the Windows.UI.Xaml.Controls prefix. Keys with
				// different prefixes are interleaved freely, because order has no effect.
				case "Windows.UI.Xaml.Controls.ToggleMenuFlyoutItem": 
					if(_bindableType067 == null)
					{
						_bindableType067 = MetadataBuilder_067.Build();
					}
					return _bindableType067;
				// MenuFlyoutItem (068) and MenuFlyoutItemBase (069) differ only by "Base" and are
				// built separately.
				case "Windows.UI.Xaml.Controls.MenuFlyoutItem": 
					if(_bindableType068 == null)
					{
						_bindableType068 = MetadataBuilder_068.Build();
					}
					return _bindableType068;
				case "Windows.UI.Xaml.Controls.MenuFlyoutItemBase": 
					if(_bindableType069 == null)
					{
						_bindableType069 = MetadataBuilder_069.Build();
					}
					return _bindableType069;
				// RatingControl appears again under Windows.UI.Xaml.Controls as 407.
				case "Microsoft.UI.Xaml.Controls.RatingControl": 
					if(_bindableType070 == null)
					{
						_bindableType070 = MetadataBuilder_070.Build();
					}
					return _bindableType070;
				// RatingItemFontInfo has a Windows.UI.Xaml twin at 408.
				case "Microsoft.UI.Xaml.Controls.RatingItemFontInfo": 
					if(_bindableType071 == null)
					{
						_bindableType071 = MetadataBuilder_071.Build();
					}
					return _bindableType071;
				// The Windows-prefixed RatingItemInfo is entry 409.
				case "Microsoft.UI.Xaml.Controls.RatingItemInfo": 
					if(_bindableType072 == null)
					{
						_bindableType072 = MetadataBuilder_072.Build();
					}
					return _bindableType072;
				// RatingItemImageInfo maps to 410 under the Windows.UI.Xaml prefix.
				case "Microsoft.UI.Xaml.Controls.RatingItemImageInfo": 
					if(_bindableType073 == null)
					{
						_bindableType073 = MetadataBuilder_073.Build();
					}
					return _bindableType073;
				// FlowLayout is listed only under Microsoft.UI.Xaml.Controls, like the other
				// layout names around it.
				case "Microsoft.UI.Xaml.Controls.FlowLayout": 
					if(_bindableType074 == null)
					{
						_bindableType074 = MetadataBuilder_074.Build();
					}
					return _bindableType074;
				// VirtualizingLayout (075) and NonVirtualizingLayout (079) are different keys, and
				// the "Non" prefix keeps them from matching each other.
				case "Microsoft.UI.Xaml.Controls.VirtualizingLayout": 
					if(_bindableType075 == null)
					{
						_bindableType075 = MetadataBuilder_075.Build();
					}
					return _bindableType075;
				// Layout is the shortest of the layout names. A lookup for
				// "Microsoft.UI.Xaml.Controls.Layout" matches only this case, never a longer name
				// that contains it.
				case "Microsoft.UI.Xaml.Controls.Layout": 
					if(_bindableType076 == null)
					{
						_bindableType076 = MetadataBuilder_076.Build();
					}
					return _bindableType076;
				// ItemsRepeater has no Windows.UI.Xaml listing.
				case "Microsoft.UI.Xaml.Controls.ItemsRepeater": 
					if(_bindableType077 == null)
					{
						_bindableType077 = MetadataBuilder_077.Build();
					}
					return _bindableType077;
				// ItemsRepeaterScrollHost is a separate key from ItemsRepeater, even though its
				// name begins with that one.
				case "Microsoft.UI.Xaml.Controls.ItemsRepeaterScrollHost": 
					if(_bindableType078 == null)
					{
						_bindableType078 = MetadataBuilder_078.Build();
					}
					return _bindableType078;
				case "Microsoft.UI.Xaml.Controls.NonVirtualizingLayout": 
					if(_bindableType079 == null)
					{
						_bindableType079 = MetadataBuilder_079.Build();
					}
					return _bindableType079;
				// StackLayout (080) and Windows.UI.Xaml.Controls.StackPanel (425) are unrelated
				// keys.
				case "Microsoft.UI.Xaml.Controls.StackLayout": 
					if(_bindableType080 == null)
					{
						_bindableType080 = MetadataBuilder_080.Build();
					}
					return _bindableType080;
				// UniformGridLayout is keyed only with this prefix.
				case "Microsoft.UI.Xaml.Controls.UniformGridLayout": 
					if(_bindableType081 == null)
					{
						_bindableType081 = MetadataBuilder_081.Build();
					}
					return _bindableType081;
				// Windows.UI.Xaml.Controls.SplitButton is entry 422, so the two SplitButton names
				// each have their own cache.
				case "Microsoft.UI.Xaml.Controls.SplitButton": 
					if(_bindableType082 == null)
					{
						_bindableType082 = MetadataBuilder_082.Build();
					}
					return _bindableType082;
				// ToggleSplitButton under the Windows.UI.Xaml prefix is entry 439.
				case "Microsoft.UI.Xaml.Controls.ToggleSplitButton": 
					if(_bindableType083 == null)
					{
						_bindableType083 = MetadataBuilder_083.Build();
					}
					return _bindableType083;
				// TabView has no Windows.UI.Xaml.Controls key. That spelling returns null.
				case "Microsoft.UI.Xaml.Controls.TabView": 
					if(_bindableType084 == null)
					{
						_bindableType084 = MetadataBuilder_084.Build();
					}
					return _bindableType084;
				// TabViewItem (085) and TabViewItemTemplateSettings (088) are separate entries.
				case "Microsoft.UI.Xaml.Controls.TabViewItem": 
					if(_bindableType085 == null)
					{
						_bindableType085 = MetadataBuilder_085.Build();
					}
					return _bindableType085;
				// ListViewItem is keyed under the Windows.UI.Xaml prefix only.
				case "Windows.UI.Xaml.Controls.ListViewItem": 
					if(_bindableType086 == null)
					{
						_bindableType086 = MetadataBuilder_086.Build();
					}
					return _bindableType086;
				// SelectorItem sits under Controls.Primitives, so
				// "Windows.UI.Xaml.Controls.SelectorItem" would not match.
				case "Windows.UI.Xaml.Controls.Primitives.SelectorItem": 
					if(_bindableType087 == null)
					{
						_bindableType087 = MetadataBuilder_087.Build();
					}
					return _bindableType087;
				// TabViewItemTemplateSettings resolves only by this Microsoft.UI.Xaml full name.
				case "Microsoft.UI.Xaml.Controls.TabViewItemTemplateSettings": 
					if(_bindableType088 == null)
					{
						_bindableType088 = MetadataBuilder_088.Build();
					}
					return _bindableType088;
				// The Windows.UI.Xaml.Controls TreeView is entry 443.
				case "Microsoft.UI.Xaml.Controls.TreeView": 
					if(_bindableType089 == null)
					{
						_bindableType089 = MetadataBuilder_089.Build();
					}
					return _bindableType089;
				// TreeViewItem under the Windows prefix is entry 444, built independently of this
				// one.
				case "Microsoft.UI.Xaml.Controls.TreeViewItem": 
					if(_bindableType090 == null)
					{
						_bindableType090 = MetadataBuilder_090.Build();
					}
					return _bindableType090;
				// TreeViewItemTemplateSettings has a Windows.UI.Xaml twin at 445.
				case "Microsoft.UI.Xaml.Controls.TreeViewItemTemplateSettings": 
					if(_bindableType091 == null)
					{
						_bindableType091 = MetadataBuilder_091.Build();
					}
					return _bindableType091;
				// Windows.UI.Xaml.Controls.TreeViewList is entry 446.
				case "Microsoft.UI.Xaml.Controls.TreeViewList": 
					if(_bindableType092 == null)
					{
						_bindableType092 = MetadataBuilder_092.Build();
					}
					return _bindableType092;
				// Three ListView keys exist: this one (093), Android.Widget.ListView (153) and
				// Uno.UI.Controls.Legacy.ListView (179). Each full name reaches only its own
				// entry.
				case "Windows.UI.Xaml.Controls.ListView": 
					if(_bindableType093 == null)
					{
						_bindableType093 = MetadataBuilder_093.Build();
					}
					return _bindableType093;
				// ListViewBase (094) and the ListViewBaseScrollContentPresenter (461) are distinct
				// keys despite their shared start.
				case "Windows.UI.Xaml.Controls.ListViewBase": 
					if(_bindableType094 == null)
					{
						_bindableType094 = MetadataBuilder_094.Build();
					}
					return _bindableType094;
				// Selector is keyed under Controls.Primitives, the same namespace as SelectorItem.
				case "Windows.UI.Xaml.Controls.Primitives.Selector": 
					if(_bindableType095 == null)
					{
						_bindableType095 = MetadataBuilder_095.Build();
					}
					return _bindableType095;
				// ItemsControl (096) is separate from ItemsPresenter (367) and ItemsPanelTemplate
				// (365).
				case "Windows.UI.Xaml.Controls.ItemsControl": 
					if(_bindableType096 == null)
					{
						_bindableType096 = MetadataBuilder_096.Build();
					}
					return _bindableType096;
				// TreeViewNode is also listed under Windows.UI.Xaml.Controls as 447.
				case "Microsoft.UI.Xaml.Controls.TreeViewNode": 
					if(_bindableType097 == null)
					{
						_bindableType097 = MetadataBuilder_097.Build();
					}
					return _bindableType097;
				// Windows.UI.Xaml.Controls.TwoPaneView is entry 448.
				case "Microsoft.UI.Xaml.Controls.TwoPaneView": 
					if(_bindableType098 == null)
					{
						_bindableType098 = MetadataBuilder_098.Build();
					}
					return _bindableType098;
				// The Windows.UI.Xaml.Controls.Primitives spelling of ColorPickerSlider is entry
				// 506.
				case "Microsoft.UI.Xaml.Controls.Primitives.ColorPickerSlider": 
					if(_bindableType099 == null)
					{
						_bindableType099 = MetadataBuilder_099.Build();
					}
					return _bindableType099;
				// Slider (100) and ColorPickerSlider (099) are different names, so a lookup for
				// Slider builds only its own metadata.
				case "Windows.UI.Xaml.Controls.Slider": 
					if(_bindableType100 == null)
					{
						_bindableType100 = MetadataBuilder_100.Build();
					}
					return _bindableType100;
				// This peer is keyed under Controls.Primitives. The
				// Windows.UI.Xaml.Automation.Peers spelling is entry 215.
				case "Microsoft.UI.Xaml.Controls.Primitives.ColorPickerSliderAutomationPeer": 
					if(_bindableType101 == null)
					{
						_bindableType101 = MetadataBuilder_101.Build();
					}
					return _bindableType101;
				// ColorSpectrum also appears under Windows.UI.Xaml.Controls.Primitives as 507.
				case "Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrum": 
					if(_bindableType102 == null)
					{
						_bindableType102 = MetadataBuilder_102.Build();
					}
					return _bindableType102;
				// Entry 218 is the Automation.Peers spelling of this peer under Windows.UI.Xaml.
				case "Microsoft.UI.Xaml.Controls.Primitives.ColorSpectrumAutomationPeer": 
					if(_bindableType103 == null)
					{
						_bindableType103 = MetadataBuilder_103.Build();
					}
					return _bindableType103;
				// InfoBarPanel is keyed under Controls.Primitives, not Controls like InfoBar
				// itself.
				case "Microsoft.UI.Xaml.Controls.Primitives.InfoBarPanel": 
					if(_bindableType104 == null)
					{
						_bindableType104 = MetadataBuilder_104.Build();
					}
					return _bindableType104;
				// MonochromaticOverlayPresenter is listed only under
				// Microsoft.UI.Xaml.Controls.Primitives.
				case "Microsoft.UI.Xaml.Controls.Primitives.MonochromaticOverlayPresenter": 
					if(_bindableType105 == null)
					{
						_bindableType105 = MetadataBuilder_105.Build();
					}
					return _bindableType105;
				// Worked example: a first call with "Windows.UI.Xaml.Controls.Grid" lands here
				// with _bindableType106 null. It calls MetadataBuilder_106.Build(), stores the
				// result and returns it. A later call with the same string returns that stored
				// object directly.
				case "Windows.UI.Xaml.Controls.Grid": 
					if(_bindableType106 == null)
					{
						// Field and builder numbers must match. Pairing 106 with any other builder
						// would hand Grid's lookup the metadata built for a different name.
						_bindableType106 = MetadataBuilder_106.Build();
					}
					return _bindableType106;
				// Windows.UI.Xaml.Controls.Primitives.NavigationViewItemPresenter is entry 523.
				case "Microsoft.UI.Xaml.Controls.Primitives.NavigationViewItemPresenter": 
					if(_bindableType107 == null)
					{
						_bindableType107 = MetadataBuilder_107.Build();
					}
					return _bindableType107;
				// NavigationViewItemPresenterTemplateSettings is listed under Microsoft.UI.Xaml
				// alone.
				case "Microsoft.UI.Xaml.Controls.Primitives.NavigationViewItemPresenterTemplateSettings": 
					if(_bindableType108 == null)
					{
						_bindableType108 = MetadataBuilder_108.Build();
					}
					return _bindableType108;
				// Converter type names are keys as well. CornerRadiusFilterConverter (109) and
				// CornerRadiusToThicknessConverter (110) each get their own entry.
				case "Microsoft.UI.Xaml.Controls.Primitives.CornerRadiusFilterConverter": 
					if(_bindableType109 == null)
					{
						_bindableType109 = MetadataBuilder_109.Build();
					}
					return _bindableType109;
				case "Microsoft.UI.Xaml.Controls.Primitives.CornerRadiusToThicknessConverter": 
					if(_bindableType110 == null)
					{
						_bindableType110 = MetadataBuilder_110.Build();
					}
					return _bindableType110;
				// ColumnMajorUniformToLargestGridLayout is keyed under Controls.Primitives. A
				// lookup without the Primitives segment returns null.
				case "Microsoft.UI.Xaml.Controls.Primitives.ColumnMajorUniformToLargestGridLayout": 
					if(_bindableType111 == null)
					{
						_bindableType111 = MetadataBuilder_111.Build();
					}
					return _bindableType111;
				// TabViewListView is a separate key from ListView and ListViewBase.
				case "Microsoft.UI.Xaml.Controls.Primitives.TabViewListView": 
					if(_bindableType112 == null)
					{
						_bindableType112 = MetadataBuilder_112.Build();
					}
					return _bindableType112;
				// RadialGradientBrush is listed under Microsoft.UI.Xaml.Media only.
				// LinearGradientBrush, by contrast, is keyed under Windows.UI.Xaml.Media at 583.
				case "Microsoft.UI.Xaml.Media.RadialGradientBrush": 
					if(_bindableType113 == null)
					{
						_bindableType113 = MetadataBuilder_113.Build();
					}
					return _bindableType113;
				// GradientBrush (114) and Brush (115) are separate keys under
				// Windows.UI.Xaml.Media.
				case "Windows.UI.Xaml.Media.GradientBrush": 
					if(_bindableType114 == null)
					{
						_bindableType114 = MetadataBuilder_114.Build();
					}
					return _bindableType114;
				case "Windows.UI.Xaml.Media.Brush": 
					if(_bindableType115 == null)
					{
						_bindableType115 = MetadataBuilder_115.Build();
					}
					return _bindableType115;
				// StreamGeometry uses the Uno.Media prefix, which differs from both Uno.UI and
				// Windows.UI.Xaml.Media.
				case "Uno.Media.StreamGeometry": 
					if(_bindableType116 == null)
					{
						_bindableType116 = MetadataBuilder_116.Build();
					}
					return _bindableType116;
				// Geometry is keyed under Windows.UI.Xaml.Media. Specific geometries such as
				// EllipseGeometry (576) have their own entries.
				case "Windows.UI.Xaml.Media.Geometry": 
					if(_bindableType117 == null)
					{
						_bindableType117 = MetadataBuilder_117.Build();
					}
					return _bindableType117;
				// BaseActivity is keyed as "Uno.UI.BaseActivity", and its lookup returns only
				// _bindableType118.
				case "Uno.UI.BaseActivity": 
					if(_bindableType118 == null)
					{
						_bindableType118 = MetadataBuilder_118.Build();
					}
					return _bindableType118;
				// AppCompatActivity is reached by its AndroidX full name.
				case "AndroidX.AppCompat.App.AppCompatActivity": 
					if(_bindableType119 == null)
					{
						_bindableType119 = MetadataBuilder_119.Build();
					}
					return _bindableType119;
				case "AndroidX.Fragment.App.FragmentActivity": 
					if(_bindableType120 == null)
					{
						_bindableType120 = MetadataBuilder_120.Build();
					}
					return _bindableType120;
				// Two keys end in ComponentActivity: this AndroidX.Activity one (121) and
				// AndroidX.Core.App.ComponentActivity (122). The middle namespace segments decide
				// the match.
				case "AndroidX.Activity.ComponentActivity": 
					if(_bindableType121 == null)
					{
						_bindableType121 = MetadataBuilder_121.Build();
					}
					return _bindableType121;
				// This is the AndroidX.Core.App ComponentActivity. The AndroidX.Activity name just
				// above is a different key with a different field.
				case "AndroidX.Core.App.ComponentActivity": 
					if(_bindableType122 == null)
					{
						_bindableType122 = MetadataBuilder_122.Build();
					}
					return _bindableType122;
				// Android.App.Activity is a key of its own. It is not reached by lookups of the
				// activity names above.
				case "Android.App.Activity": 
					if(_bindableType123 == null)
					{
						_bindableType123 = MetadataBuilder_123.Build();
					}
					return _bindableType123;
				// ContextThemeWrapper is keyed under Android.Views, while ContextWrapper and
				// Context below use Android.Content.
				case "Android.Views.ContextThemeWrapper": 
					if(_bindableType124 == null)
					{
						_bindableType124 = MetadataBuilder_124.Build();
					}
					return _bindableType124;
				case "Android.Content.ContextWrapper": 
					if(_bindableType125 == null)
					{
						_bindableType125 = MetadataBuilder_125.Build();
					}
					return _bindableType125;
				// Android.Content.Context (126) is separate from ContextWrapper (125). Neither
				// lookup builds the other.
				case "Android.Content.Context": 
					if(_bindableType126 == null)
					{
						_bindableType126 = MetadataBuilder_126.Build();
					}
					return _bindableType126;
				// DelegateActivity is keyed under Uno.UI without a Controls segment.
				case "Uno.UI.DelegateActivity": 
					if(_bindableType127 == null)
					{
						_bindableType127 = MetadataBuilder_127.Build();
					}
					return _bindableType127;
				// ManagedItemsStackPanel (128) and Windows.UI.Xaml.Controls.ItemsStackPanel (368)
				// are separate keys.
				case "Uno.UI.Controls.ManagedItemsStackPanel": 
					if(_bindableType128 == null)
					{
						_bindableType128 = MetadataBuilder_128.Build();
					}
					return _bindableType128;
				// Uno.UI.Controls.BindableButton (129) and
				// Windows.UI.Xaml.Controls.BindableButtonEx (471) differ in both prefix and suffix
				// and never match each other.
				case "Uno.UI.Controls.BindableButton": 
					if(_bindableType129 == null)
					{
						_bindableType129 = MetadataBuilder_129.Build();
					}
					return _bindableType129;
				// AppCompatButton is keyed under AndroidX.AppCompat.Widget.
				case "AndroidX.AppCompat.Widget.AppCompatButton": 
					if(_bindableType130 == null)
					{
						_bindableType130 = MetadataBuilder_130.Build();
					}
					return _bindableType130;
				// Android.Widget.Button (131) and Windows.UI.Xaml.Controls.Button (289) share a
				// short name but not a cache field.
				case "Android.Widget.Button": 
					if(_bindableType131 == null)
					{
						_bindableType131 = MetadataBuilder_131.Build();
					}
					return _bindableType131;
				// TextView is keyed under Android.Widget. It is unrelated to
				// Windows.UI.Xaml.Controls.TextBlock (433) in this lookup.
				case "Android.Widget.TextView": 
					if(_bindableType132 == null)
					{
						_bindableType132 = MetadataBuilder_132.Build();
					}
					return _bindableType132;
				// BindableCheckBox, AppCompatCheckBox and Android.Widget.CheckBox are three
				// separate keys.
				case "Uno.UI.Controls.BindableCheckBox": 
					if(_bindableType133 == null)
					{
						_bindableType133 = MetadataBuilder_133.Build();
					}
					return _bindableType133;
				case "AndroidX.AppCompat.Widget.AppCompatCheckBox": 
					if(_bindableType134 == null)
					{
						_bindableType134 = MetadataBuilder_134.Build();
					}
					return _bindableType134;
				// Android.Widget.CheckBox (135) and Windows.UI.Xaml.Controls.CheckBox (309) are
				// built and cached independently.
				case "Android.Widget.CheckBox": 
					if(_bindableType135 == null)
					{
						_bindableType135 = MetadataBuilder_135.Build();
					}
					return _bindableType135;
				// CompoundButton is an Android.Widget key with its own field.
				case "Android.Widget.CompoundButton": 
					if(_bindableType136 == null)
					{
						_bindableType136 = MetadataBuilder_136.Build();
					}
					return _bindableType136;
				// BindableDrawerLayout (137) and AndroidX.DrawerLayout.Widget.DrawerLayout (138)
				// are separate entries.
				case "Uno.UI.Controls.BindableDrawerLayout": 
					if(_bindableType137 == null)
					{
						_bindableType137 = MetadataBuilder_137.Build();
					}
					return _bindableType137;
				case "AndroidX.DrawerLayout.Widget.DrawerLayout": 
					if(_bindableType138 == null)
					{
						_bindableType138 = MetadataBuilder_138.Build();
					}
					return _bindableType138;
				// BindableFragment is keyed under Uno.UI.Controls. AndroidX.Fragment.App.Fragment
				// follows as 140.
				case "Uno.UI.Controls.BindableFragment": 
					if(_bindableType139 == null)
					{
						_bindableType139 = MetadataBuilder_139.Build();
					}
					return _bindableType139;
				// AndroidX.Fragment.App.Fragment is matched only with this full namespace.
				case "AndroidX.Fragment.App.Fragment": 
					if(_bindableType140 == null)
					{
						_bindableType140 = MetadataBuilder_140.Build();
					}
					return _bindableType140;
				// BindableHorizontalListView (141) is a different key from
				// Uno.UI.Controls.Legacy.HorizontalListView (178) and NativeHorizontalListView
				// (142).
				case "Uno.UI.Controls.BindableHorizontalListView": 
					if(_bindableType141 == null)
					{
						_bindableType141 = MetadataBuilder_141.Build();
					}
					return _bindableType141;
				case "Uno.UI.Controls.NativeHorizontalListView": 
					if(_bindableType142 == null)
					{
						_bindableType142 = MetadataBuilder_142.Build();
					}
					return _bindableType142;
				// AdapterView is keyed under Android.Widget.
				case "Android.Widget.AdapterView": 
					if(_bindableType143 == null)
					{
						_bindableType143 = MetadataBuilder_143.Build();
					}
					return _bindableType143;
				// Image-view names are spread across several keys: BindableImageView (144),
				// Android.Widget.ImageView (145) and Windows.UI.Xaml.Controls.Image (345). Each
				// key has its own cache.
				case "Uno.UI.Controls.BindableImageView": 
					if(_bindableType144 == null)
					{
						_bindableType144 = MetadataBuilder_144.Build();
					}
					return _bindableType144;
				case "Android.Widget.ImageView": 
					if(_bindableType145 == null)
					{
						_bindableType145 = MetadataBuilder_145.Build();
					}
					return _bindableType145;
				// BindableItemsView is keyed under Uno.UI.Controls.
				case "Uno.UI.Controls.BindableItemsView": 
					if(_bindableType146 == null)
					{
						_bindableType146 = MetadataBuilder_146.Build();
					}
					return _bindableType146;
				// LinearLayout is reached only by "Android.Widget.LinearLayout".
				case "Android.Widget.LinearLayout": 
					if(_bindableType147 == null)
					{
						_bindableType147 = MetadataBuilder_147.Build();
					}
					return _bindableType147;
				// BindableListAdapter (148) and ItemContainerHolderAdapter (149) are separate
				// Uno.UI.Controls keys.
				case "Uno.UI.Controls.BindableListAdapter": 
					if(_bindableType148 == null)
					{
						_bindableType148 = MetadataBuilder_148.Build();
					}
					return _bindableType148;
				case "Uno.UI.Controls.ItemContainerHolderAdapter": 
					if(_bindableType149 == null)
					{
						_bindableType149 = MetadataBuilder_149.Build();
					}
					return _bindableType149;
				// BaseAdapter is keyed under Android.Widget.
				case "Android.Widget.BaseAdapter": 
					if(_bindableType150 == null)
					{
						_bindableType150 = MetadataBuilder_150.Build();
					}
					return _bindableType150;
				// BindableListViewHelpers is a key like any control name. The switch applies no
				// filtering by kind of type.
				case "Uno.UI.Controls.BindableListViewHelpers": 
					if(_bindableType151 == null)
					{
						_bindableType151 = MetadataBuilder_151.Build();
					}
					return _bindableType151;
				// BindableListView (152) is distinct from the three other ListView keys (093, 153,
				// 179).
				case "Uno.UI.Controls.BindableListView": 
					if(_bindableType152 == null)
					{
						_bindableType152 = MetadataBuilder_152.Build();
					}
					return _bindableType152;
				// Android.Widget.ListView is entry 153.
				case "Android.Widget.ListView": 
					if(_bindableType153 == null)
					{
						_bindableType153 = MetadataBuilder_153.Build();
					}
					return _bindableType153;
				// AbsListView is an Android.Widget key.
				case "Android.Widget.AbsListView": 
					if(_bindableType154 == null)
					{
						_bindableType154 = MetadataBuilder_154.Build();
					}
					return _bindableType154;
				// BindablePagerAdapter (155) and AndroidX.ViewPager.Widget.PagerAdapter (156) are
				// separate.
				case "Uno.UI.Controls.BindablePagerAdapter": 
					if(_bindableType155 == null)
					{
						_bindableType155 = MetadataBuilder_155.Build();
					}
					return _bindableType155;
				case "AndroidX.ViewPager.Widget.PagerAdapter": 
					if(_bindableType156 == null)
					{
						_bindableType156 = MetadataBuilder_156.Build();
					}
					return _bindableType156;
				// BindableProgressBar is the fourth ProgressBar-related key, next to entries 059,
				// 158 and 405.
				case "Uno.UI.Controls.BindableProgressBar": 
					if(_bindableType157 == null)
					{
						_bindableType157 = MetadataBuilder_157.Build();
					}
					return _bindableType157;
				// Android.Widget.ProgressBar is entry 158.
				case "Android.Widget.ProgressBar": 
					if(_bindableType158 == null)
					{
						_bindableType158 = MetadataBuilder_158.Build();
					}
					return _bindableType158;
				// BindableRadioButton, AppCompatRadioButton and Android.Widget.RadioButton each
				// have their own field.
				case "Uno.UI.Controls.BindableRadioButton": 
					if(_bindableType159 == null)
					{
						_bindableType159 = MetadataBuilder_159.Build();
					}
					return _bindableType159;
				case "AndroidX.AppCompat.Widget.AppCompatRadioButton": 
					if(_bindableType160 == null)
					{
						_bindableType160 = MetadataBuilder_160.Build();
					}
					return _bindableType160;
				// Android.Widget.RadioButton (161) differs from
				// Windows.UI.Xaml.Controls.RadioButton (351) only by prefix.
				case "Android.Widget.RadioButton": 
					if(_bindableType161 == null)
					{
						_bindableType161 = MetadataBuilder_161.Build();
					}
					return _bindableType161;
				// BindableSeekBar (162), Android.Widget.SeekBar (163) and AbsSeekBar (164) are
				// three keys.
				case "Uno.UI.Controls.BindableSeekBar": 
					if(_bindableType162 == null)
					{
						_bindableType162 = MetadataBuilder_162.Build();
					}
					return _bindableType162;
				case "Android.Widget.SeekBar": 
					if(_bindableType163 == null)
					{
						_bindableType163 = MetadataBuilder_163.Build();
					}
					return _bindableType163;
				case "Android.Widget.AbsSeekBar": 
					if(_bindableType164 == null)
					{
						_bindableType164 = MetadataBuilder_164.Build();
					}
					return _bindableType164;
				// BindableSwitchCompat and AndroidX.AppCompat.Widget.SwitchCompat are separate
				// entries.
				case "Uno.UI.Controls.BindableSwitchCompat": 
					if(_bindableType165 == null)
					{
						_bindableType165 = MetadataBuilder_165.Build();
					}
					return _bindableType165;
				case "AndroidX.AppCompat.Widget.SwitchCompat": 
					if(_bindableType166 == null)
					{
						_bindableType166 = MetadataBuilder_166.Build();
					}
					return _bindableType166;
				// BindableToggleButton is keyed under Uno.UI.Controls.
				case "Uno.UI.Controls.BindableToggleButton": 
					if(_bindableType167 == null)
					{
						_bindableType167 = MetadataBuilder_167.Build();
					}
					return _bindableType167;
				// Android.Widget.ToggleButton (168) and
				// Windows.UI.Xaml.Controls.Primitives.ToggleButton (294) are separate keys, and
				// the Windows one needs the Primitives segment.
				case "Android.Widget.ToggleButton": 
					if(_bindableType168 == null)
					{
						_bindableType168 = MetadataBuilder_168.Build();
					}
					return _bindableType168;
				// NativeCommandBarPresenter is keyed under Uno.UI.Controls.
				case "Uno.UI.Controls.NativeCommandBarPresenter": 
					if(_bindableType169 == null)
					{
						_bindableType169 = MetadataBuilder_169.Build();
					}
					return _bindableType169;
				// ContentPresenter is keyed under Windows.UI.Xaml.Controls, between
				// Uno.UI.Controls names. List position does not affect matching.
				case "Windows.UI.Xaml.Controls.ContentPresenter": 
					if(_bindableType170 == null)
					{
						_bindableType170 = MetadataBuilder_170.Build();
					}
					return _bindableType170;
				// GridViewAdapter is an Uno.UI.Controls key.
				case "Uno.UI.Controls.GridViewAdapter": 
					if(_bindableType171 == null)
					{
						_bindableType171 = MetadataBuilder_171.Build();
					}
					return _bindableType171;
				// Uno.UI.Controls.HorizontalGridView (172) and
				// Uno.UI.Controls.Legacy.HorizontalGridView (177) differ only by the Legacy
				// segment.
				case "Uno.UI.Controls.HorizontalGridView": 
					if(_bindableType172 == null)
					{
						_bindableType172 = MetadataBuilder_172.Build();
					}
					return _bindableType172;
				// NativeFramePresenter is keyed under Uno.UI.Controls.
				// Windows.UI.Xaml.Controls.Frame is 334.
				case "Uno.UI.Controls.NativeFramePresenter": 
					if(_bindableType173 == null)
					{
						_bindableType173 = MetadataBuilder_173.Build();
					}
					return _bindableType173;
				// Four GridView-related keys exist: Legacy.GridView (174), BindableGridView (175),
				// Android.Widget.GridView (176) and Windows.UI.Xaml.Controls.GridView (335).
				case "Uno.UI.Controls.Legacy.GridView": 
					if(_bindableType174 == null)
					{
						_bindableType174 = MetadataBuilder_174.Build();
					}
					return _bindableType174;
				case "Uno.UI.Controls.BindableGridView": 
					if(_bindableType175 == null)
					{
						_bindableType175 = MetadataBuilder_175.Build();
					}
					return _bindableType175;
				// Android.Widget.GridView is entry 176.
				case "Android.Widget.GridView": 
					if(_bindableType176 == null)
					{
						_bindableType176 = MetadataBuilder_176.Build();
					}
					return _bindableType176;
				// The Legacy HorizontalGridView needs the full "Uno.UI.Controls.Legacy" prefix to
				// match.
				case "Uno.UI.Controls.Legacy.HorizontalGridView": 
					if(_bindableType177 == null)
					{
						_bindableType177 = MetadataBuilder_177.Build();
					}
					return _bindableType177;
				// Uno.UI.Controls.Legacy.HorizontalListView is entry 178.
				case "Uno.UI.Controls.Legacy.HorizontalListView": 
					if(_bindableType178 == null)
					{
						_bindableType178 = MetadataBuilder_178.Build();
					}
					return _bindableType178;
				// Uno.UI.Controls.Legacy.ListView is the third ListView key.
				case "Uno.UI.Controls.Legacy.ListView": 
					if(_bindableType179 == null)
					{
						_bindableType179 = MetadataBuilder_179.Build();
					}
					return _bindableType179;
				// AdaptiveTrigger (180) and StateTriggerBase (181) are keyed directly under
				// Windows.UI.Xaml.
				case "Windows.UI.Xaml.AdaptiveTrigger": 
					if(_bindableType180 == null)
					{
						_bindableType180 = MetadataBuilder_180.Build();
					}
					return _bindableType180;
				case "Windows.UI.Xaml.StateTriggerBase": 
					if(_bindableType181 == null)
					{
						_bindableType181 = MetadataBuilder_181.Build();
					}
					return _bindableType181;
				// DataTemplate is keyed under Windows.UI.Xaml, while ControlTemplate (319) is
				// under Windows.UI.Xaml.Controls.
				case "Windows.UI.Xaml.DataTemplate": 
					if(_bindableType182 == null)
					{
						_bindableType182 = MetadataBuilder_182.Build();
					}
					return _bindableType182;
				case "Windows.UI.Xaml.FrameworkTemplate": 
					if(_bindableType183 == null)
					{
						_bindableType183 = MetadataBuilder_183.Build();
					}
					return _bindableType183;
				// DependencyObjectCollection (184) and DependencyObjectCollectionBase (185) differ
				// only by "Base".
				case "Windows.UI.Xaml.DependencyObjectCollection": 
					if(_bindableType184 == null)
					{
						_bindableType184 = MetadataBuilder_184.Build();
					}
					return _bindableType184;
				case "Windows.UI.Xaml.DependencyObjectCollectionBase": 
					if(_bindableType185 == null)
					{
						_bindableType185 = MetadataBuilder_185.Build();
					}
					return _bindableType185;
				// EventTrigger (186) and TriggerBase (187) are separate keys.
				case "Windows.UI.Xaml.EventTrigger": 
					if(_bindableType186 == null)
					{
						_bindableType186 = MetadataBuilder_186.Build();
					}
					return _bindableType186;
				case "Windows.UI.Xaml.TriggerBase": 
					if(_bindableType187 == null)
					{
						_bindableType187 = MetadataBuilder_187.Build();
					}
					return _bindableType187;
				// PropertyPath is listed under Windows.UI.Xaml.
				case "Windows.UI.Xaml.PropertyPath": 
					if(_bindableType188 == null)
					{
						_bindableType188 = MetadataBuilder_188.Build();
					}
					return _bindableType188;
				// Setter (189), SetterBase (190) and SetterBaseCollection (191) share a prefix but
				// are matched exactly.
				case "Windows.UI.Xaml.Setter": 
					if(_bindableType189 == null)
					{
						_bindableType189 = MetadataBuilder_189.Build();
					}
					return _bindableType189;
				case "Windows.UI.Xaml.SetterBase": 
					if(_bindableType190 == null)
					{
						_bindableType190 = MetadataBuilder_190.Build();
					}
					return _bindableType190;
				case "Windows.UI.Xaml.SetterBaseCollection": 
					if(_bindableType191 == null)
					{
						_bindableType191 = MetadataBuilder_191.Build();
					}
					return _bindableType191;
				// StateTrigger (192) differs from StateTriggerBase (181) only by its suffix.
				case "Windows.UI.Xaml.StateTrigger": 
					if(_bindableType192 == null)
					{
						_bindableType192 = MetadataBuilder_192.Build();
					}
					return _bindableType192;
				// Style is a Windows.UI.Xaml key.
				case "Windows.UI.Xaml.Style": 
					if(_bindableType193 == null)
					{
						_bindableType193 = MetadataBuilder_193.Build();
					}
					return _bindableType193;
				// TriggerAction is separate from TriggerBase (187).
				case "Windows.UI.Xaml.TriggerAction": 
					if(_bindableType194 == null)
					{
						_bindableType194 = MetadataBuilder_194.Build();
					}
					return _bindableType194;
				// VisualState (195), VisualStateGroup (196) and VisualStateManager (197) are three
				// keys with their own fields.
				case "Windows.UI.Xaml.VisualState": 
					if(_bindableType195 == null)
					{
						_bindableType195 = MetadataBuilder_195.Build();
					}
					return _bindableType195;
				case "Windows.UI.Xaml.VisualStateGroup": 
					if(_bindableType196 == null)
					{
						_bindableType196 = MetadataBuilder_196.Build();
					}
					return _bindableType196;
				case "Windows.UI.Xaml.VisualStateManager": 
					if(_bindableType197 == null)
					{
						_bindableType197 = MetadataBuilder_197.Build();
					}
					return _bindableType197;
				// VisualTransition is keyed under Windows.UI.Xaml.
				case "Windows.UI.Xaml.VisualTransition": 
					if(_bindableType198 == null)
					{
						_bindableType198 = MetadataBuilder_198.Build();
					}
					return _bindableType198;
				// AttachedDependencyObject is keyed under Windows.UI.Xaml.
				case "Windows.UI.Xaml.AttachedDependencyObject": 
					if(_bindableType199 == null)
					{
						_bindableType199 = MetadataBuilder_199.Build();
					}
					return _bindableType199;
				// ElementStub is a Windows.UI.Xaml key.
				case "Windows.UI.Xaml.ElementStub": 
					if(_bindableType200 == null)
					{
						_bindableType200 = MetadataBuilder_200.Build();
					}
					return _bindableType200;
				// ApplicationActivity is keyed under Windows.UI.Xaml rather than under an Android
				// namespace.
				case "Windows.UI.Xaml.ApplicationActivity": 
					if(_bindableType201 == null)
					{
						_bindableType201 = MetadataBuilder_201.Build();
					}
					return _bindableType201;
				// NativePage is keyed under Windows.UI.Xaml.Controls. Page itself is 393.
				case "Windows.UI.Xaml.Controls.NativePage": 
					if(_bindableType202 == null)
					{
						_bindableType202 = MetadataBuilder_202.Build();
					}
					return _bindableType202;
				// AutomationAnnotation (203) is keyed under Windows.UI.Xaml.Automation.
				// AutomationPeerAnnotation (210) sits under Automation.Peers.
				case "Windows.UI.Xaml.Automation.AutomationAnnotation": 
					if(_bindableType203 == null)
					{
						_bindableType203 = MetadataBuilder_203.Build();
					}
					return _bindableType203;
				// The Windows.UI.Xaml.Automation.Peers run starts here. These keys are separate
				// from the Microsoft.UI.Xaml peers at the top of the switch.
				case "Windows.UI.Xaml.Automation.Peers.AppBarAutomationPeer": 
					if(_bindableType204 == null)
					{
						_bindableType204 = MetadataBuilder_204.Build();
					}
					return _bindableType204;
				// AppBarButtonAutomationPeer (205) and AppBarToggleButtonAutomationPeer (208) are
				// separate peer keys.
				case "Windows.UI.Xaml.Automation.Peers.AppBarButtonAutomationPeer": 
					if(_bindableType205 == null)
					{
						_bindableType205 = MetadataBuilder_205.Build();
					}
					return _bindableType205;
				// ButtonAutomationPeer (206) and ButtonBaseAutomationPeer (207) differ only by
				// "Base".
				case "Windows.UI.Xaml.Automation.Peers.ButtonAutomationPeer": 
					if(_bindableType206 == null)
					{
						_bindableType206 = MetadataBuilder_206.Build();
					}
					return _bindableType206;
				case "Windows.UI.Xaml.Automation.Peers.ButtonBaseAutomationPeer": 
					if(_bindableType207 == null)
					{
						_bindableType207 = MetadataBuilder_207.Build();
					}
					return _bindableType207;
				case "Windows.UI.Xaml.Automation.Peers.AppBarToggleButtonAutomationPeer": 
					if(_bindableType208 == null)
					{
						_bindableType208 = MetadataBuilder_208.Build();
					}
					return _bindableType208;
				// ToggleButtonAutomationPeer is a separate key from the AppBarToggleButton peer.
				case "Windows.UI.Xaml.Automation.Peers.ToggleButtonAutomationPeer": 
					if(_bindableType209 == null)
					{
						_bindableType209 = MetadataBuilder_209.Build();
					}
					return _bindableType209;
				// AutomationPeerAnnotation is under Automation.Peers. AutomationAnnotation is a
				// different key under Automation.
				case "Windows.UI.Xaml.Automation.Peers.AutomationPeerAnnotation": 
					if(_bindableType210 == null)
					{
						_bindableType210 = MetadataBuilder_210.Build();
					}
					return _bindableType210;
				// AutoSuggestBoxAutomationPeer is keyed under Windows.UI.Xaml.Automation.Peers.
				case "Windows.UI.Xaml.Automation.Peers.AutoSuggestBoxAutomationPeer": 
					if(_bindableType211 == null)
					{
						_bindableType211 = MetadataBuilder_211.Build();
					}
					return _bindableType211;
				// CalendarDatePickerAutomationPeer (212) and DatePickerAutomationPeer (223) are
				// matched exactly, so neither resolves to the other.
				case "Windows.UI.Xaml.Automation.Peers.CalendarDatePickerAutomationPeer": 
					if(_bindableType212 == null)
					{
						_bindableType212 = MetadataBuilder_212.Build();
					}
					return _bindableType212;
				case "Windows.UI.Xaml.Automation.Peers.CaptureElementAutomationPeer": 
					if(_bindableType213 == null)
					{
						_bindableType213 = MetadataBuilder_213.Build();
					}
					return _bindableType213;
				// CheckBoxAutomationPeer is a Windows.UI.Xaml peer key.
				case "Windows.UI.Xaml.Automation.Peers.CheckBoxAutomationPeer": 
					if(_bindableType214 == null)
					{
						_bindableType214 = MetadataBuilder_214.Build();
					}
					return _bindableType214;
				// This Automation.Peers spelling is entry 215. The Controls.Primitives spelling of
				// ColorPickerSliderAutomationPeer is 101.
				case "Windows.UI.Xaml.Automation.Peers.ColorPickerSliderAutomationPeer": 
					if(_bindableType215 == null)
					{
						_bindableType215 = MetadataBuilder_215.Build();
					}
					return _bindableType215;
				// SliderAutomationPeer (216) and RangeBaseAutomationPeer (217) are separate
				// entries.
				case "Windows.UI.Xaml.Automation.Peers.SliderAutomationPeer": 
					if(_bindableType216 == null)
					{
						_bindableType216 = MetadataBuilder_216.Build();
					}
					return _bindableType216;
				case "Windows.UI.Xaml.Automation.Peers.RangeBaseAutomationPeer": 
					if(_bindableType217 == null)
					{
						_bindableType217 = MetadataBuilder_217.Build();
					}
					return _bindableType217;
				// Entry 218 is the Automation.Peers ColorSpectrum peer. The
				// Microsoft.UI.Xaml.Controls.Primitives one is 103.
				case "Windows.UI.Xaml.Automation.Peers.ColorSpectrumAutomationPeer": 
					if(_bindableType218 == null)
					{
						_bindableType218 = MetadataBuilder_218.Build();
					}
					return _bindableType218;
				// ComboBoxAutomationPeer (219), ComboBoxItemAutomationPeer (220) and
				// ComboBoxItemDataAutomationPeer (221) are three keys.
				case "Windows.UI.Xaml.Automation.Peers.ComboBoxAutomationPeer": 
					if(_bindableType219 == null)
					{
						_bindableType219 = MetadataBuilder_219.Build();
					}
					return _bindableType219;
				case "Windows.UI.Xaml.Automation.Peers.ComboBoxItemAutomationPeer": 
					if(_bindableType220 == null)
					{
						_bindableType220 = MetadataBuilder_220.Build();
					}
					return _bindableType220;
				case "Windows.UI.Xaml.Automation.Peers.ComboBoxItemDataAutomationPeer": 
					if(_bindableType221 == null)
					{
						_bindableType221 = MetadataBuilder_221.Build();
					}
					return _bindableType221;
				// SelectorItemAutomationPeer is keyed under Windows.UI.Xaml.Automation.Peers.
				case "Windows.UI.Xaml.Automation.Peers.SelectorItemAutomationPeer": 
					if(_bindableType222 == null)
					{
						_bindableType222 = MetadataBuilder_222.Build();
					}
					return _bindableType222;
				case "Windows.UI.Xaml.Automation.Peers.DatePickerAutomationPeer": 
					if(_bindableType223 == null)
					{
						_bindableType223 = MetadataBuilder_223.Build();
					}
					return _bindableType223;
				// DatePickerFlyoutPresenterAutomationPeer is separate from the DatePicker peer at
				// 223.
				case "Windows.UI.Xaml.Automation.Peers.DatePickerFlyoutPresenterAutomationPeer": 
					if(_bindableType224 == null)
					{
						_bindableType224 = MetadataBuilder_224.Build();
					}
					return _bindableType224;
				// The FlipView peer names (225, 226, 227) differ by the Item and Data segments and
				// each have their own field.
				case "Windows.UI.Xaml.Automation.Peers.FlipViewAutomationPeer": 
					if(_bindableType225 == null)
					{
						_bindableType225 = MetadataBuilder_225.Build();
					}
					return _bindableType225;
				case "Windows.UI.Xaml.Automation.Peers.FlipViewItemAutomationPeer": 
					if(_bindableType226 == null)
					{
						_bindableType226 = MetadataBuilder_226.Build();
					}
					return _bindableType226;
				case "Windows.UI.Xaml.Automation.Peers.FlipViewItemDataAutomationPeer": 
					if(_bindableType227 == null)
					{
						_bindableType227 = MetadataBuilder_227.Build();
					}
					return _bindableType227;
				// FlyoutPresenterAutomationPeer is a Windows.UI.Xaml peer key.
				case "Windows.UI.Xaml.Automation.Peers.FlyoutPresenterAutomationPeer": 
					if(_bindableType228 == null)
					{
						_bindableType228 = MetadataBuilder_228.Build();
					}
					return _bindableType228;
				// GridViewAutomationPeer (229) and the GridView header and item peers after it are
				// separate keys.
				case "Windows.UI.Xaml.Automation.Peers.GridViewAutomationPeer": 
					if(_bindableType229 == null)
					{
						_bindableType229 = MetadataBuilder_229.Build();
					}
					return _bindableType229;
				case "Windows.UI.Xaml.Automation.Peers.GridViewHeaderItemAutomationPeer": 
					if(_bindableType230 == null)
					{
						_bindableType230 = MetadataBuilder_230.Build();
					}
					return _bindableType230;
				// ListViewBaseHeaderItemAutomationPeer is a key distinct from
				// GridViewHeaderItemAutomationPeer (230).
				case "Windows.UI.Xaml.Automation.Peers.ListViewBaseHeaderItemAutomationPeer": 
					if(_bindableType231 == null)
					{
						_bindableType231 = MetadataBuilder_231.Build();
					}
					return _bindableType231;
				case "Windows.UI.Xaml.Automation.Peers.GridViewItemAutomationPeer": 
					if(_bindableType232 == null)
					{
						_bindableType232 = MetadataBuilder_232.Build();
					}
					return _bindableType232;
				case "Windows.UI.Xaml.Automation.Peers.GridViewItemDataAutomationPeer": 
					if(_bindableType233 == null)
					{
						_bindableType233 = MetadataBuilder_233.Build();
					}
					return _bindableType233;
				// GroupItemAutomationPeer is keyed under Windows.UI.Xaml.Automation.Peers.
				case "Windows.UI.Xaml.Automation.Peers.GroupItemAutomationPeer": 
					if(_bindableType234 == null)
					{
						_bindableType234 = MetadataBuilder_234.Build();
					}
					return _bindableType234;
				// HubAutomationPeer (235) and HubSectionAutomationPeer (236) are separate entries.
				case "Windows.UI.Xaml.Automation.Peers.HubAutomationPeer": 
					if(_bindableType235 == null)
					{
						_bindableType235 = MetadataBuilder_235.Build();
					}
					return _bindableType235;
				case "Windows.UI.Xaml.Automation.Peers.HubSectionAutomationPeer": 
					if(_bindableType236 == null)
					{
						_bindableType236 = MetadataBuilder_236.Build();
					}
					return _bindableType236;
				// HyperlinkButtonAutomationPeer is a Windows.UI.Xaml peer key.
				case "Windows.UI.Xaml.Automation.Peers.HyperlinkButtonAutomationPeer": 
					if(_bindableType237 == null)
					{
						_bindableType237 = MetadataBuilder_237.Build();
					}
					return _bindableType237;
				// ImageAutomationPeer is keyed separately from the Image control (345).
				case "Windows.UI.Xaml.Automation.Peers.ImageAutomationPeer": 
					if(_bindableType238 == null)
					{
						_bindableType238 = MetadataBuilder_238.Build();
					}
					return _bindableType238;
				// InkToolbarAutomationPeer is separate from the InkToolbar control (347).
				case "Windows.UI.Xaml.Automation.Peers.InkToolbarAutomationPeer": 
					if(_bindableType239 == null)
					{
						_bindableType239 = MetadataBuilder_239.Build();
					}
					return _bindableType239;
				// ListBoxAutomationPeer (240) and its item peers (241, 242) are three keys.
				case "Windows.UI.Xaml.Automation.Peers.ListBoxAutomationPeer": 
					if(_bindableType240 == null)
					{
						_bindableType240 = MetadataBuilder_240.Build();
					}
					return _bindableType240;
				case "Windows.UI.Xaml.Automation.Peers.ListBoxItemAutomationPeer": 
					if(_bindableType241 == null)
					{
						_bindableType241 = MetadataBuilder_241.Build();
					}
					return _bindableType241;
				case "Windows.UI.Xaml.Automation.Peers.ListBoxItemDataAutomationPeer": 
					if(_bindableType242 == null)
					{
						_bindableType242 = MetadataBuilder_242.Build();
					}
					return _bindableType242;
				// ListPickerFlyoutPresenterAutomationPeer is keyed under
				// Windows.UI.Xaml.Automation.Peers.
				case "Windows.UI.Xaml.Automation.Peers.ListPickerFlyoutPresenterAutomationPeer": 
					if(_bindableType243 == null)
					{
						_bindableType243 = MetadataBuilder_243.Build();
					}
					return _bindableType243;
				// ListViewHeaderItemAutomationPeer (244) and ListViewItemDataAutomationPeer (245)
				// are separate from the ListView peers near the top.
				case "Windows.UI.Xaml.Automation.Peers.ListViewHeaderItemAutomationPeer": 
					if(_bindableType244 == null)
					{
						_bindableType244 = MetadataBuilder_244.Build();
					}
					return _bindableType244;
				case "Windows.UI.Xaml.Automation.Peers.ListViewItemDataAutomationPeer": 
					if(_bindableType245 == null)
					{
						_bindableType245 = MetadataBuilder_245.Build();
					}
					return _bindableType245;
				// LoopingSelectorAutomationPeer and its item peers (247, 248) are separate keys.
				case "Windows.UI.Xaml.Automation.Peers.LoopingSelectorAutomationPeer": 
					if(_bindableType246 == null)
					{
						_bindableType246 = MetadataBuilder_246.Build();
					}
					return _bindableType246;
				case "Windows.UI.Xaml.Automation.Peers.LoopingSelectorItemAutomationPeer": 
					if(_bindableType247 == null)
					{
						_bindableType247 = MetadataBuilder_247.Build();
					}
					return _bindableType247;
				case "Windows.UI.Xaml.Automation.Peers.LoopingSelectorItemDataAutomationPeer": 
					if(_bindableType248 == null)
					{
						_bindableType248 = MetadataBuilder_248.Build();
					}
					return _bindableType248;
				// MapControlAutomationPeer is separate from the MapControl key (483).
				case "Windows.UI.Xaml.Automation.Peers.MapControlAutomationPeer": 
					if(_bindableType249 == null)
					{
						_bindableType249 = MetadataBuilder_249.Build();
					}
					return _bindableType249;
				// MediaElementAutomationPeer (250) and MediaPlayerElementAutomationPeer (251)
				// differ by "Player".
				case "Windows.UI.Xaml.Automation.Peers.MediaElementAutomationPeer": 
					if(_bindableType250 == null)
					{
						_bindableType250 = MetadataBuilder_250.Build();
					}
					return _bindableType250;
				case "Windows.UI.Xaml.Automation.Peers.MediaPlayerElementAutomationPeer": 
					if(_bindableType251 == null)
					{
						_bindableType251 = MetadataBuilder_251.Build();
					}
					return _bindableType251;
				// MediaTransportControlsAutomationPeer is a Windows.UI.Xaml peer key.
				case "Windows.UI.Xaml.Automation.Peers.MediaTransportControlsAutomationPeer": 
					if(_bindableType252 == null)
					{
						_bindableType252 = MetadataBuilder_252.Build();
					}
					return _bindableType252;
				// MenuBarAutomationPeer (253) and MenuBarItemAutomationPeer (254) are separate.
				case "Windows.UI.Xaml.Automation.Peers.MenuBarAutomationPeer": 
					if(_bindableType253 == null)
					{
						_bindableType253 = MetadataBuilder_253.Build();
					}
					return _bindableType253;
				case "Windows.UI.Xaml.Automation.Peers.MenuBarItemAutomationPeer": 
					if(_bindableType254 == null)
					{
						_bindableType254 = MetadataBuilder_254.Build();
					}
					return _bindableType254;
				// MenuFlyoutItemAutomationPeer (255) and MenuFlyoutPresenterAutomationPeer (256)
				// are matched exactly.
				case "Windows.UI.Xaml.Automation.Peers.MenuFlyoutItemAutomationPeer": 
					if(_bindableType255 == null)
					{
						_bindableType255 = MetadataBuilder_255.Build();
					}
					return _bindableType255;
				case "Windows.UI.Xaml.Automation.Peers.MenuFlyoutPresenterAutomationPeer": 
					if(_bindableType256 == null)
					{
						_bindableType256 = MetadataBuilder_256.Build();
					}
					return _bindableType256;
				// This is the Windows.UI.Xaml spelling of the NavigationViewItem peer. Entry 004
				// is the Microsoft.UI.Xaml one.
				case "Windows.UI.Xaml.Automation.Peers.NavigationViewItemAutomationPeer": 
					if(_bindableType257 == null)
					{
						_bindableType257 = MetadataBuilder_257.Build();
					}
					return _bindableType257;
				// PasswordBoxAutomationPeer is keyed under Windows.UI.Xaml.Automation.Peers.
				case "Windows.UI.Xaml.Automation.Peers.PasswordBoxAutomationPeer": 
					if(_bindableType258 == null)
					{
						_bindableType258 = MetadataBuilder_258.Build();
					}
					return _bindableType258;
				// PersonPictureAutomationPeer is separate from the PersonPicture control (400).
				case "Windows.UI.Xaml.Automation.Peers.PersonPictureAutomationPeer": 
					if(_bindableType259 == null)
					{
						_bindableType259 = MetadataBuilder_259.Build();
					}
					return _bindableType259;
				// PickerFlyoutPresenterAutomationPeer is a Windows.UI.Xaml peer key.
				case "Windows.UI.Xaml.Automation.Peers.PickerFlyoutPresenterAutomationPeer": 
					if(_bindableType260 == null)
					{
						_bindableType260 = MetadataBuilder_260.Build();
					}
					return _bindableType260;
				// The Pivot peer names (261, 262, 263) differ by the Item and Data segments.
				case "Windows.UI.Xaml.Automation.Peers.PivotAutomationPeer": 
					if(_bindableType261 == null)
					{
						_bindableType261 = MetadataBuilder_261.Build();
					}
					return _bindableType261;
				case "Windows.UI.Xaml.Automation.Peers.PivotItemAutomationPeer": 
					if(_bindableType262 == null)
					{
						_bindableType262 = MetadataBuilder_262.Build();
					}
					return _bindableType262;
				case "Windows.UI.Xaml.Automation.Peers.PivotItemDataAutomationPeer": 
					if(_bindableType263 == null)
					{
						_bindableType263 = MetadataBuilder_263.Build();
					}
					return _bindableType263;
				// This Automation.Peers ProgressBar peer is entry 264. The one under
				// Microsoft.UI.Xaml.Controls is 061.
				case "Windows.UI.Xaml.Automation.Peers.ProgressBarAutomationPeer": 
					if(_bindableType264 == null)
					{
						_bindableType264 = MetadataBuilder_264.Build();
					}
					return _bindableType264;
				// Entry 265 is the Automation.Peers ProgressRing peer. Entry 064 holds the
				// Microsoft.UI.Xaml.Controls one.
				case "Windows.UI.Xaml.Automation.Peers.ProgressRingAutomationPeer": 
					if(_bindableType265 == null)
					{
						_bindableType265 = MetadataBuilder_265.Build();
					}
					return _bindableType265;
				// RadioButtonAutomationPeer is keyed under Windows.UI.Xaml.Automation.Peers.
				case "Windows.UI.Xaml.Automation.Peers.RadioButtonAutomationPeer": 
					if(_bindableType266 == null)
					{
						_bindableType266 = MetadataBuilder_266.Build();
					}
					return _bindableType266;
				// The Windows.UI.Xaml RatingControl peer is 267. The Microsoft.UI.Xaml one is 006.
				case "Windows.UI.Xaml.Automation.Peers.RatingControlAutomationPeer": 
					if(_bindableType267 == null)
					{
						_bindableType267 = MetadataBuilder_267.Build();
					}
					return _bindableType267;
				// RepeatButtonAutomationPeer is separate from the RepeatButton control (529).
				case "Windows.UI.Xaml.Automation.Peers.RepeatButtonAutomationPeer": 
					if(_bindableType268 == null)
					{
						_bindableType268 = MetadataBuilder_268.Build();
					}
					return _bindableType268;
				// RichEditBoxAutomationPeer, RichTextBlockAutomationPeer and
				// RichTextBlockOverflowAutomationPeer are three keys.
				case "Windows.UI.Xaml.Automation.Peers.RichEditBoxAutomationPeer": 
					if(_bindableType269 == null)
					{
						_bindableType269 = MetadataBuilder_269.Build();
					}
					return _bindableType269;
				case "Windows.UI.Xaml.Automation.Peers.RichTextBlockAutomationPeer": 
					if(_bindableType270 == null)
					{
						_bindableType270 = MetadataBuilder_270.Build();
					}
					return _bindableType270;
				case "Windows.UI.Xaml.Automation.Peers.RichTextBlockOverflowAutomationPeer": 
					if(_bindableType271 == null)
					{
						_bindableType271 = MetadataBuilder_271.Build();
					}
					return _bindableType271;
				// ScrollBarAutomationPeer (272) and ScrollViewerAutomationPeer (273) are separate
				// entries.
				case "Windows.UI.Xaml.Automation.Peers.ScrollBarAutomationPeer": 
					if(_bindableType272 == null)
					{
						_bindableType272 = MetadataBuilder_272.Build();
					}
					return _bindableType272;
				case "Windows.UI.Xaml.Automation.Peers.ScrollViewerAutomationPeer": 
					if(_bindableType273 == null)
					{
						_bindableType273 = MetadataBuilder_273.Build();
					}
					return _bindableType273;
				// SearchBoxAutomationPeer is keyed under Windows.UI.Xaml.Automation.Peers.
				case "Windows.UI.Xaml.Automation.Peers.SearchBoxAutomationPeer": 
					if(_bindableType274 == null)
					{
						_bindableType274 = MetadataBuilder_274.Build();
					}
					return _bindableType274;
				// SemanticZoomAutomationPeer and SettingsFlyoutAutomationPeer are separate keys.
				case "Windows.UI.Xaml.Automation.Peers.SemanticZoomAutomationPeer": 
					if(_bindableType275 == null)
					{
						_bindableType275 = MetadataBuilder_275.Build();
					}
					return _bindableType275;
				case "Windows.UI.Xaml.Automation.Peers.SettingsFlyoutAutomationPeer": 
					if(_bindableType276 == null)
					{
						_bindableType276 = MetadataBuilder_276.Build();
					}
					return _bindableType276;
				// TextBlockAutomationPeer (277) and TextBoxAutomationPeer (278) differ only in
				// their middle word.
				case "Windows.UI.Xaml.Automation.Peers.TextBlockAutomationPeer": 
					if(_bindableType277 == null)
					{
						_bindableType277 = MetadataBuilder_277.Build();
					}
					return _bindableType277;
				case "Windows.UI.Xaml.Automation.Peers.TextBoxAutomationPeer": 
					if(_bindableType278 == null)
					{
						_bindableType278 = MetadataBuilder_278.Build();
					}
					return _bindableType278;
				// ThumbAutomationPeer is separate from the Thumb control (533).
				case "Windows.UI.Xaml.Automation.Peers.ThumbAutomationPeer": 
					if(_bindableType279 == null)
					{
						_bindableType279 = MetadataBuilder_279.Build();
					}
					return _bindableType279;
				// TimePickerAutomationPeer (280) and TimePickerFlyoutPresenterAutomationPeer (281)
				// are distinct.
				case "Windows.UI.Xaml.Automation.Peers.TimePickerAutomationPeer": 
					if(_bindableType280 == null)
					{
						_bindableType280 = MetadataBuilder_280.Build();
					}
					return _bindableType280;
				case "Windows.UI.Xaml.Automation.Peers.TimePickerFlyoutPresenterAutomationPeer": 
					if(_bindableType281 == null)
					{
						_bindableType281 = MetadataBuilder_281.Build();
					}
					return _bindableType281;
				// ToggleMenuFlyoutItemAutomationPeer is a Windows.UI.Xaml peer key.
				case "Windows.UI.Xaml.Automation.Peers.ToggleMenuFlyoutItemAutomationPeer": 
					if(_bindableType282 == null)
					{
						_bindableType282 = MetadataBuilder_282.Build();
					}
					return _bindableType282;
				// ToggleSwitchAutomationPeer is separate from the ToggleSwitch control (441).
				case "Windows.UI.Xaml.Automation.Peers.ToggleSwitchAutomationPeer": 
					if(_bindableType283 == null)
					{
						_bindableType283 = MetadataBuilder_283.Build();
					}
					return _bindableType283;
				// This Windows.UI.Xaml TreeViewItem peer is 284. The Microsoft.UI.Xaml one is 013.
				case "Windows.UI.Xaml.Automation.Peers.TreeViewItemAutomationPeer": 
					if(_bindableType284 == null)
					{
						_bindableType284 = MetadataBuilder_284.Build();
					}
					return _bindableType284;
				// Entry 285 is the Windows.UI.Xaml TreeViewList peer. The Microsoft.UI.Xaml one is
				// 016.
				case "Windows.UI.Xaml.Automation.Peers.TreeViewListAutomationPeer": 
					if(_bindableType285 == null)
					{
						_bindableType285 = MetadataBuilder_285.Build();
					}
					return _bindableType285;
				// Interface names are keys too. IRawElementProviderSimple is resolved through the
				// same lazy path as any class name.
				case "Windows.UI.Xaml.Automation.Provider.IRawElementProviderSimple": 
					if(_bindableType286 == null)
					{
						_bindableType286 = MetadataBuilder_286.Build();
					}
					return _bindableType286;
				// AppBar starts the Windows.UI.Xaml.Controls run of control keys.
				case "Windows.UI.Xaml.Controls.AppBar": 
					if(_bindableType287 == null)
					{
						_bindableType287 = MetadataBuilder_287.Build();
					}
					return _bindableType287;
				// AppBarButton (288) is keyed separately from Button (289) and ButtonBase (290).
				case "Windows.UI.Xaml.Controls.AppBarButton": 
					if(_bindableType288 == null)
					{
						_bindableType288 = MetadataBuilder_288.Build();
					}
					return _bindableType288;
				case "Windows.UI.Xaml.Controls.Button": 
					if(_bindableType289 == null)
					{
						_bindableType289 = MetadataBuilder_289.Build();
					}
					return _bindableType289;
				// ButtonBase sits under Controls.Primitives. The Primitives segment is required.
				case "Windows.UI.Xaml.Controls.Primitives.ButtonBase": 
					if(_bindableType290 == null)
					{
						_bindableType290 = MetadataBuilder_290.Build();
					}
					return _bindableType290;
				// AppBarElementContainer is a Windows.UI.Xaml.Controls key.
				case "Windows.UI.Xaml.Controls.AppBarElementContainer": 
					if(_bindableType291 == null)
					{
						_bindableType291 = MetadataBuilder_291.Build();
					}
					return _bindableType291;
				// AppBarSeparator and AppBarToggleButton are separate keys.
				case "Windows.UI.Xaml.Controls.AppBarSeparator": 
					if(_bindableType292 == null)
					{
						_bindableType292 = MetadataBuilder_292.Build();
					}
					return _bindableType292;
				case "Windows.UI.Xaml.Controls.AppBarToggleButton": 
					if(_bindableType293 == null)
					{
						_bindableType293 = MetadataBuilder_293.Build();
					}
					return _bindableType293;
				// Windows.UI.Xaml.Controls.Primitives.ToggleButton is 294.
				// Android.Widget.ToggleButton is 168.
				case "Windows.UI.Xaml.Controls.Primitives.ToggleButton": 
					if(_bindableType294 == null)
					{
						_bindableType294 = MetadataBuilder_294.Build();
					}
					return _bindableType294;
				// AutoSuggestBox is keyed under Windows.UI.Xaml.Controls.
				case "Windows.UI.Xaml.Controls.AutoSuggestBox": 
					if(_bindableType295 == null)
					{
						_bindableType295 = MetadataBuilder_295.Build();
					}
					return _bindableType295;
				// Event-argument type names are keys too. The three AutoSuggestBox event-args
				// names (296, 297, 298) each have their own entry.
				case "Windows.UI.Xaml.Controls.AutoSuggestBoxQuerySubmittedEventArgs": 
					if(_bindableType296 == null)
					{
						_bindableType296 = MetadataBuilder_296.Build();
					}
					return _bindableType296;
				case "Windows.UI.Xaml.Controls.AutoSuggestBoxSuggestionChosenEventArgs": 
					if(_bindableType297 == null)
					{
						_bindableType297 = MetadataBuilder_297.Build();
					}
					return _bindableType297;
				case "Windows.UI.Xaml.Controls.AutoSuggestBoxTextChangedEventArgs": 
					if(_bindableType298 == null)
					{
						_bindableType298 = MetadataBuilder_298.Build();
					}
					return _bindableType298;
				// BitmapIcon (299) and BitmapIconSource (300) differ by "Source".
				case "Windows.UI.Xaml.Controls.BitmapIcon": 
					if(_bindableType299 == null)
					{
						_bindableType299 = MetadataBuilder_299.Build();
					}
					return _bindableType299;
				// Windows.UI.Xaml.Controls.BitmapIconSource is 300. The Microsoft.UI.Xaml one is
				// 037.
				case "Windows.UI.Xaml.Controls.BitmapIconSource": 
					if(_bindableType300 == null)
					{
						_bindableType300 = MetadataBuilder_300.Build();
					}
					return _bindableType300;
				// This Windows.UI.Xaml IconSource is 301. The Microsoft.UI.Xaml one is 036.
				case "Windows.UI.Xaml.Controls.IconSource": 
					if(_bindableType301 == null)
					{
						_bindableType301 = MetadataBuilder_301.Build();
					}
					return _bindableType301;
				// Border is keyed under Windows.UI.Xaml.Controls.
				case "Windows.UI.Xaml.Controls.Border": 
					if(_bindableType302 == null)
					{
						_bindableType302 = MetadataBuilder_302.Build();
					}
					return _bindableType302;
				// CalendarDatePicker (303) and CalendarView (304) are separate keys.
				case "Windows.UI.Xaml.Controls.CalendarDatePicker": 
					if(_bindableType303 == null)
					{
						_bindableType303 = MetadataBuilder_303.Build();
					}
					return _bindableType303;
				case "Windows.UI.Xaml.Controls.CalendarView": 
					if(_bindableType304 == null)
					{
						_bindableType304 = MetadataBuilder_304.Build();
					}
					return _bindableType304;
				// CalendarViewDayItem (305) and CalendarViewBaseItem (306) are matched exactly.
				case "Windows.UI.Xaml.Controls.CalendarViewDayItem": 
					if(_bindableType305 == null)
					{
						_bindableType305 = MetadataBuilder_305.Build();
					}
					return _bindableType305;
				case "Windows.UI.Xaml.Controls.CalendarViewBaseItem": 
					if(_bindableType306 == null)
					{
						_bindableType306 = MetadataBuilder_306.Build();
					}
					return _bindableType306;
				// Canvas is keyed under Windows.UI.Xaml.Controls.
				case "Windows.UI.Xaml.Controls.Canvas": 
					if(_bindableType307 == null)
					{
						_bindableType307 = MetadataBuilder_307.Build();
					}
					return _bindableType307;
				// CaptureElement is a Windows.UI.Xaml.Controls key.
				case "Windows.UI.Xaml.Controls.CaptureElement": 
					if(_bindableType308 == null)
					{
						_bindableType308 = MetadataBuilder_308.Build();
					}
					return _bindableType308;
				// Windows.UI.Xaml.Controls.CheckBox is 309. Android.Widget.CheckBox is 135.
				case "Windows.UI.Xaml.Controls.CheckBox": 
					if(_bindableType309 == null)
					{
						_bindableType309 = MetadataBuilder_309.Build();
					}
					return _bindableType309;
				// This Windows.UI.Xaml ColorPicker is 310. The Microsoft.UI.Xaml one is 029.
				case "Windows.UI.Xaml.Controls.ColorPicker": 
					if(_bindableType310 == null)
					{
						_bindableType310 = MetadataBuilder_310.Build();
					}
					return _bindableType310;
				// ColumnDefinition (311) and RowDefinition (416) are separate keys.
				case "Windows.UI.Xaml.Controls.ColumnDefinition": 
					if(_bindableType311 == null)
					{
						_bindableType311 = MetadataBuilder_311.Build();
					}
					return _bindableType311;
				// ComboBox (312) and ComboBoxItem (313) are distinct entries.
				case "Windows.UI.Xaml.Controls.ComboBox": 
					if(_bindableType312 == null)
					{
						_bindableType312 = MetadataBuilder_312.Build();
					}
					return _bindableType312;
				case "Windows.UI.Xaml.Controls.ComboBoxItem": 
					if(_bindableType313 == null)
					{
						_bindableType313 = MetadataBuilder_313.Build();
					}
					return _bindableType313;
				// CommandBar (314) and CommandBarFlyout (315) are separate keys.
				case "Windows.UI.Xaml.Controls.CommandBar": 
					if(_bindableType314 == null)
					{
						_bindableType314 = MetadataBuilder_314.Build();
					}
					return _bindableType314;
				case "Windows.UI.Xaml.Controls.CommandBarFlyout": 
					if(_bindableType315 == null)
					{
						_bindableType315 = MetadataBuilder_315.Build();
					}
					return _bindableType315;
				// FlyoutBase is keyed under Controls.Primitives.
				case "Windows.UI.Xaml.Controls.Primitives.FlyoutBase": 
					if(_bindableType316 == null)
					{
						_bindableType316 = MetadataBuilder_316.Build();
					}
					return _bindableType316;
				// CommandBarOverflowPresenter is a Windows.UI.Xaml.Controls key.
				case "Windows.UI.Xaml.Controls.CommandBarOverflowPresenter": 
					if(_bindableType317 == null)
					{
						_bindableType317 = MetadataBuilder_317.Build();
					}
					return _bindableType317;
				// ContentDialog is keyed under Windows.UI.Xaml.Controls.
				case "Windows.UI.Xaml.Controls.ContentDialog": 
					if(_bindableType318 == null)
					{
						_bindableType318 = MetadataBuilder_318.Build();
					}
					return _bindableType318;
				// ControlTemplate is under Controls. DataTemplate (182) is directly under
				// Windows.UI.Xaml.
				case "Windows.UI.Xaml.Controls.ControlTemplate": 
					if(_bindableType319 == null)
					{
						_bindableType319 = MetadataBuilder_319.Build();
					}
					return _bindableType319;
				// DatePickedEventArgs is another event-args key.
				case "Windows.UI.Xaml.Controls.DatePickedEventArgs": 
					if(_bindableType320 == null)
					{
						_bindableType320 = MetadataBuilder_320.Build();
					}
					return _bindableType320;
				// DatePicker (321) and DatePickerFlyout (322) are separate entries.
				case "Windows.UI.Xaml.Controls.DatePicker": 
					if(_bindableType321 == null)
					{
						_bindableType321 = MetadataBuilder_321.Build();
					}
					return _bindableType321;
				case "Windows.UI.Xaml.Controls.DatePickerFlyout": 
					if(_bindableType322 == null)
					{
						_bindableType322 = MetadataBuilder_322.Build();
					}
					return _bindableType322;
				// PickerFlyoutBase is keyed under Controls.Primitives.
				case "Windows.UI.Xaml.Controls.Primitives.PickerFlyoutBase": 
					if(_bindableType323 == null)
					{
						_bindableType323 = MetadataBuilder_323.Build();
					}
					return _bindableType323;
				// DatePickerFlyoutItem (324) and DatePickerFlyoutPresenter (325) are matched
				// exactly.
				case "Windows.UI.Xaml.Controls.DatePickerFlyoutItem": 
					if(_bindableType324 == null)
					{
						_bindableType324 = MetadataBuilder_324.Build();
					}
					return _bindableType324;
				case "Windows.UI.Xaml.Controls.DatePickerFlyoutPresenter": 
					if(_bindableType325 == null)
					{
						_bindableType325 = MetadataBuilder_325.Build();
					}
					return _bindableType325;
				// DropDownButton is a Windows.UI.Xaml.Controls key.
				case "Windows.UI.Xaml.Controls.DropDownButton": 
					if(_bindableType326 == null)
					{
						_bindableType326 = MetadataBuilder_326.Build();
					}
					return _bindableType326;
				// This peer is keyed under Windows.UI.Xaml.Controls, not Automation.Peers. A
				// Peers-namespace lookup returns null.
				case "Windows.UI.Xaml.Controls.DropDownButtonAutomationPeer": 
					if(_bindableType327 == null)
					{
						_bindableType327 = MetadataBuilder_327.Build();
					}
					return _bindableType327;
				// FlipView (328) and FlipViewItem (329) are separate keys.
				case "Windows.UI.Xaml.Controls.FlipView": 
					if(_bindableType328 == null)
					{
						_bindableType328 = MetadataBuilder_328.Build();
					}
					return _bindableType328;
				case "Windows.UI.Xaml.Controls.FlipViewItem": 
					if(_bindableType329 == null)
					{
						_bindableType329 = MetadataBuilder_329.Build();
					}
					return _bindableType329;
				// Flyout (330) and FlyoutPresenter (331) are distinct entries.
				case "Windows.UI.Xaml.Controls.Flyout": 
					if(_bindableType330 == null)
					{
						_bindableType330 = MetadataBuilder_330.Build();
					}
					return _bindableType330;
				case "Windows.UI.Xaml.Controls.FlyoutPresenter": 
					if(_bindableType331 == null)
					{
						_bindableType331 = MetadataBuilder_331.Build();
					}
					return _bindableType331;
				// FontIcon (332) and FontIconSource (333) differ by "Source".
				case "Windows.UI.Xaml.Controls.FontIcon": 
					if(_bindableType332 == null)
					{
						_bindableType332 = MetadataBuilder_332.Build();
					}
					return _bindableType332;
				// Windows.UI.Xaml.Controls.FontIconSource is 333. The Microsoft.UI.Xaml one is
				// 038.
				case "Windows.UI.Xaml.Controls.FontIconSource": 
					if(_bindableType333 == null)
					{
						_bindableType333 = MetadataBuilder_333.Build();
					}
					return _bindableType333;
				// Frame is keyed under Windows.UI.Xaml.Controls.
				case "Windows.UI.Xaml.Controls.Frame": 
					if(_bindableType334 == null)
					{
						_bindableType334 = MetadataBuilder_334.Build();
					}
					return _bindableType334;
				// Windows.UI.Xaml.Controls.GridView is 335. The Legacy, Bindable and Android
				// GridView keys are 174, 175 and 176.
				case "Windows.UI.Xaml.Controls.GridView": 
					if(_bindableType335 == null)
					{
						_bindableType335 = MetadataBuilder_335.Build();
					}
					return _bindableType335;
				// GridViewHeaderItem (336) and ListViewBaseHeaderItem (337) are separate keys.
				case "Windows.UI.Xaml.Controls.GridViewHeaderItem": 
					if(_bindableType336 == null)
					{
						_bindableType336 = MetadataBuilder_336.Build();
					}
					return _bindableType336;
				case "Windows.UI.Xaml.Controls.ListViewBaseHeaderItem": 
					if(_bindableType337 == null)
					{
						_bindableType337 = MetadataBuilder_337.Build();
					}
					return _bindableType337;
				// GridViewItem is a Windows.UI.Xaml.Controls key.
				case "Windows.UI.Xaml.Controls.GridViewItem": 
					if(_bindableType338 == null)
					{
						_bindableType338 = MetadataBuilder_338.Build();
					}
					return _bindableType338;
				// GroupItem is keyed under Windows.UI.Xaml.Controls.
				case "Windows.UI.Xaml.Controls.GroupItem": 
					if(_bindableType339 == null)
					{
						_bindableType339 = MetadataBuilder_339.Build();
					}
					return _bindableType339;
				// HandwritingView is a Windows.UI.Xaml.Controls key.
				case "Windows.UI.Xaml.Controls.HandwritingView": 
					if(_bindableType340 == null)
					{
						_bindableType340 = MetadataBuilder_340.Build();
					}
					return _bindableType340;
				// Hub (341) and HubSection (342) are separate entries.
				case "Windows.UI.Xaml.Controls.Hub": 
					if(_bindableType341 == null)
					{
						_bindableType341 = MetadataBuilder_341.Build();
					}
					return _bindableType341;
				case "Windows.UI.Xaml.Controls.HubSection": 
					if(_bindableType342 == null)
					{
						_bindableType342 = MetadataBuilder_342.Build();
					}
					return _bindableType342;
				// HyperlinkButton is keyed under Windows.UI.Xaml.Controls.
				case "Windows.UI.Xaml.Controls.HyperlinkButton": 
					if(_bindableType343 == null)
					{
						_bindableType343 = MetadataBuilder_343.Build();
					}
					return _bindableType343;
				// IconSourceElement is a separate key from IconSource (301).
				case "Windows.UI.Xaml.Controls.IconSourceElement": 
					if(_bindableType344 == null)
					{
						_bindableType344 = MetadataBuilder_344.Build();
					}
					return _bindableType344;
				// Image is keyed under Windows.UI.Xaml.Controls. The image-view names under
				// Android and Uno.UI are 144 and 145.
				case "Windows.UI.Xaml.Controls.Image": 
					if(_bindableType345 == null)
					{
						_bindableType345 = MetadataBuilder_345.Build();
					}
					return _bindableType345;
				// InkCanvas (346) and InkToolbar (347) are separate keys.
				case "Windows.UI.Xaml.Controls.InkCanvas": 
					if(_bindableType346 == null)
					{
						_bindableType346 = MetadataBuilder_346.Build();
					}
					return _bindableType346;
				case "Windows.UI.Xaml.Controls.InkToolbar": 
					if(_bindableType347 == null)
					{
						_bindableType347 = MetadataBuilder_347.Build();
					}
					return _bindableType347;
				// The InkToolbar button names run from here to 364, each with its own field and
				// builder.
				case "Windows.UI.Xaml.Controls.InkToolbarBallpointPenButton": 
					if(_bindableType348 == null)
					{
						_bindableType348 = MetadataBuilder_348.Build();
					}
					return _bindableType348;
				case "Windows.UI.Xaml.Controls.InkToolbarPenButton": 
					if(_bindableType349 == null)
					{
						_bindableType349 = MetadataBuilder_349.Build();
					}
					return _bindableType349;
				case "Windows.UI.Xaml.Controls.InkToolbarToolButton": 
					if(_bindableType350 == null)
					{
						_bindableType350 = MetadataBuilder_350.Build();
					}
					return _bindableType350;
				// RadioButton sits among the InkToolbar names. Position has no effect on matching,
				// and this is the Windows.UI.Xaml RadioButton; Android's is 161.
				case "Windows.UI.Xaml.Controls.RadioButton": 
					if(_bindableType351 == null)
					{
						_bindableType351 = MetadataBuilder_351.Build();
					}
					return _bindableType351;
				// InkToolbarCustomPen (352) and InkToolbarCustomPenButton (353) differ by
				// "Button".
				case "Windows.UI.Xaml.Controls.InkToolbarCustomPen": 
					if(_bindableType352 == null)
					{
						_bindableType352 = MetadataBuilder_352.Build();
					}
					return _bindableType352;
				case "Windows.UI.Xaml.Controls.InkToolbarCustomPenButton": 
					if(_bindableType353 == null)
					{
						_bindableType353 = MetadataBuilder_353.Build();
					}
					return _bindableType353;
				// InkToolbarCustomToggleButton and InkToolbarToggleButton are separate keys.
				case "Windows.UI.Xaml.Controls.InkToolbarCustomToggleButton": 
					if(_bindableType354 == null)
					{
						_bindableType354 = MetadataBuilder_354.Build();
					}
					return _bindableType354;
				case "Windows.UI.Xaml.Controls.InkToolbarToggleButton": 
					if(_bindableType355 == null)
					{
						_bindableType355 = MetadataBuilder_355.Build();
					}
					return _bindableType355;
				// InkToolbarCustomToolButton is distinct from InkToolbarToolButton (350).
				case "Windows.UI.Xaml.Controls.InkToolbarCustomToolButton": 
					if(_bindableType356 == null)
					{
						_bindableType356 = MetadataBuilder_356.Build();
					}
					return _bindableType356;
				case "Windows.UI.Xaml.Controls.InkToolbarEraserButton": 
					if(_bindableType357 == null)
					{
						_bindableType357 = MetadataBuilder_357.Build();
					}
					return _bindableType357;
				case "Windows.UI.Xaml.Controls.InkToolbarFlyoutItem": 
					if(_bindableType358 == null)
					{
						_bindableType358 = MetadataBuilder_358.Build();
					}
					return _bindableType358;
				case "Windows.UI.Xaml.Controls.InkToolbarHighlighterButton": 
					if(_bindableType359 == null)
					{
						_bindableType359 = MetadataBuilder_359.Build();
					}
					return _bindableType359;
				case "Windows.UI.Xaml.Controls.InkToolbarMenuButton": 
					if(_bindableType360 == null)
					{
						_bindableType360 = MetadataBuilder_360.Build();
					}
					return _bindableType360;
				case "Windows.UI.Xaml.Controls.InkToolbarPencilButton": 
					if(_bindableType361 == null)
					{
						_bindableType361 = MetadataBuilder_361.Build();
					}
					return _bindableType361;
				// InkToolbarPenConfigurationControl is a Windows.UI.Xaml.Controls key.
				case "Windows.UI.Xaml.Controls.InkToolbarPenConfigurationControl": 
					if(_bindableType362 == null)
					{
						_bindableType362 = MetadataBuilder_362.Build();
					}
					return _bindableType362;
				case "Windows.UI.Xaml.Controls.InkToolbarRulerButton": 
					if(_bindableType363 == null)
					{
						_bindableType363 = MetadataBuilder_363.Build();
					}
					return _bindableType363;
				case "Windows.UI.Xaml.Controls.InkToolbarStencilButton": 
					if(_bindableType364 == null)
					{
						_bindableType364 = MetadataBuilder_364.Build();
					}
					return _bindableType364;
				// ItemsPanelTemplate is keyed under Windows.UI.Xaml.Controls.
				case "Windows.UI.Xaml.Controls.ItemsPanelTemplate": 
					if(_bindableType365 == null)
					{
						_bindableType365 = MetadataBuilder_365.Build();
					}
					return _bindableType365;
				// ItemsPickedEventArgs is an event-args key.
				case "Windows.UI.Xaml.Controls.ItemsPickedEventArgs": 
					if(_bindableType366 == null)
					{
						_bindableType366 = MetadataBuilder_366.Build();
					}
					return _bindableType366;
				// ItemsPresenter is separate from ItemsControl (096).
				case "Windows.UI.Xaml.Controls.ItemsPresenter": 
					if(_bindableType367 == null)
					{
						_bindableType367 = MetadataBuilder_367.Build();
					}
					return _bindableType367;
				// ItemsStackPanel is 368. Uno's ManagedItemsStackPanel is 128.
				case "Windows.UI.Xaml.Controls.ItemsStackPanel": 
					if(_bindableType368 == null)
					{
						_bindableType368 = MetadataBuilder_368.Build();
					}
					return _bindableType368;
				// ItemsWrapGrid is a Windows.UI.Xaml.Controls key.
				case "Windows.UI.Xaml.Controls.ItemsWrapGrid": 
					if(_bindableType369 == null)
					{
						_bindableType369 = MetadataBuilder_369.Build();
					}
					return _bindableType369;
				// ListBox (370) and ListBoxItem (371) are separate entries.
				case "Windows.UI.Xaml.Controls.ListBox": 
					if(_bindableType370 == null)
					{
						_bindableType370 = MetadataBuilder_370.Build();
					}
					return _bindableType370;
				case "Windows.UI.Xaml.Controls.ListBoxItem": 
					if(_bindableType371 == null)
					{
						_bindableType371 = MetadataBuilder_371.Build();
					}
					return _bindableType371;
				// ListPickerFlyout (372) and ListPickerFlyoutPresenter (373) are matched exactly.
				case "Windows.UI.Xaml.Controls.ListPickerFlyout": 
					if(_bindableType372 == null)
					{
						_bindableType372 = MetadataBuilder_372.Build();
					}
					return _bindableType372;
				case "Windows.UI.Xaml.Controls.ListPickerFlyoutPresenter": 
					if(_bindableType373 == null)
					{
						_bindableType373 = MetadataBuilder_373.Build();
					}
					return _bindableType373;
				// ListViewHeaderItem is a Windows.UI.Xaml.Controls key.
				case "Windows.UI.Xaml.Controls.ListViewHeaderItem": 
					if(_bindableType374 == null)
					{
						_bindableType374 = MetadataBuilder_374.Build();
					}
					return _bindableType374;
				// MediaElement and MediaPlayerElement are separate keys.
				case "Windows.UI.Xaml.Controls.MediaElement": 
					if(_bindableType375 == null)
					{
						_bindableType375 = MetadataBuilder_375.Build();
					}
					return _bindableType375;
				case "Windows.UI.Xaml.Controls.MediaPlayerElement": 
					if(_bindableType376 == null)
					{
						_bindableType376 = MetadataBuilder_376.Build();
					}
					return _bindableType376;
				// MediaPlayerPresenter is keyed under Windows.UI.Xaml.Controls.
				case "Windows.UI.Xaml.Controls.MediaPlayerPresenter": 
					if(_bindableType377 == null)
					{
						_bindableType377 = MetadataBuilder_377.Build();
					}
					return _bindableType377;
				// MediaTransportControls is a Windows.UI.Xaml.Controls key.
				case "Windows.UI.Xaml.Controls.MediaTransportControls": 
					if(_bindableType378 == null)
					{
						_bindableType378 = MetadataBuilder_378.Build();
					}
					return _bindableType378;
				// MenuBar (379), MenuBarItem (380) and MenuBarItemFlyout (381) are three keys.
				case "Windows.UI.Xaml.Controls.MenuBar": 
					if(_bindableType379 == null)
					{
						_bindableType379 = MetadataBuilder_379.Build();
					}
					return _bindableType379;
				case "Windows.UI.Xaml.Controls.MenuBarItem": 
					if(_bindableType380 == null)
					{
						_bindableType380 = MetadataBuilder_380.Build();
					}
					return _bindableType380;
				case "Windows.UI.Xaml.Controls.MenuBarItemFlyout": 
					if(_bindableType381 == null)
					{
						_bindableType381 = MetadataBuilder_381.Build();
					}
					return _bindableType381;
				// MenuFlyout (382) and MenuFlyoutPresenter (383) are separate entries.
				case "Windows.UI.Xaml.Controls.MenuFlyout": 
					if(_bindableType382 == null)
					{
						_bindableType382 = MetadataBuilder_382.Build();
					}
					return _bindableType382;
				case "Windows.UI.Xaml.Controls.MenuFlyoutPresenter": 
					if(_bindableType383 == null)
					{
						_bindableType383 = MetadataBuilder_383.Build();
					}
					return _bindableType383;
				// MenuFlyoutSeparator (384) and MenuFlyoutSubItem (385) are matched exactly.
				case "Windows.UI.Xaml.Controls.MenuFlyoutSeparator": 
					if(_bindableType384 == null)
					{
						_bindableType384 = MetadataBuilder_384.Build();
					}
					return _bindableType384;
				case "Windows.UI.Xaml.Controls.MenuFlyoutSubItem": 
					if(_bindableType385 == null)
					{
						_bindableType385 = MetadataBuilder_385.Build();
					}
					return _bindableType385;
				// This Windows.UI.Xaml NavigationView is 386. The Microsoft.UI.Xaml one is 049.
				case "Windows.UI.Xaml.Controls.NavigationView": 
					if(_bindableType386 == null)
					{
						_bindableType386 = MetadataBuilder_386.Build();
					}
					return _bindableType386;
				// Windows.UI.Xaml.Controls.NavigationViewItem is 387. The Microsoft.UI.Xaml one is
				// 050.
				case "Windows.UI.Xaml.Controls.NavigationViewItem": 
					if(_bindableType387 == null)
					{
						_bindableType387 = MetadataBuilder_387.Build();
					}
					return _bindableType387;
				// This is the Windows-prefixed NavigationViewItemBase, 388. The Microsoft.UI.Xaml
				// key is 051.
				case "Windows.UI.Xaml.Controls.NavigationViewItemBase": 
					if(_bindableType388 == null)
					{
						_bindableType388 = MetadataBuilder_388.Build();
					}
					return _bindableType388;
				// The Windows.UI.Xaml header key is 389. The Microsoft.UI.Xaml one is 052.
				case "Windows.UI.Xaml.Controls.NavigationViewItemHeader": 
					if(_bindableType389 == null)
					{
						_bindableType389 = MetadataBuilder_389.Build();
					}
					return _bindableType389;
				// The Windows.UI.Xaml separator key is 390. The Microsoft.UI.Xaml one is 053.
				case "Windows.UI.Xaml.Controls.NavigationViewItemSeparator": 
					if(_bindableType390 == null)
					{
						_bindableType390 = MetadataBuilder_390.Build();
					}
					return _bindableType390;
				// NavigationViewList is listed only under Windows.UI.Xaml.Controls.
				case "Windows.UI.Xaml.Controls.NavigationViewList": 
					if(_bindableType391 == null)
					{
						_bindableType391 = MetadataBuilder_391.Build();
					}
					return _bindableType391;
				// Windows.UI.Xaml.Controls.NavigationViewTemplateSettings is 392. The
				// Microsoft.UI.Xaml one is 054.
				case "Windows.UI.Xaml.Controls.NavigationViewTemplateSettings": 
					if(_bindableType392 == null)
					{
						_bindableType392 = MetadataBuilder_392.Build();
					}
					return _bindableType392;
				// Page (393) and UserControl (394) are separate keys.
				case "Windows.UI.Xaml.Controls.Page": 
					if(_bindableType393 == null)
					{
						_bindableType393 = MetadataBuilder_393.Build();
					}
					return _bindableType393;
				case "Windows.UI.Xaml.Controls.UserControl": 
					if(_bindableType394 == null)
					{
						_bindableType394 = MetadataBuilder_394.Build();
					}
					return _bindableType394;
				// ParallaxView is a Windows.UI.Xaml.Controls key.
				case "Windows.UI.Xaml.Controls.ParallaxView": 
					if(_bindableType395 == null)
					{
						_bindableType395 = MetadataBuilder_395.Build();
					}
					return _bindableType395;
				// PasswordBox (396) and TextBox (397) are separate entries.
				case "Windows.UI.Xaml.Controls.PasswordBox": 
					if(_bindableType396 == null)
					{
						_bindableType396 = MetadataBuilder_396.Build();
					}
					return _bindableType396;
				case "Windows.UI.Xaml.Controls.TextBox": 
					if(_bindableType397 == null)
					{
						_bindableType397 = MetadataBuilder_397.Build();
					}
					return _bindableType397;
				// PathIcon (398) and PathIconSource (399) differ by "Source".
				case "Windows.UI.Xaml.Controls.PathIcon": 
					if(_bindableType398 == null)
					{
						_bindableType398 = MetadataBuilder_398.Build();
					}
					return _bindableType398;
				// Windows.UI.Xaml.Controls.PathIconSource is 399. The Microsoft.UI.Xaml one is
				// 040.
				case "Windows.UI.Xaml.Controls.PathIconSource": 
					if(_bindableType399 == null)
					{
						_bindableType399 = MetadataBuilder_399.Build();
					}
					return _bindableType399;
				// PersonPicture is keyed separately from PersonPictureTemplateSettings (465).
				case "Windows.UI.Xaml.Controls.PersonPicture": 
					if(_bindableType400 == null)
					{
						_bindableType400 = MetadataBuilder_400.Build();
					}
					return _bindableType400;
				// PickerConfirmedEventArgs is an event-args key.
				case "Windows.UI.Xaml.Controls.PickerConfirmedEventArgs": 
					if(_bindableType401 == null)
					{
						_bindableType401 = MetadataBuilder_401.Build();
					}
					return _bindableType401;
				// PickerFlyoutPresenter is a Windows.UI.Xaml.Controls key.
				case "Windows.UI.Xaml.Controls.PickerFlyoutPresenter": 
					if(_bindableType402 == null)
					{
						_bindableType402 = MetadataBuilder_402.Build();
					}
					return _bindableType402;
				// Pivot (403) and PivotItem (404) are separate entries.
				case "Windows.UI.Xaml.Controls.Pivot": 
					if(_bindableType403 == null)
					{
						_bindableType403 = MetadataBuilder_403.Build();
					}
					return _bindableType403;
				case "Windows.UI.Xaml.Controls.PivotItem": 
					if(_bindableType404 == null)
					{
						_bindableType404 = MetadataBuilder_404.Build();
					}
					return _bindableType404;
				// Windows.UI.Xaml.Controls.ProgressBar is 405. The Microsoft.UI.Xaml one is 059
				// and Android's is 158.
				case "Windows.UI.Xaml.Controls.ProgressBar": 
					if(_bindableType405 == null)
					{
						_bindableType405 = MetadataBuilder_405.Build();
					}
					return _bindableType405;
				// Windows.UI.Xaml.Controls.ProgressRing is 406. The Microsoft.UI.Xaml one is 063.
				case "Windows.UI.Xaml.Controls.ProgressRing": 
					if(_bindableType406 == null)
					{
						_bindableType406 = MetadataBuilder_406.Build();
					}
					return _bindableType406;
				// This Windows.UI.Xaml RatingControl is 407. The Microsoft.UI.Xaml one is 070.
				case "Windows.UI.Xaml.Controls.RatingControl": 
					if(_bindableType407 == null)
					{
						_bindableType407 = MetadataBuilder_407.Build();
					}
					return _bindableType407;
				// RatingItemFontInfo under Windows.UI.Xaml is 408. Under Microsoft.UI.Xaml it is
				// 071.
				case "Windows.UI.Xaml.Controls.RatingItemFontInfo": 
					if(_bindableType408 == null)
					{
						_bindableType408 = MetadataBuilder_408.Build();
					}
					return _bindableType408;
				// Windows.UI.Xaml RatingItemInfo is 409. The Microsoft.UI.Xaml one is 072.
				case "Windows.UI.Xaml.Controls.RatingItemInfo": 
					if(_bindableType409 == null)
					{
						_bindableType409 = MetadataBuilder_409.Build();
					}
					return _bindableType409;
				// Windows.UI.Xaml RatingItemImageInfo is 410. The Microsoft.UI.Xaml one is 073.
				case "Windows.UI.Xaml.Controls.RatingItemImageInfo": 
					if(_bindableType410 == null)
					{
						_bindableType410 = MetadataBuilder_410.Build();
					}
					return _bindableType410;
				// RefreshContainer (411) and RefreshVisualizer (412) are separate keys.
				case "Windows.UI.Xaml.Controls.RefreshContainer": 
					if(_bindableType411 == null)
					{
						_bindableType411 = MetadataBuilder_411.Build();
					}
					return _bindableType411;
				case "Windows.UI.Xaml.Controls.RefreshVisualizer": 
					if(_bindableType412 == null)
					{
						_bindableType412 = MetadataBuilder_412.Build();
					}
					return _bindableType412;
				// RelativePanel is a Windows.UI.Xaml.Controls key.
				case "Windows.UI.Xaml.Controls.RelativePanel": 
					if(_bindableType413 == null)
					{
						_bindableType413 = MetadataBuilder_413.Build();
					}
					return _bindableType413;
				// RichTextBlock (414) and RichTextBlockOverflow (415) are matched exactly.
				case "Windows.UI.Xaml.Controls.RichTextBlock": 
					if(_bindableType414 == null)
					{
						_bindableType414 = MetadataBuilder_414.Build();
					}
					return _bindableType414;
				case "Windows.UI.Xaml.Controls.RichTextBlockOverflow": 
					if(_bindableType415 == null)
					{
						_bindableType415 = MetadataBuilder_415.Build();
					}
					return _bindableType415;
				// RowDefinition is 416. ColumnDefinition is 311.
				case "Windows.UI.Xaml.Controls.RowDefinition": 
					if(_bindableType416 == null)
					{
						_bindableType416 = MetadataBuilder_416.Build();
					}
					return _bindableType416;
				// ScrollContentPresenter (417) and ScrollViewer (418) are separate keys.
				case "Windows.UI.Xaml.Controls.ScrollContentPresenter": 
					if(_bindableType417 == null)
					{
						_bindableType417 = MetadataBuilder_417.Build();
					}
					return _bindableType417;
				case "Windows.UI.Xaml.Controls.ScrollViewer": 
					if(_bindableType418 == null)
					{
						_bindableType418 = MetadataBuilder_418.Build();
					}
					return _bindableType418;
				// SearchBox is a Windows.UI.Xaml.Controls key.
				case "Windows.UI.Xaml.Controls.SearchBox": 
					if(_bindableType419 == null)
					{
						_bindableType419 = MetadataBuilder_419.Build();
					}
					return _bindableType419;
				// SemanticZoom (420) and SettingsFlyout (421) are distinct entries.
				case "Windows.UI.Xaml.Controls.SemanticZoom": 
					if(_bindableType420 == null)
					{
						_bindableType420 = MetadataBuilder_420.Build();
					}
					return _bindableType420;
				case "Windows.UI.Xaml.Controls.SettingsFlyout": 
					if(_bindableType421 == null)
					{
						_bindableType421 = MetadataBuilder_421.Build();
					}
					return _bindableType421;
				// Windows.UI.Xaml.Controls.SplitButton is 422. The Microsoft.UI.Xaml one is 082.
				case "Windows.UI.Xaml.Controls.SplitButton": 
					if(_bindableType422 == null)
					{
						_bindableType422 = MetadataBuilder_422.Build();
					}
					return _bindableType422;
				// This SplitButton peer is keyed under Controls. The Microsoft.UI.Xaml one at 008
				// is under Automation.Peers.
				case "Windows.UI.Xaml.Controls.SplitButtonAutomationPeer": 
					if(_bindableType423 == null)
					{
						_bindableType423 = MetadataBuilder_423.Build();
					}
					return _bindableType423;
				// SplitView is keyed under Windows.UI.Xaml.Controls.
				case "Windows.UI.Xaml.Controls.SplitView": 
					if(_bindableType424 == null)
					{
						_bindableType424 = MetadataBuilder_424.Build();
					}
					return _bindableType424;
				// StackPanel is 425 and is unrelated to the Microsoft.UI.Xaml StackLayout (080).
				case "Windows.UI.Xaml.Controls.StackPanel": 
					if(_bindableType425 == null)
					{
						_bindableType425 = MetadataBuilder_425.Build();
					}
					return _bindableType425;
				// SwapChainBackgroundPanel (426) and SwapChainPanel (427) are separate keys.
				case "Windows.UI.Xaml.Controls.SwapChainBackgroundPanel": 
					if(_bindableType426 == null)
					{
						_bindableType426 = MetadataBuilder_426.Build();
					}
					return _bindableType426;
				case "Windows.UI.Xaml.Controls.SwapChainPanel": 
					if(_bindableType427 == null)
					{
						_bindableType427 = MetadataBuilder_427.Build();
					}
					return _bindableType427;
				// SwipeControl (428), SwipeItem (429) and SwipeItems (430) differ in their last
				// letters and are matched exactly.
				case "Windows.UI.Xaml.Controls.SwipeControl": 
					if(_bindableType428 == null)
					{
						_bindableType428 = MetadataBuilder_428.Build();
					}
					return _bindableType428;
				case "Windows.UI.Xaml.Controls.SwipeItem": 
					if(_bindableType429 == null)
					{
						_bindableType429 = MetadataBuilder_429.Build();
					}
					return _bindableType429;
				case "Windows.UI.Xaml.Controls.SwipeItems": 
					if(_bindableType430 == null)
					{
						_bindableType430 = MetadataBuilder_430.Build();
					}
					return _bindableType430;
				// SymbolIcon (431) and SymbolIconSource (432) differ by "Source".
				case "Windows.UI.Xaml.Controls.SymbolIcon": 
					if(_bindableType431 == null)
					{
						_bindableType431 = MetadataBuilder_431.Build();
					}
					return _bindableType431;
				// Windows.UI.Xaml.Controls.SymbolIconSource is 432. The Microsoft.UI.Xaml one is
				// 041.
				case "Windows.UI.Xaml.Controls.SymbolIconSource": 
					if(_bindableType432 == null)
					{
						_bindableType432 = MetadataBuilder_432.Build();
					}
					return _bindableType432;
				// TextBlock is keyed under Windows.UI.Xaml.Controls. ImplicitTextBlock (459) is a
				// separate key.
				case "Windows.UI.Xaml.Controls.TextBlock": 
					if(_bindableType433 == null)
					{
						_bindableType433 = MetadataBuilder_433.Build();
					}
					return _bindableType433;
				// TextCommandBarFlyout is a Windows.UI.Xaml.Controls key.
				case "Windows.UI.Xaml.Controls.TextCommandBarFlyout": 
					if(_bindableType434 == null)
					{
						_bindableType434 = MetadataBuilder_434.Build();
					}
					return _bindableType434;
				// TimePickedEventArgs is an event-args key.
				case "Windows.UI.Xaml.Controls.TimePickedEventArgs": 
					if(_bindableType435 == null)
					{
						_bindableType435 = MetadataBuilder_435.Build();
					}
					return _bindableType435;
				// TimePicker (436), TimePickerFlyout (437) and TimePickerFlyoutPresenter (438) are
				// three keys.
				case "Windows.UI.Xaml.Controls.TimePicker": 
					if(_bindableType436 == null)
					{
						_bindableType436 = MetadataBuilder_436.Build();
					}
					return _bindableType436;
				case "Windows.UI.Xaml.Controls.TimePickerFlyout": 
					if(_bindableType437 == null)
					{
						_bindableType437 = MetadataBuilder_437.Build();
					}
					return _bindableType437;
				case "Windows.UI.Xaml.Controls.TimePickerFlyoutPresenter": 
					if(_bindableType438 == null)
					{
						_bindableType438 = MetadataBuilder_438.Build();
					}
					return _bindableType438;
				// Windows.UI.Xaml.Controls.ToggleSplitButton is 439. The Microsoft.UI.Xaml one is
				// 083.
				case "Windows.UI.Xaml.Controls.ToggleSplitButton": 
					if(_bindableType439 == null)
					{
						_bindableType439 = MetadataBuilder_439.Build();
					}
					return _bindableType439;
				// This ToggleSplitButton peer is keyed under Controls. The Microsoft.UI.Xaml one
				// at 009 is under Automation.Peers.
				case "Windows.UI.Xaml.Controls.ToggleSplitButtonAutomationPeer": 
					if(_bindableType440 == null)
					{
						_bindableType440 = MetadataBuilder_440.Build();
					}
					return _bindableType440;
				// ToggleSwitch is keyed under Windows.UI.Xaml.Controls.
				case "Windows.UI.Xaml.Controls.ToggleSwitch": 
					if(_bindableType441 == null)
					{
						_bindableType441 = MetadataBuilder_441.Build();
					}
					return _bindableType441;
				// ToolTip is a Windows.UI.Xaml.Controls key.
				case "Windows.UI.Xaml.Controls.ToolTip": 
					if(_bindableType442 == null)
					{
						_bindableType442 = MetadataBuilder_442.Build();
					}
					return _bindableType442;
				// Windows.UI.Xaml.Controls.TreeView is 443. The Microsoft.UI.Xaml one is 089.
				case "Windows.UI.Xaml.Controls.TreeView": 
					if(_bindableType443 == null)
					{
						_bindableType443 = MetadataBuilder_443.Build();
					}
					return _bindableType443;
				// Windows.UI.Xaml TreeViewItem is 444. The Microsoft.UI.Xaml one is 090.
				case "Windows.UI.Xaml.Controls.TreeViewItem": 
					if(_bindableType444 == null)
					{
						_bindableType444 = MetadataBuilder_444.Build();
					}
					return _bindableType444;
				// This TreeViewItemTemplateSettings is 445. The Microsoft.UI.Xaml one is 091.
				case "Windows.UI.Xaml.Controls.TreeViewItemTemplateSettings": 
					if(_bindableType445 == null)
					{
						_bindableType445 = MetadataBuilder_445.Build();
					}
					return _bindableType445;
				// Windows.UI.Xaml.Controls.TreeViewList is 446. The Microsoft.UI.Xaml one is 092.
				case "Windows.UI.Xaml.Controls.TreeViewList": 
					if(_bindableType446 == null)
					{
						_bindableType446 = MetadataBuilder_446.Build();
					}
					return _bindableType446;
				// Windows.UI.Xaml TreeViewNode is 447. The Microsoft.UI.Xaml one is 097.
				case "Windows.UI.Xaml.Controls.TreeViewNode": 
					if(_bindableType447 == null)
					{
						_bindableType447 = MetadataBuilder_447.Build();
					}
					return _bindableType447;
				// This TwoPaneView is 448. The Microsoft.UI.Xaml one is 098.
				case "Windows.UI.Xaml.Controls.TwoPaneView": 
					if(_bindableType448 == null)
					{
						_bindableType448 = MetadataBuilder_448.Build();
					}
					return _bindableType448;
				// VariableSizedWrapGrid is a Windows.UI.Xaml.Controls key.
				case "Windows.UI.Xaml.Controls.VariableSizedWrapGrid": 
					if(_bindableType449 == null)
					{
						_bindableType449 = MetadataBuilder_449.Build();
					}
					return _bindableType449;
				// Viewbox is keyed under Windows.UI.Xaml.Controls with a lowercase "b". "ViewBox"
				// would not match, because the comparison is case-sensitive.
				case "Windows.UI.Xaml.Controls.Viewbox": 
					if(_bindableType450 == null)
					{
						_bindableType450 = MetadataBuilder_450.Build();
					}
					return _bindableType450;
				// VirtualizingPanel (451) and VirtualizingStackPanel (452) are separate keys.
				case "Windows.UI.Xaml.Controls.VirtualizingPanel": 
					if(_bindableType451 == null)
					{
						_bindableType451 = MetadataBuilder_451.Build();
					}
					return _bindableType451;
				case "Windows.UI.Xaml.Controls.VirtualizingStackPanel": 
					if(_bindableType452 == null)
					{
						_bindableType452 = MetadataBuilder_452.Build();
					}
					return _bindableType452;
				// OrientedVirtualizingPanel is keyed under Controls.Primitives.
				case "Windows.UI.Xaml.Controls.Primitives.OrientedVirtualizingPanel": 
					if(_bindableType453 == null)
					{
						_bindableType453 = MetadataBuilder_453.Build();
					}
					return _bindableType453;
				// WebView (454) and WebViewBrush (455) are separate keys.
				case "Windows.UI.Xaml.Controls.WebView": 
					if(_bindableType454 == null)
					{
						_bindableType454 = MetadataBuilder_454.Build();
					}
					return _bindableType454;
				case "Windows.UI.Xaml.Controls.WebViewBrush": 
					if(_bindableType455 == null)
					{
						_bindableType455 = MetadataBuilder_455.Build();
					}
					return _bindableType455;
				// TileBrush is keyed under Windows.UI.Xaml.Media, while WebViewBrush is under
				// Controls.
				case "Windows.UI.Xaml.Media.TileBrush": 
					if(_bindableType456 == null)
					{
						_bindableType456 = MetadataBuilder_456.Build();
					}
					return _bindableType456;
				// WrapGrid is 457. WrapPanel is a separate key at 470.
				case "Windows.UI.Xaml.Controls.WrapGrid": 
					if(_bindableType457 == null)
					{
						_bindableType457 = MetadataBuilder_457.Build();
					}
					return _bindableType457;
				// AnimatedVisualPlayer is a Windows.UI.Xaml.Controls key.
				case "Windows.UI.Xaml.Controls.AnimatedVisualPlayer": 
					if(_bindableType458 == null)
					{
						_bindableType458 = MetadataBuilder_458.Build();
					}
					return _bindableType458;
				// ImplicitTextBlock is separate from TextBlock (433).
				case "Windows.UI.Xaml.Controls.ImplicitTextBlock": 
					if(_bindableType459 == null)
					{
						_bindableType459 = MetadataBuilder_459.Build();
					}
					return _bindableType459;
				// DatePickerSelector is keyed under Windows.UI.Xaml.Controls. TimePickerSelector
				// is 469.
				case "Windows.UI.Xaml.Controls.DatePickerSelector": 
					if(_bindableType460 == null)
					{
						_bindableType460 = MetadataBuilder_460.Build();
					}
					return _bindableType460;
				// ListViewBaseScrollContentPresenter is separate from ScrollContentPresenter
				// (417).
				case "Windows.UI.Xaml.Controls.ListViewBaseScrollContentPresenter": 
					if(_bindableType461 == null)
					{
						_bindableType461 = MetadataBuilder_461.Build();
					}
					return _bindableType461;
				// NativeListViewBase is a Windows.UI.Xaml.Controls key, distinct from ListViewBase
				// (094).
				case "Windows.UI.Xaml.Controls.NativeListViewBase": 
					if(_bindableType462 == null)
					{
						_bindableType462 = MetadataBuilder_462.Build();
					}
					return _bindableType462;
				// UnoRecyclerView is keyed under Uno.UI. AndroidX.RecyclerView.Widget.RecyclerView
				// follows as 464.
				case "Uno.UI.UnoRecyclerView": 
					if(_bindableType463 == null)
					{
						_bindableType463 = MetadataBuilder_463.Build();
					}
					return _bindableType463;
				// RecyclerView is reached only by its full AndroidX name.
				case "AndroidX.RecyclerView.Widget.RecyclerView": 
					if(_bindableType464 == null)
					{
						_bindableType464 = MetadataBuilder_464.Build();
					}
					return _bindableType464;
				// PersonPictureTemplateSettings is keyed under Controls, not Controls.Primitives.
				case "Windows.UI.Xaml.Controls.PersonPictureTemplateSettings": 
					if(_bindableType465 == null)
					{
						_bindableType465 = MetadataBuilder_465.Build();
					}
					return _bindableType465;
				// NativePivotPresenter is a Windows.UI.Xaml.Controls key.
				case "Windows.UI.Xaml.Controls.NativePivotPresenter": 
					if(_bindableType466 == null)
					{
						_bindableType466 = MetadataBuilder_466.Build();
					}
					return _bindableType466;
				// NativePopupBase (467) is keyed under Controls.
				// Windows.UI.Xaml.Controls.Primitives.NativePopup is 537.
				case "Windows.UI.Xaml.Controls.NativePopupBase": 
					if(_bindableType467 == null)
					{
						_bindableType467 = MetadataBuilder_467.Build();
					}
					return _bindableType467;
				// Popup sits under Controls.Primitives and is separate from NativePopup (537) and
				// NativePopupBase (467).
				case "Windows.UI.Xaml.Controls.Primitives.Popup": 
					if(_bindableType468 == null)
					{
						_bindableType468 = MetadataBuilder_468.Build();
					}
					return _bindableType468;
				// TimePickerSelector is a Windows.UI.Xaml.Controls key.
				case "Windows.UI.Xaml.Controls.TimePickerSelector": 
					if(_bindableType469 == null)
					{
						_bindableType469 = MetadataBuilder_469.Build();
					}
					return _bindableType469;
				// WrapPanel is keyed under Windows.UI.Xaml.Controls.
				case "Windows.UI.Xaml.Controls.WrapPanel": 
					if(_bindableType470 == null)
					{
						_bindableType470 = MetadataBuilder_470.Build();
					}
					return _bindableType470;
				// BindableButtonEx is keyed under Windows.UI.Xaml.Controls.
				// Uno.UI.Controls.BindableButton is 129.
				case "Windows.UI.Xaml.Controls.BindableButtonEx": 
					if(_bindableType471 == null)
					{
						_bindableType471 = MetadataBuilder_471.Build();
					}
					return _bindableType471;
				// NativeDatePickerFlyout is separate from DatePickerFlyout (322).
				case "Windows.UI.Xaml.Controls.NativeDatePickerFlyout": 
					if(_bindableType472 == null)
					{
						_bindableType472 = MetadataBuilder_472.Build();
					}
					return _bindableType472;
				// NativeFlipView (473) and NativePagedView (474) are separate keys.
				case "Windows.UI.Xaml.Controls.NativeFlipView": 
					if(_bindableType473 == null)
					{
						_bindableType473 = MetadataBuilder_473.Build();
					}
					return _bindableType473;
				case "Windows.UI.Xaml.Controls.NativePagedView": 
					if(_bindableType474 == null)
					{
						_bindableType474 = MetadataBuilder_474.Build();
					}
					return _bindableType474;
				// ViewPager is reached by its AndroidX.ViewPager.Widget full name.
				case "AndroidX.ViewPager.Widget.ViewPager": 
					if(_bindableType475 == null)
					{
						_bindableType475 = MetadataBuilder_475.Build();
					}
					return _bindableType475;
				// The Windows.UI.Xaml.Controls.Maps keys run from here to 499, and each needs the
				// Maps segment to match.
				case "Windows.UI.Xaml.Controls.Maps.CustomMapTileDataSource": 
					if(_bindableType476 == null)
					{
						_bindableType476 = MetadataBuilder_476.Build();
					}
					return _bindableType476;
				// MapTileDataSource (477) is separate from CustomMapTileDataSource (476),
				// HttpMapTileDataSource (478) and LocalMapTileDataSource (479).
				case "Windows.UI.Xaml.Controls.Maps.MapTileDataSource": 
					if(_bindableType477 == null)
					{
						_bindableType477 = MetadataBuilder_477.Build();
					}
					return _bindableType477;
				case "Windows.UI.Xaml.Controls.Maps.HttpMapTileDataSource": 
					if(_bindableType478 == null)
					{
						_bindableType478 = MetadataBuilder_478.Build();
					}
					return _bindableType478;
				case "Windows.UI.Xaml.Controls.Maps.LocalMapTileDataSource": 
					if(_bindableType479 == null)
					{
						_bindableType479 = MetadataBuilder_479.Build();
					}
					return _bindableType479;
				// MapBillboard is a Maps key.
				case "Windows.UI.Xaml.Controls.Maps.MapBillboard": 
					if(_bindableType480 == null)
					{
						_bindableType480 = MetadataBuilder_480.Build();
					}
					return _bindableType480;
				// MapElement (481) and MapElement3D (485) differ by the "3D" suffix.
				case "Windows.UI.Xaml.Controls.Maps.MapElement": 
					if(_bindableType481 == null)
					{
						_bindableType481 = MetadataBuilder_481.Build();
					}
					return _bindableType481;
				// MapCamera is keyed under Windows.UI.Xaml.Controls.Maps.
				case "Windows.UI.Xaml.Controls.Maps.MapCamera": 
					if(_bindableType482 == null)
					{
						_bindableType482 = MetadataBuilder_482.Build();
					}
					return _bindableType482;
				// MapControl is separate from its peer, MapControlAutomationPeer (249).
				case "Windows.UI.Xaml.Controls.Maps.MapControl": 
					if(_bindableType483 == null)
					{
						_bindableType483 = MetadataBuilder_483.Build();
					}
					return _bindableType483;
				// MapCustomExperience is a Maps key.
				case "Windows.UI.Xaml.Controls.Maps.MapCustomExperience": 
					if(_bindableType484 == null)
					{
						_bindableType484 = MetadataBuilder_484.Build();
					}
					return _bindableType484;
				case "Windows.UI.Xaml.Controls.Maps.MapElement3D": 
					if(_bindableType485 == null)
					{
						_bindableType485 = MetadataBuilder_485.Build();
					}
					return _bindableType485;
				// MapElementsLayer (486) and MapLayer (487) are separate entries.
				case "Windows.UI.Xaml.Controls.Maps.MapElementsLayer": 
					if(_bindableType486 == null)
					{
						_bindableType486 = MetadataBuilder_486.Build();
					}
					return _bindableType486;
				case "Windows.UI.Xaml.Controls.Maps.MapLayer": 
					if(_bindableType487 == null)
					{
						_bindableType487 = MetadataBuilder_487.Build();
					}
					return _bindableType487;
				// MapIcon is keyed under Maps.
				case "Windows.UI.Xaml.Controls.Maps.MapIcon": 
					if(_bindableType488 == null)
					{
						_bindableType488 = MetadataBuilder_488.Build();
					}
					return _bindableType488;
				// MapInputEventArgs is an event-args key under Maps.
				case "Windows.UI.Xaml.Controls.Maps.MapInputEventArgs": 
					if(_bindableType489 == null)
					{
						_bindableType489 = MetadataBuilder_489.Build();
					}
					return _bindableType489;
				// MapItemsControl is separate from ItemsControl (096).
				case "Windows.UI.Xaml.Controls.Maps.MapItemsControl": 
					if(_bindableType490 == null)
					{
						_bindableType490 = MetadataBuilder_490.Build();
					}
					return _bindableType490;
				// MapModel3D is a Maps key.
				case "Windows.UI.Xaml.Controls.Maps.MapModel3D": 
					if(_bindableType491 == null)
					{
						_bindableType491 = MetadataBuilder_491.Build();
					}
					return _bindableType491;
				// MapPolygon (492) and MapPolyline (493) are matched exactly. Shapes.Polygon and
				// Shapes.Polyline are 706 and 707.
				case "Windows.UI.Xaml.Controls.Maps.MapPolygon": 
					if(_bindableType492 == null)
					{
						_bindableType492 = MetadataBuilder_492.Build();
					}
					return _bindableType492;
				case "Windows.UI.Xaml.Controls.Maps.MapPolyline": 
					if(_bindableType493 == null)
					{
						_bindableType493 = MetadataBuilder_493.Build();
					}
					return _bindableType493;
				// MapRouteView is keyed under Maps.
				case "Windows.UI.Xaml.Controls.Maps.MapRouteView": 
					if(_bindableType494 == null)
					{
						_bindableType494 = MetadataBuilder_494.Build();
					}
					return _bindableType494;
				// MapScene (495) and MapStyleSheet (496) are separate keys.
				case "Windows.UI.Xaml.Controls.Maps.MapScene": 
					if(_bindableType495 == null)
					{
						_bindableType495 = MetadataBuilder_495.Build();
					}
					return _bindableType495;
				case "Windows.UI.Xaml.Controls.Maps.MapStyleSheet": 
					if(_bindableType496 == null)
					{
						_bindableType496 = MetadataBuilder_496.Build();
					}
					return _bindableType496;
				// MapTileSource is separate from MapTileDataSource (477).
				case "Windows.UI.Xaml.Controls.Maps.MapTileSource": 
					if(_bindableType497 == null)
					{
						_bindableType497 = MetadataBuilder_497.Build();
					}
					return _bindableType497;
				// StreetsideExperience (498) and StreetsidePanorama (499) end the Maps keys.
				case "Windows.UI.Xaml.Controls.Maps.StreetsideExperience": 
					if(_bindableType498 == null)
					{
						_bindableType498 = MetadataBuilder_498.Build();
					}
					return _bindableType498;
				case "Windows.UI.Xaml.Controls.Maps.StreetsidePanorama": 
					if(_bindableType499 == null)
					{
						_bindableType499 = MetadataBuilder_499.Build();
					}
					return _bindableType499;
				// Controls.Primitives template-settings keys start here, and each is built only
				// when requested.
				case "Windows.UI.Xaml.Controls.Primitives.AppBarButtonTemplateSettings": 
					if(_bindableType500 == null)
					{
						_bindableType500 = MetadataBuilder_500.Build();
					}
					return _bindableType500;
				case "Windows.UI.Xaml.Controls.Primitives.AppBarTemplateSettings": 
					if(_bindableType501 == null)
					{
						_bindableType501 = MetadataBuilder_501.Build();
					}
					return _bindableType501;
				case "Windows.UI.Xaml.Controls.Primitives.AppBarToggleButtonTemplateSettings": 
					if(_bindableType502 == null)
					{
						_bindableType502 = MetadataBuilder_502.Build();
					}
					return _bindableType502;
				// CalendarPanel is keyed under Controls.Primitives.
				case "Windows.UI.Xaml.Controls.Primitives.CalendarPanel": 
					if(_bindableType503 == null)
					{
						_bindableType503 = MetadataBuilder_503.Build();
					}
					return _bindableType503;
				// CalendarViewTemplateSettings is a Controls.Primitives key.
				case "Windows.UI.Xaml.Controls.Primitives.CalendarViewTemplateSettings": 
					if(_bindableType504 == null)
					{
						_bindableType504 = MetadataBuilder_504.Build();
					}
					return _bindableType504;
				// CarouselPanel is keyed under Controls.Primitives.
				case "Windows.UI.Xaml.Controls.Primitives.CarouselPanel": 
					if(_bindableType505 == null)
					{
						_bindableType505 = MetadataBuilder_505.Build();
					}
					return _bindableType505;
				// Windows.UI.Xaml ColorPickerSlider is 506. The Microsoft.UI.Xaml one is 099.
				case "Windows.UI.Xaml.Controls.Primitives.ColorPickerSlider": 
					if(_bindableType506 == null)
					{
						_bindableType506 = MetadataBuilder_506.Build();
					}
					return _bindableType506;
				// The Windows.UI.Xaml ColorSpectrum is 507. The Microsoft.UI.Xaml one is 102.
				case "Windows.UI.Xaml.Controls.Primitives.ColorSpectrum": 
					if(_bindableType507 == null)
					{
						_bindableType507 = MetadataBuilder_507.Build();
					}
					return _bindableType507;
				// ComboBoxTemplateSettings is a Controls.Primitives key.
				case "Windows.UI.Xaml.Controls.Primitives.ComboBoxTemplateSettings": 
					if(_bindableType508 == null)
					{
						_bindableType508 = MetadataBuilder_508.Build();
					}
					return _bindableType508;
				// CommandBarFlyoutCommandBar (509) and its TemplateSettings (510) are separate.
				case "Windows.UI.Xaml.Controls.Primitives.CommandBarFlyoutCommandBar": 
					if(_bindableType509 == null)
					{
						_bindableType509 = MetadataBuilder_509.Build();
					}
					return _bindableType509;
				case "Windows.UI.Xaml.Controls.Primitives.CommandBarFlyoutCommandBarTemplateSettings": 
					if(_bindableType510 == null)
					{
						_bindableType510 = MetadataBuilder_510.Build();
					}
					return _bindableType510;
				// CommandBarTemplateSettings is keyed under Controls.Primitives.
				case "Windows.UI.Xaml.Controls.Primitives.CommandBarTemplateSettings": 
					if(_bindableType511 == null)
					{
						_bindableType511 = MetadataBuilder_511.Build();
					}
					return _bindableType511;
				// GridViewItemPresenter (512) and GridViewItemTemplateSettings (513) are distinct.
				case "Windows.UI.Xaml.Controls.Primitives.GridViewItemPresenter": 
					if(_bindableType512 == null)
					{
						_bindableType512 = MetadataBuilder_512.Build();
					}
					return _bindableType512;
				case "Windows.UI.Xaml.Controls.Primitives.GridViewItemTemplateSettings": 
					if(_bindableType513 == null)
					{
						_bindableType513 = MetadataBuilder_513.Build();
					}
					return _bindableType513;
				// JumpListItemBackgroundConverter (514) and JumpListItemForegroundConverter (515)
				// are converter keys that differ by one word.
				case "Windows.UI.Xaml.Controls.Primitives.JumpListItemBackgroundConverter": 
					if(_bindableType514 == null)
					{
						_bindableType514 = MetadataBuilder_514.Build();
					}
					return _bindableType514;
				case "Windows.UI.Xaml.Controls.Primitives.JumpListItemForegroundConverter": 
					if(_bindableType515 == null)
					{
						_bindableType515 = MetadataBuilder_515.Build();
					}
					return _bindableType515;
				// ListViewItemPresenter (516) and ListViewItemTemplateSettings (517) are separate.
				case "Windows.UI.Xaml.Controls.Primitives.ListViewItemPresenter": 
					if(_bindableType516 == null)
					{
						_bindableType516 = MetadataBuilder_516.Build();
					}
					return _bindableType516;
				case "Windows.UI.Xaml.Controls.Primitives.ListViewItemTemplateSettings": 
					if(_bindableType517 == null)
					{
						_bindableType517 = MetadataBuilder_517.Build();
					}
					return _bindableType517;
				// LoopingSelector (518), LoopingSelectorItem (519) and LoopingSelectorPanel (520)
				// are three keys.
				case "Windows.UI.Xaml.Controls.Primitives.LoopingSelector": 
					if(_bindableType518 == null)
					{
						_bindableType518 = MetadataBuilder_518.Build();
					}
					return _bindableType518;
				case "Windows.UI.Xaml.Controls.Primitives.LoopingSelectorItem": 
					if(_bindableType519 == null)
					{
						_bindableType519 = MetadataBuilder_519.Build();
					}
					return _bindableType519;
				case "Windows.UI.Xaml.Controls.Primitives.LoopingSelectorPanel": 
					if(_bindableType520 == null)
					{
						_bindableType520 = MetadataBuilder_520.Build();
					}
					return _bindableType520;
				// MenuFlyoutItemTemplateSettings and MenuFlyoutPresenterTemplateSettings are
				// separate keys.
				case "Windows.UI.Xaml.Controls.Primitives.MenuFlyoutItemTemplateSettings": 
					if(_bindableType521 == null)
					{
						_bindableType521 = MetadataBuilder_521.Build();
					}
					return _bindableType521;
				case "Windows.UI.Xaml.Controls.Primitives.MenuFlyoutPresenterTemplateSettings": 
					if(_bindableType522 == null)
					{
						_bindableType522 = MetadataBuilder_522.Build();
					}
					return _bindableType522;
				// This Windows.UI.Xaml NavigationViewItemPresenter is 523. The Microsoft.UI.Xaml
				// one is 107.
				case "Windows.UI.Xaml.Controls.Primitives.NavigationViewItemPresenter": 
					if(_bindableType523 == null)
					{
						_bindableType523 = MetadataBuilder_523.Build();
					}
					return _bindableType523;
				// PivotHeaderItem (524), PivotHeaderPanel (525) and PivotPanel (526) are three
				// keys.
				case "Windows.UI.Xaml.Controls.Primitives.PivotHeaderItem": 
					if(_bindableType524 == null)
					{
						_bindableType524 = MetadataBuilder_524.Build();
					}
					return _bindableType524;
				case "Windows.UI.Xaml.Controls.Primitives.PivotHeaderPanel": 
					if(_bindableType525 == null)
					{
						_bindableType525 = MetadataBuilder_525.Build();
					}
					return _bindableType525;
				case "Windows.UI.Xaml.Controls.Primitives.PivotPanel": 
					if(_bindableType526 == null)
					{
						_bindableType526 = MetadataBuilder_526.Build();
					}
					return _bindableType526;
				// This Primitives ProgressBarTemplateSettings is 527. The
				// Microsoft.UI.Xaml.Controls one is 062.
				case "Windows.UI.Xaml.Controls.Primitives.ProgressBarTemplateSettings": 
					if(_bindableType527 == null)
					{
						_bindableType527 = MetadataBuilder_527.Build();
					}
					return _bindableType527;
				// ProgressRingTemplateSettings is keyed under Controls.Primitives.
				case "Windows.UI.Xaml.Controls.Primitives.ProgressRingTemplateSettings": 
					if(_bindableType528 == null)
					{
						_bindableType528 = MetadataBuilder_528.Build();
					}
					return _bindableType528;
				// RepeatButton is keyed under Controls.Primitives.
				case "Windows.UI.Xaml.Controls.Primitives.RepeatButton": 
					if(_bindableType529 == null)
					{
						_bindableType529 = MetadataBuilder_529.Build();
					}
					return _bindableType529;
				// ScrollBar is a Controls.Primitives key.
				case "Windows.UI.Xaml.Controls.Primitives.ScrollBar": 
					if(_bindableType530 == null)
					{
						_bindableType530 = MetadataBuilder_530.Build();
					}
					return _bindableType530;
				// SettingsFlyoutTemplateSettings and SplitViewTemplateSettings are separate keys.
				case "Windows.UI.Xaml.Controls.Primitives.SettingsFlyoutTemplateSettings": 
					if(_bindableType531 == null)
					{
						_bindableType531 = MetadataBuilder_531.Build();
					}
					return _bindableType531;
				case "Windows.UI.Xaml.Controls.Primitives.SplitViewTemplateSettings": 
					if(_bindableType532 == null)
					{
						_bindableType532 = MetadataBuilder_532.Build();
					}
					return _bindableType532;
				// Thumb (533) and TickBar (534) are Controls.Primitives keys.
				case "Windows.UI.Xaml.Controls.Primitives.Thumb": 
					if(_bindableType533 == null)
					{
						_bindableType533 = MetadataBuilder_533.Build();
					}
					return _bindableType533;
				case "Windows.UI.Xaml.Controls.Primitives.TickBar": 
					if(_bindableType534 == null)
					{
						_bindableType534 = MetadataBuilder_534.Build();
					}
					return _bindableType534;
				// ToggleSwitchTemplateSettings and ToolTipTemplateSettings are distinct entries.
				case "Windows.UI.Xaml.Controls.Primitives.ToggleSwitchTemplateSettings": 
					if(_bindableType535 == null)
					{
						_bindableType535 = MetadataBuilder_535.Build();
					}
					return _bindableType535;
				case "Windows.UI.Xaml.Controls.Primitives.ToolTipTemplateSettings": 
					if(_bindableType536 == null)
					{
						_bindableType536 = MetadataBuilder_536.Build();
					}
					return _bindableType536;
				// NativePopup is keyed under Controls.Primitives. NativePopupBase (467) is under
				// Controls.
				case "Windows.UI.Xaml.Controls.Primitives.NativePopup": 
					if(_bindableType537 == null)
					{
						_bindableType537 = MetadataBuilder_537.Build();
					}
					return _bindableType537;
				// Binding (538) and BindingBase (539) are keyed under Windows.UI.Xaml.Data.
				case "Windows.UI.Xaml.Data.Binding": 
					if(_bindableType538 == null)
					{
						_bindableType538 = MetadataBuilder_538.Build();
					}
					return _bindableType538;
				case "Windows.UI.Xaml.Data.BindingBase": 
					if(_bindableType539 == null)
					{
						_bindableType539 = MetadataBuilder_539.Build();
					}
					return _bindableType539;
				// CollectionViewSource is a Windows.UI.Xaml.Data key.
				case "Windows.UI.Xaml.Data.CollectionViewSource": 
					if(_bindableType540 == null)
					{
						_bindableType540 = MetadataBuilder_540.Build();
					}
					return _bindableType540;
				// TemplateBinding is separate from Binding (538).
				case "Windows.UI.Xaml.Data.TemplateBinding": 
					if(_bindableType541 == null)
					{
						_bindableType541 = MetadataBuilder_541.Build();
					}
					return _bindableType541;
				// Windows.UI.Xaml.Documents keys run from here to 560.
				case "Windows.UI.Xaml.Documents.Block": 
					if(_bindableType542 == null)
					{
						_bindableType542 = MetadataBuilder_542.Build();
					}
					return _bindableType542;
				// TextElement is a Documents key.
				case "Windows.UI.Xaml.Documents.TextElement": 
					if(_bindableType543 == null)
					{
						_bindableType543 = MetadataBuilder_543.Build();
					}
					return _bindableType543;
				// BlockCollection is separate from Block (542).
				case "Windows.UI.Xaml.Documents.BlockCollection": 
					if(_bindableType544 == null)
					{
						_bindableType544 = MetadataBuilder_544.Build();
					}
					return _bindableType544;
				// Bold, Italic and Underline (545, 554, 560) are separate Documents keys.
				case "Windows.UI.Xaml.Documents.Bold": 
					if(_bindableType545 == null)
					{
						_bindableType545 = MetadataBuilder_545.Build();
					}
					return _bindableType545;
				// Span (546) and Inline (547) are matched exactly.
				case "Windows.UI.Xaml.Documents.Span": 
					if(_bindableType546 == null)
					{
						_bindableType546 = MetadataBuilder_546.Build();
					}
					return _bindableType546;
				case "Windows.UI.Xaml.Documents.Inline": 
					if(_bindableType547 == null)
					{
						_bindableType547 = MetadataBuilder_547.Build();
					}
					return _bindableType547;
				// ContactContentLinkProvider (548), ContentLinkProvider (549) and
				// PlaceContentLinkProvider (557) share a suffix but are separate keys.
				case "Windows.UI.Xaml.Documents.ContactContentLinkProvider": 
					if(_bindableType548 == null)
					{
						_bindableType548 = MetadataBuilder_548.Build();
					}
					return _bindableType548;
				case "Windows.UI.Xaml.Documents.ContentLinkProvider": 
					if(_bindableType549 == null)
					{
						_bindableType549 = MetadataBuilder_549.Build();
					}
					return _bindableType549;
				// ContentLink is separate from ContentLinkProvider (549).
				case "Windows.UI.Xaml.Documents.ContentLink": 
					if(_bindableType550 == null)
					{
						_bindableType550 = MetadataBuilder_550.Build();
					}
					return _bindableType550;
				// Glyphs is a Documents key.
				case "Windows.UI.Xaml.Documents.Glyphs": 
					if(_bindableType551 == null)
					{
						_bindableType551 = MetadataBuilder_551.Build();
					}
					return _bindableType551;
				// Hyperlink is separate from HyperlinkButton (343).
				case "Windows.UI.Xaml.Documents.Hyperlink": 
					if(_bindableType552 == null)
					{
						_bindableType552 = MetadataBuilder_552.Build();
					}
					return _bindableType552;
				// InlineUIContainer is separate from Inline (547).
				case "Windows.UI.Xaml.Documents.InlineUIContainer": 
					if(_bindableType553 == null)
					{
						_bindableType553 = MetadataBuilder_553.Build();
					}
					return _bindableType553;
				case "Windows.UI.Xaml.Documents.Italic": 
					if(_bindableType554 == null)
					{
						_bindableType554 = MetadataBuilder_554.Build();
					}
					return _bindableType554;
				// LineBreak is a Documents key.
				case "Windows.UI.Xaml.Documents.LineBreak": 
					if(_bindableType555 == null)
					{
						_bindableType555 = MetadataBuilder_555.Build();
					}
					return _bindableType555;
				// Paragraph is keyed under Windows.UI.Xaml.Documents.
				case "Windows.UI.Xaml.Documents.Paragraph": 
					if(_bindableType556 == null)
					{
						_bindableType556 = MetadataBuilder_556.Build();
					}
					return _bindableType556;
				case "Windows.UI.Xaml.Documents.PlaceContentLinkProvider": 
					if(_bindableType557 == null)
					{
						_bindableType557 = MetadataBuilder_557.Build();
					}
					return _bindableType557;
				// Run is a Documents key.
				case "Windows.UI.Xaml.Documents.Run": 
					if(_bindableType558 == null)
					{
						_bindableType558 = MetadataBuilder_558.Build();
					}
					return _bindableType558;
				// TextHighlighterBase is keyed under Documents.
				case "Windows.UI.Xaml.Documents.TextHighlighterBase": 
					if(_bindableType559 == null)
					{
						_bindableType559 = MetadataBuilder_559.Build();
					}
					return _bindableType559;
				case "Windows.UI.Xaml.Documents.Underline": 
					if(_bindableType560 == null)
					{
						_bindableType560 = MetadataBuilder_560.Build();
					}
					return _bindableType560;
				// Windows.UI.Xaml.Input keys: InputScope (561) and InputScopeName (562) are
				// separate.
				case "Windows.UI.Xaml.Input.InputScope": 
					if(_bindableType561 == null)
					{
						_bindableType561 = MetadataBuilder_561.Build();
					}
					return _bindableType561;
				case "Windows.UI.Xaml.Input.InputScopeName": 
					if(_bindableType562 == null)
					{
						_bindableType562 = MetadataBuilder_562.Build();
					}
					return _bindableType562;
				// KeyboardAccelerator is an Input key.
				case "Windows.UI.Xaml.Input.KeyboardAccelerator": 
					if(_bindableType563 == null)
					{
						_bindableType563 = MetadataBuilder_563.Build();
					}
					return _bindableType563;
				// StandardUICommand (564) and XamlUICommand (565) are separate keys.
				case "Windows.UI.Xaml.Input.StandardUICommand": 
					if(_bindableType564 == null)
					{
						_bindableType564 = MetadataBuilder_564.Build();
					}
					return _bindableType564;
				case "Windows.UI.Xaml.Input.XamlUICommand": 
					if(_bindableType565 == null)
					{
						_bindableType565 = MetadataBuilder_565.Build();
					}
					return _bindableType565;
				// AcrylicBrush starts the Windows.UI.Xaml.Media keys.
				case "Windows.UI.Xaml.Media.AcrylicBrush": 
					if(_bindableType566 == null)
					{
						_bindableType566 = MetadataBuilder_566.Build();
					}
					return _bindableType566;
				// XamlCompositionBrushBase is a Media key.
				case "Windows.UI.Xaml.Media.XamlCompositionBrushBase": 
					if(_bindableType567 == null)
					{
						_bindableType567 = MetadataBuilder_567.Build();
					}
					return _bindableType567;
				// Path segment keys such as ArcSegment (568) and PathSegment (569) are each built
				// on their own first request.
				case "Windows.UI.Xaml.Media.ArcSegment": 
					if(_bindableType568 == null)
					{
						_bindableType568 = MetadataBuilder_568.Build();
					}
					return _bindableType568;
				case "Windows.UI.Xaml.Media.PathSegment": 
					if(_bindableType569 == null)
					{
						_bindableType569 = MetadataBuilder_569.Build();
					}
					return _bindableType569;
				// BezierSegment is separate from QuadraticBezierSegment (597) and
				// PolyBezierSegment (594).
				case "Windows.UI.Xaml.Media.BezierSegment": 
					if(_bindableType570 == null)
					{
						_bindableType570 = MetadataBuilder_570.Build();
					}
					return _bindableType570;
				// BitmapCache (571) and CacheMode (572) are separate keys.
				case "Windows.UI.Xaml.Media.BitmapCache": 
					if(_bindableType571 == null)
					{
						_bindableType571 = MetadataBuilder_571.Build();
					}
					return _bindableType571;
				case "Windows.UI.Xaml.Media.CacheMode": 
					if(_bindableType572 == null)
					{
						_bindableType572 = MetadataBuilder_572.Build();
					}
					return _bindableType572;
				// CompositeTransform (573), Transform (574) and GeneralTransform (575) are three
				// keys.
				case "Windows.UI.Xaml.Media.CompositeTransform": 
					if(_bindableType573 == null)
					{
						_bindableType573 = MetadataBuilder_573.Build();
					}
					return _bindableType573;
				case "Windows.UI.Xaml.Media.Transform": 
					if(_bindableType574 == null)
					{
						_bindableType574 = MetadataBuilder_574.Build();
					}
					return _bindableType574;
				case "Windows.UI.Xaml.Media.GeneralTransform": 
					if(_bindableType575 == null)
					{
						_bindableType575 = MetadataBuilder_575.Build();
					}
					return _bindableType575;
				// EllipseGeometry is separate from Geometry (117).
				case "Windows.UI.Xaml.Media.EllipseGeometry": 
					if(_bindableType576 == null)
					{
						_bindableType576 = MetadataBuilder_576.Build();
					}
					return _bindableType576;
				// GeometryCollection (577) and GeometryGroup (578) are matched exactly.
				case "Windows.UI.Xaml.Media.GeometryCollection": 
					if(_bindableType577 == null)
					{
						_bindableType577 = MetadataBuilder_577.Build();
					}
					return _bindableType577;
				case "Windows.UI.Xaml.Media.GeometryGroup": 
					if(_bindableType578 == null)
					{
						_bindableType578 = MetadataBuilder_578.Build();
					}
					return _bindableType578;
				// GradientStop (579) and GradientStopCollection (580) are separate.
				case "Windows.UI.Xaml.Media.GradientStop": 
					if(_bindableType579 == null)
					{
						_bindableType579 = MetadataBuilder_579.Build();
					}
					return _bindableType579;
				case "Windows.UI.Xaml.Media.GradientStopCollection": 
					if(_bindableType580 == null)
					{
						_bindableType580 = MetadataBuilder_580.Build();
					}
					return _bindableType580;
				// ImageBrush (581) and ImageSource (582) are separate Media keys.
				case "Windows.UI.Xaml.Media.ImageBrush": 
					if(_bindableType581 == null)
					{
						_bindableType581 = MetadataBuilder_581.Build();
					}
					return _bindableType581;
				case "Windows.UI.Xaml.Media.ImageSource": 
					if(_bindableType582 == null)
					{
						_bindableType582 = MetadataBuilder_582.Build();
					}
					return _bindableType582;
				// LinearGradientBrush is under Windows.UI.Xaml.Media. RadialGradientBrush (113) is
				// under Microsoft.UI.Xaml.Media.
				case "Windows.UI.Xaml.Media.LinearGradientBrush": 
					if(_bindableType583 == null)
					{
						_bindableType583 = MetadataBuilder_583.Build();
					}
					return _bindableType583;
				// LineGeometry (584) and LineSegment (585) are separate keys.
				case "Windows.UI.Xaml.Media.LineGeometry": 
					if(_bindableType584 == null)
					{
						_bindableType584 = MetadataBuilder_584.Build();
					}
					return _bindableType584;
				case "Windows.UI.Xaml.Media.LineSegment": 
					if(_bindableType585 == null)
					{
						_bindableType585 = MetadataBuilder_585.Build();
					}
					return _bindableType585;
				// Matrix3DProjection (586) and Projection (587) are distinct entries.
				case "Windows.UI.Xaml.Media.Matrix3DProjection": 
					if(_bindableType586 == null)
					{
						_bindableType586 = MetadataBuilder_586.Build();
					}
					return _bindableType586;
				case "Windows.UI.Xaml.Media.Projection": 
					if(_bindableType587 == null)
					{
						_bindableType587 = MetadataBuilder_587.Build();
					}
					return _bindableType587;
				// MatrixTransform is a Media key.
				case "Windows.UI.Xaml.Media.MatrixTransform": 
					if(_bindableType588 == null)
					{
						_bindableType588 = MetadataBuilder_588.Build();
					}
					return _bindableType588;
				// PathFigure (589), PathFigureCollection (590) and PathGeometry (591) are three
				// keys.
				case "Windows.UI.Xaml.Media.PathFigure": 
					if(_bindableType589 == null)
					{
						_bindableType589 = MetadataBuilder_589.Build();
					}
					return _bindableType589;
				case "Windows.UI.Xaml.Media.PathFigureCollection": 
					if(_bindableType590 == null)
					{
						_bindableType590 = MetadataBuilder_590.Build();
					}
					return _bindableType590;
				case "Windows.UI.Xaml.Media.PathGeometry": 
					if(_bindableType591 == null)
					{
						_bindableType591 = MetadataBuilder_591.Build();
					}
					return _bindableType591;
				// PathSegmentCollection is separate from PathSegment (569).
				case "Windows.UI.Xaml.Media.PathSegmentCollection": 
					if(_bindableType592 == null)
					{
						_bindableType592 = MetadataBuilder_592.Build();
					}
					return _bindableType592;
				// PlaneProjection is a Media key.
				case "Windows.UI.Xaml.Media.PlaneProjection": 
					if(_bindableType593 == null)
					{
						_bindableType593 = MetadataBuilder_593.Build();
					}
					return _bindableType593;
				// PolyBezierSegment, PolyLineSegment and PolyQuadraticBezierSegment (594 to 596)
				// are separate keys.
				case "Windows.UI.Xaml.Media.PolyBezierSegment": 
					if(_bindableType594 == null)
					{
						_bindableType594 = MetadataBuilder_594.Build();
					}
					return _bindableType594;
				case "Windows.UI.Xaml.Media.PolyLineSegment": 
					if(_bindableType595 == null)
					{
						_bindableType595 = MetadataBuilder_595.Build();
					}
					return _bindableType595;
				case "Windows.UI.Xaml.Media.PolyQuadraticBezierSegment": 
					if(_bindableType596 == null)
					{
						_bindableType596 = MetadataBuilder_596.Build();
					}
					return _bindableType596;
				// QuadraticBezierSegment is separate from PolyQuadraticBezierSegment (596).
				case "Windows.UI.Xaml.Media.QuadraticBezierSegment": 
					if(_bindableType597 == null)
					{
						_bindableType597 = MetadataBuilder_597.Build();
					}
					return _bindableType597;
				// RectangleGeometry is under Media. Shapes.Rectangle is 708.
				case "Windows.UI.Xaml.Media.RectangleGeometry": 
					if(_bindableType598 == null)
					{
						_bindableType598 = MetadataBuilder_598.Build();
					}
					return _bindableType598;
				// RevealBackgroundBrush (599), RevealBrush (600) and RevealBorderBrush (601) are
				// three keys.
				case "Windows.UI.Xaml.Media.RevealBackgroundBrush": 
					if(_bindableType599 == null)
					{
						_bindableType599 = MetadataBuilder_599.Build();
					}
					return _bindableType599;
				case "Windows.UI.Xaml.Media.RevealBrush": 
					if(_bindableType600 == null)
					{
						_bindableType600 = MetadataBuilder_600.Build();
					}
					return _bindableType600;
				case "Windows.UI.Xaml.Media.RevealBorderBrush": 
					if(_bindableType601 == null)
					{
						_bindableType601 = MetadataBuilder_601.Build();
					}
					return _bindableType601;
				// RotateTransform (602) and ScaleTransform (603) are Media keys.
				case "Windows.UI.Xaml.Media.RotateTransform": 
					if(_bindableType602 == null)
					{
						_bindableType602 = MetadataBuilder_602.Build();
					}
					return _bindableType602;
				case "Windows.UI.Xaml.Media.ScaleTransform": 
					if(_bindableType603 == null)
					{
						_bindableType603 = MetadataBuilder_603.Build();
					}
					return _bindableType603;
				// Shadow (604) and ThemeShadow (607) are separate keys.
				case "Windows.UI.Xaml.Media.Shadow": 
					if(_bindableType604 == null)
					{
						_bindableType604 = MetadataBuilder_604.Build();
					}
					return _bindableType604;
				// SkewTransform is a Media key.
				case "Windows.UI.Xaml.Media.SkewTransform": 
					if(_bindableType605 == null)
					{
						_bindableType605 = MetadataBuilder_605.Build();
					}
					return _bindableType605;
				// SolidColorBrush is keyed under Windows.UI.Xaml.Media.
				case "Windows.UI.Xaml.Media.SolidColorBrush": 
					if(_bindableType606 == null)
					{
						_bindableType606 = MetadataBuilder_606.Build();
					}
					return _bindableType606;
				case "Windows.UI.Xaml.Media.ThemeShadow": 
					if(_bindableType607 == null)
					{
						_bindableType607 = MetadataBuilder_607.Build();
					}
					return _bindableType607;
				// TimelineMarker is separate from Timeline (620).
				case "Windows.UI.Xaml.Media.TimelineMarker": 
					if(_bindableType608 == null)
					{
						_bindableType608 = MetadataBuilder_608.Build();
					}
					return _bindableType608;
				// TransformGroup (609) and TranslateTransform (610) are separate.
				case "Windows.UI.Xaml.Media.TransformGroup": 
					if(_bindableType609 == null)
					{
						_bindableType609 = MetadataBuilder_609.Build();
					}
					return _bindableType609;
				case "Windows.UI.Xaml.Media.TranslateTransform": 
					if(_bindableType610 == null)
					{
						_bindableType610 = MetadataBuilder_610.Build();
					}
					return _bindableType610;
				// XamlLight is a Media key.
				case "Windows.UI.Xaml.Media.XamlLight": 
					if(_bindableType611 == null)
					{
						_bindableType611 = MetadataBuilder_611.Build();
					}
					return _bindableType611;
				// Windows.UI.Xaml.Media.Animation keys run from here to 688.
				case "Windows.UI.Xaml.Media.Animation.AddDeleteThemeTransition": 
					if(_bindableType612 == null)
					{
						_bindableType612 = MetadataBuilder_612.Build();
					}
					return _bindableType612;
				// Transition is an Animation key. The theme transitions are separate entries.
				case "Windows.UI.Xaml.Media.Animation.Transition": 
					if(_bindableType613 == null)
					{
						_bindableType613 = MetadataBuilder_613.Build();
					}
					return _bindableType613;
				// Easing-function keys such as BackEase (614) and EasingFunctionBase (615) each
				// build on first request.
				case "Windows.UI.Xaml.Media.Animation.BackEase": 
					if(_bindableType614 == null)
					{
						_bindableType614 = MetadataBuilder_614.Build();
					}
					return _bindableType614;
				case "Windows.UI.Xaml.Media.Animation.EasingFunctionBase": 
					if(_bindableType615 == null)
					{
						_bindableType615 = MetadataBuilder_615.Build();
					}
					return _bindableType615;
				// BeginStoryboard is separate from Storyboard (684).
				case "Windows.UI.Xaml.Media.Animation.BeginStoryboard": 
					if(_bindableType616 == null)
					{
						_bindableType616 = MetadataBuilder_616.Build();
					}
					return _bindableType616;
				// BounceEase (617) and CircleEase (618) are Animation keys.
				case "Windows.UI.Xaml.Media.Animation.BounceEase": 
					if(_bindableType617 == null)
					{
						_bindableType617 = MetadataBuilder_617.Build();
					}
					return _bindableType617;
				case "Windows.UI.Xaml.Media.Animation.CircleEase": 
					if(_bindableType618 == null)
					{
						_bindableType618 = MetadataBuilder_618.Build();
					}
					return _bindableType618;
				// ColorAnimation (619) and ColorAnimationUsingKeyFrames (621) are separate keys.
				case "Windows.UI.Xaml.Media.Animation.ColorAnimation": 
					if(_bindableType619 == null)
					{
						_bindableType619 = MetadataBuilder_619.Build();
					}
					return _bindableType619;
				// Timeline is an Animation key.
				case "Windows.UI.Xaml.Media.Animation.Timeline": 
					if(_bindableType620 == null)
					{
						_bindableType620 = MetadataBuilder_620.Build();
					}
					return _bindableType620;
				case "Windows.UI.Xaml.Media.Animation.ColorAnimationUsingKeyFrames": 
					if(_bindableType621 == null)
					{
						_bindableType621 = MetadataBuilder_621.Build();
					}
					return _bindableType621;
				// ColorKeyFrameCollection is separate from ColorKeyFrame (629).
				case "Windows.UI.Xaml.Media.Animation.ColorKeyFrameCollection": 
					if(_bindableType622 == null)
					{
						_bindableType622 = MetadataBuilder_622.Build();
					}
					return _bindableType622;
				// CommonNavigationTransitionInfo (623) and NavigationTransitionInfo (624) are
				// distinct.
				case "Windows.UI.Xaml.Media.Animation.CommonNavigationTransitionInfo": 
					if(_bindableType623 == null)
					{
						_bindableType623 = MetadataBuilder_623.Build();
					}
					return _bindableType623;
				case "Windows.UI.Xaml.Media.Animation.NavigationTransitionInfo": 
					if(_bindableType624 == null)
					{
						_bindableType624 = MetadataBuilder_624.Build();
					}
					return _bindableType624;
				// ContentThemeTransition is an Animation key.
				case "Windows.UI.Xaml.Media.Animation.ContentThemeTransition": 
					if(_bindableType625 == null)
					{
						_bindableType625 = MetadataBuilder_625.Build();
					}
					return _bindableType625;
				// ContinuumNavigationTransitionInfo is separate from the other
				// NavigationTransitionInfo keys.
				case "Windows.UI.Xaml.Media.Animation.ContinuumNavigationTransitionInfo": 
					if(_bindableType626 == null)
					{
						_bindableType626 = MetadataBuilder_626.Build();
					}
					return _bindableType626;
				// CubicEase is an Animation key.
				case "Windows.UI.Xaml.Media.Animation.CubicEase": 
					if(_bindableType627 == null)
					{
						_bindableType627 = MetadataBuilder_627.Build();
					}
					return _bindableType627;
				// The Discrete key-frame names (628, 630, 632, 634) and their base key-frame names
				// are separate keys.
				case "Windows.UI.Xaml.Media.Animation.DiscreteColorKeyFrame": 
					if(_bindableType628 == null)
					{
						_bindableType628 = MetadataBuilder_628.Build();
					}
					return _bindableType628;
				case "Windows.UI.Xaml.Media.Animation.ColorKeyFrame": 
					if(_bindableType629 == null)
					{
						_bindableType629 = MetadataBuilder_629.Build();
					}
					return _bindableType629;
				case "Windows.UI.Xaml.Media.Animation.DiscreteDoubleKeyFrame": 
					if(_bindableType630 == null)
					{
						_bindableType630 = MetadataBuilder_630.Build();
					}
					return _bindableType630;
				case "Windows.UI.Xaml.Media.Animation.DoubleKeyFrame": 
					if(_bindableType631 == null)
					{
						_bindableType631 = MetadataBuilder_631.Build();
					}
					return _bindableType631;
				case "Windows.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame": 
					if(_bindableType632 == null)
					{
						_bindableType632 = MetadataBuilder_632.Build();
					}
					return _bindableType632;
				case "Windows.UI.Xaml.Media.Animation.ObjectKeyFrame": 
					if(_bindableType633 == null)
					{
						_bindableType633 = MetadataBuilder_633.Build();
					}
					return _bindableType633;
				case "Windows.UI.Xaml.Media.Animation.DiscretePointKeyFrame": 
					if(_bindableType634 == null)
					{
						_bindableType634 = MetadataBuilder_634.Build();
					}
					return _bindableType634;
				case "Windows.UI.Xaml.Media.Animation.PointKeyFrame": 
					if(_bindableType635 == null)
					{
						_bindableType635 = MetadataBuilder_635.Build();
					}
					return _bindableType635;
				// DoubleAnimation (636) and DoubleAnimationUsingKeyFrames (637) are separate.
				case "Windows.UI.Xaml.Media.Animation.DoubleAnimation": 
					if(_bindableType636 == null)
					{
						_bindableType636 = MetadataBuilder_636.Build();
					}
					return _bindableType636;
				case "Windows.UI.Xaml.Media.Animation.DoubleAnimationUsingKeyFrames": 
					if(_bindableType637 == null)
					{
						_bindableType637 = MetadataBuilder_637.Build();
					}
					return _bindableType637;
				// DoubleKeyFrameCollection is separate from DoubleKeyFrame (631).
				case "Windows.UI.Xaml.Media.Animation.DoubleKeyFrameCollection": 
					if(_bindableType638 == null)
					{
						_bindableType638 = MetadataBuilder_638.Build();
					}
					return _bindableType638;
				// DragItemThemeAnimation (639) and DragOverThemeAnimation (640) are separate keys.
				case "Windows.UI.Xaml.Media.Animation.DragItemThemeAnimation": 
					if(_bindableType639 == null)
					{
						_bindableType639 = MetadataBuilder_639.Build();
					}
					return _bindableType639;
				case "Windows.UI.Xaml.Media.Animation.DragOverThemeAnimation": 
					if(_bindableType640 == null)
					{
						_bindableType640 = MetadataBuilder_640.Build();
					}
					return _bindableType640;
				// DrillInNavigationTransitionInfo (641) and DrillInThemeAnimation (642) share a
				// prefix but are distinct.
				case "Windows.UI.Xaml.Media.Animation.DrillInNavigationTransitionInfo": 
					if(_bindableType641 == null)
					{
						_bindableType641 = MetadataBuilder_641.Build();
					}
					return _bindableType641;
				case "Windows.UI.Xaml.Media.Animation.DrillInThemeAnimation": 
					if(_bindableType642 == null)
					{
						_bindableType642 = MetadataBuilder_642.Build();
					}
					return _bindableType642;
				// DrillOutThemeAnimation is an Animation key.
				case "Windows.UI.Xaml.Media.Animation.DrillOutThemeAnimation": 
					if(_bindableType643 == null)
					{
						_bindableType643 = MetadataBuilder_643.Build();
					}
					return _bindableType643;
				// DropTargetItemThemeAnimation is keyed under Animation.
				case "Windows.UI.Xaml.Media.Animation.DropTargetItemThemeAnimation": 
					if(_bindableType644 == null)
					{
						_bindableType644 = MetadataBuilder_644.Build();
					}
					return _bindableType644;
				// The Easing key-frame names (645, 646, 647) are separate keys.
				case "Windows.UI.Xaml.Media.Animation.EasingColorKeyFrame": 
					if(_bindableType645 == null)
					{
						_bindableType645 = MetadataBuilder_645.Build();
					}
					return _bindableType645;
				case "Windows.UI.Xaml.Media.Animation.EasingDoubleKeyFrame": 
					if(_bindableType646 == null)
					{
						_bindableType646 = MetadataBuilder_646.Build();
					}
					return _bindableType646;
				case "Windows.UI.Xaml.Media.Animation.EasingPointKeyFrame": 
					if(_bindableType647 == null)
					{
						_bindableType647 = MetadataBuilder_647.Build();
					}
					return _bindableType647;
				// EdgeUIThemeTransition is an Animation key.
				case "Windows.UI.Xaml.Media.Animation.EdgeUIThemeTransition": 
					if(_bindableType648 == null)
					{
						_bindableType648 = MetadataBuilder_648.Build();
					}
					return _bindableType648;
				// ElasticEase is keyed under Animation.
				case "Windows.UI.Xaml.Media.Animation.ElasticEase": 
					if(_bindableType649 == null)
					{
						_bindableType649 = MetadataBuilder_649.Build();
					}
					return _bindableType649;
				// EntranceNavigationTransitionInfo (650) and EntranceThemeTransition (651) are
				// separate.
				case "Windows.UI.Xaml.Media.Animation.EntranceNavigationTransitionInfo": 
					if(_bindableType650 == null)
					{
						_bindableType650 = MetadataBuilder_650.Build();
					}
					return _bindableType650;
				case "Windows.UI.Xaml.Media.Animation.EntranceThemeTransition": 
					if(_bindableType651 == null)
					{
						_bindableType651 = MetadataBuilder_651.Build();
					}
					return _bindableType651;
				// ExponentialEase is an Animation key.
				case "Windows.UI.Xaml.Media.Animation.ExponentialEase": 
					if(_bindableType652 == null)
					{
						_bindableType652 = MetadataBuilder_652.Build();
					}
					return _bindableType652;
				// FadeInThemeAnimation (653) and FadeOutThemeAnimation (654) are separate keys.
				case "Windows.UI.Xaml.Media.Animation.FadeInThemeAnimation": 
					if(_bindableType653 == null)
					{
						_bindableType653 = MetadataBuilder_653.Build();
					}
					return _bindableType653;
				case "Windows.UI.Xaml.Media.Animation.FadeOutThemeAnimation": 
					if(_bindableType654 == null)
					{
						_bindableType654 = MetadataBuilder_654.Build();
					}
					return _bindableType654;
				// KeySpline is an Animation key.
				case "Windows.UI.Xaml.Media.Animation.KeySpline": 
					if(_bindableType655 == null)
					{
						_bindableType655 = MetadataBuilder_655.Build();
					}
					return _bindableType655;
				// The Linear key-frame names (656, 657, 658) are separate keys.
				case "Windows.UI.Xaml.Media.Animation.LinearColorKeyFrame": 
					if(_bindableType656 == null)
					{
						_bindableType656 = MetadataBuilder_656.Build();
					}
					return _bindableType656;
				case "Windows.UI.Xaml.Media.Animation.LinearDoubleKeyFrame": 
					if(_bindableType657 == null)
					{
						_bindableType657 = MetadataBuilder_657.Build();
					}
					return _bindableType657;
				case "Windows.UI.Xaml.Media.Animation.LinearPointKeyFrame": 
					if(_bindableType658 == null)
					{
						_bindableType658 = MetadataBuilder_658.Build();
					}
					return _bindableType658;
				// NavigationThemeTransition is separate from NavigationTransitionInfo (624).
				case "Windows.UI.Xaml.Media.Animation.NavigationThemeTransition": 
					if(_bindableType659 == null)
					{
						_bindableType659 = MetadataBuilder_659.Build();
					}
					return _bindableType659;
				// ObjectAnimationUsingKeyFrames (660) and ObjectKeyFrameCollection (661) are
				// separate.
				case "Windows.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames": 
					if(_bindableType660 == null)
					{
						_bindableType660 = MetadataBuilder_660.Build();
					}
					return _bindableType660;
				case "Windows.UI.Xaml.Media.Animation.ObjectKeyFrameCollection": 
					if(_bindableType661 == null)
					{
						_bindableType661 = MetadataBuilder_661.Build();
					}
					return _bindableType661;
				// PaneThemeTransition is an Animation key.
				case "Windows.UI.Xaml.Media.Animation.PaneThemeTransition": 
					if(_bindableType662 == null)
					{
						_bindableType662 = MetadataBuilder_662.Build();
					}
					return _bindableType662;
				// PointAnimation (663) and PointAnimationUsingKeyFrames (664) are separate.
				case "Windows.UI.Xaml.Media.Animation.PointAnimation": 
					if(_bindableType663 == null)
					{
						_bindableType663 = MetadataBuilder_663.Build();
					}
					return _bindableType663;
				case "Windows.UI.Xaml.Media.Animation.PointAnimationUsingKeyFrames": 
					if(_bindableType664 == null)
					{
						_bindableType664 = MetadataBuilder_664.Build();
					}
					return _bindableType664;
				// PointerDownThemeAnimation (665) and PointerUpThemeAnimation (666) are separate
				// keys.
				case "Windows.UI.Xaml.Media.Animation.PointerDownThemeAnimation": 
					if(_bindableType665 == null)
					{
						_bindableType665 = MetadataBuilder_665.Build();
					}
					return _bindableType665;
				case "Windows.UI.Xaml.Media.Animation.PointerUpThemeAnimation": 
					if(_bindableType666 == null)
					{
						_bindableType666 = MetadataBuilder_666.Build();
					}
					return _bindableType666;
				// PopInThemeAnimation (667) and PopOutThemeAnimation (668) are distinct.
				case "Windows.UI.Xaml.Media.Animation.PopInThemeAnimation": 
					if(_bindableType667 == null)
					{
						_bindableType667 = MetadataBuilder_667.Build();
					}
					return _bindableType667;
				case "Windows.UI.Xaml.Media.Animation.PopOutThemeAnimation": 
					if(_bindableType668 == null)
					{
						_bindableType668 = MetadataBuilder_668.Build();
					}
					return _bindableType668;
				// PopupThemeTransition is separate from Popup (468).
				case "Windows.UI.Xaml.Media.Animation.PopupThemeTransition": 
					if(_bindableType669 == null)
					{
						_bindableType669 = MetadataBuilder_669.Build();
					}
					return _bindableType669;
				// PowerEase is an Animation key.
				case "Windows.UI.Xaml.Media.Animation.PowerEase": 
					if(_bindableType670 == null)
					{
						_bindableType670 = MetadataBuilder_670.Build();
					}
					return _bindableType670;
				// QuadraticEase, QuarticEase and QuinticEase (671 to 673) are three separate keys.
				case "Windows.UI.Xaml.Media.Animation.QuadraticEase": 
					if(_bindableType671 == null)
					{
						_bindableType671 = MetadataBuilder_671.Build();
					}
					return _bindableType671;
				case "Windows.UI.Xaml.Media.Animation.QuarticEase": 
					if(_bindableType672 == null)
					{
						_bindableType672 = MetadataBuilder_672.Build();
					}
					return _bindableType672;
				case "Windows.UI.Xaml.Media.Animation.QuinticEase": 
					if(_bindableType673 == null)
					{
						_bindableType673 = MetadataBuilder_673.Build();
					}
					return _bindableType673;
				// ReorderThemeTransition is an Animation key.
				case "Windows.UI.Xaml.Media.Animation.ReorderThemeTransition": 
					if(_bindableType674 == null)
					{
						_bindableType674 = MetadataBuilder_674.Build();
					}
					return _bindableType674;
				// RepositionThemeAnimation (675) and RepositionThemeTransition (676) are separate.
				case "Windows.UI.Xaml.Media.Animation.RepositionThemeAnimation": 
					if(_bindableType675 == null)
					{
						_bindableType675 = MetadataBuilder_675.Build();
					}
					return _bindableType675;
				case "Windows.UI.Xaml.Media.Animation.RepositionThemeTransition": 
					if(_bindableType676 == null)
					{
						_bindableType676 = MetadataBuilder_676.Build();
					}
					return _bindableType676;
				// SineEase is an Animation key.
				case "Windows.UI.Xaml.Media.Animation.SineEase": 
					if(_bindableType677 == null)
					{
						_bindableType677 = MetadataBuilder_677.Build();
					}
					return _bindableType677;
				// SlideNavigationTransitionInfo is keyed under Animation.
				case "Windows.UI.Xaml.Media.Animation.SlideNavigationTransitionInfo": 
					if(_bindableType678 == null)
					{
						_bindableType678 = MetadataBuilder_678.Build();
					}
					return _bindableType678;
				// The Spline key-frame names (679, 680, 681) are separate keys.
				case "Windows.UI.Xaml.Media.Animation.SplineColorKeyFrame": 
					if(_bindableType679 == null)
					{
						_bindableType679 = MetadataBuilder_679.Build();
					}
					return _bindableType679;
				case "Windows.UI.Xaml.Media.Animation.SplineDoubleKeyFrame": 
					if(_bindableType680 == null)
					{
						_bindableType680 = MetadataBuilder_680.Build();
					}
					return _bindableType680;
				case "Windows.UI.Xaml.Media.Animation.SplinePointKeyFrame": 
					if(_bindableType681 == null)
					{
						_bindableType681 = MetadataBuilder_681.Build();
					}
					return _bindableType681;
				// SplitCloseThemeAnimation (682) and SplitOpenThemeAnimation (683) are separate.
				case "Windows.UI.Xaml.Media.Animation.SplitCloseThemeAnimation": 
					if(_bindableType682 == null)
					{
						_bindableType682 = MetadataBuilder_682.Build();
					}
					return _bindableType682;
				case "Windows.UI.Xaml.Media.Animation.SplitOpenThemeAnimation": 
					if(_bindableType683 == null)
					{
						_bindableType683 = MetadataBuilder_683.Build();
					}
					return _bindableType683;
				// Storyboard is an Animation key.
				case "Windows.UI.Xaml.Media.Animation.Storyboard": 
					if(_bindableType684 == null)
					{
						_bindableType684 = MetadataBuilder_684.Build();
					}
					return _bindableType684;
				// SuppressNavigationTransitionInfo is keyed under Animation.
				case "Windows.UI.Xaml.Media.Animation.SuppressNavigationTransitionInfo": 
					if(_bindableType685 == null)
					{
						_bindableType685 = MetadataBuilder_685.Build();
					}
					return _bindableType685;
				// SwipeBackThemeAnimation (686) and SwipeHintThemeAnimation (687) are separate
				// keys.
				case "Windows.UI.Xaml.Media.Animation.SwipeBackThemeAnimation": 
					if(_bindableType686 == null)
					{
						_bindableType686 = MetadataBuilder_686.Build();
					}
					return _bindableType686;
				case "Windows.UI.Xaml.Media.Animation.SwipeHintThemeAnimation": 
					if(_bindableType687 == null)
					{
						_bindableType687 = MetadataBuilder_687.Build();
					}
					return _bindableType687;
				// TimelineCollection is separate from Timeline (620).
				case "Windows.UI.Xaml.Media.Animation.TimelineCollection": 
					if(_bindableType688 == null)
					{
						_bindableType688 = MetadataBuilder_688.Build();
					}
					return _bindableType688;
				// Windows.UI.Xaml.Media.Imaging keys: BitmapImage (689) and BitmapSource (690) are
				// separate.
				case "Windows.UI.Xaml.Media.Imaging.BitmapImage": 
					if(_bindableType689 == null)
					{
						_bindableType689 = MetadataBuilder_689.Build();
					}
					return _bindableType689;
				case "Windows.UI.Xaml.Media.Imaging.BitmapSource": 
					if(_bindableType690 == null)
					{
						_bindableType690 = MetadataBuilder_690.Build();
					}
					return _bindableType690;
				// RenderTargetBitmap is an Imaging key.
				case "Windows.UI.Xaml.Media.Imaging.RenderTargetBitmap": 
					if(_bindableType691 == null)
					{
						_bindableType691 = MetadataBuilder_691.Build();
					}
					return _bindableType691;
				// SoftwareBitmapSource is keyed under Imaging.
				case "Windows.UI.Xaml.Media.Imaging.SoftwareBitmapSource": 
					if(_bindableType692 == null)
					{
						_bindableType692 = MetadataBuilder_692.Build();
					}
					return _bindableType692;
				// SurfaceImageSource (693) and VirtualSurfaceImageSource (695) differ by
				// "Virtual".
				case "Windows.UI.Xaml.Media.Imaging.SurfaceImageSource": 
					if(_bindableType693 == null)
					{
						_bindableType693 = MetadataBuilder_693.Build();
					}
					return _bindableType693;
				// SvgImageSource is an Imaging key.
				case "Windows.UI.Xaml.Media.Imaging.SvgImageSource": 
					if(_bindableType694 == null)
					{
						_bindableType694 = MetadataBuilder_694.Build();
					}
					return _bindableType694;
				case "Windows.UI.Xaml.Media.Imaging.VirtualSurfaceImageSource": 
					if(_bindableType695 == null)
					{
						_bindableType695 = MetadataBuilder_695.Build();
					}
					return _bindableType695;
				// WriteableBitmap is keyed under Imaging.
				case "Windows.UI.Xaml.Media.Imaging.WriteableBitmap": 
					if(_bindableType696 == null)
					{
						_bindableType696 = MetadataBuilder_696.Build();
					}
					return _bindableType696;
				// Media3D keys: CompositeTransform3D (697) is separate from the two-dimensional
				// CompositeTransform (573).
				case "Windows.UI.Xaml.Media.Media3D.CompositeTransform3D": 
					if(_bindableType697 == null)
					{
						_bindableType697 = MetadataBuilder_697.Build();
					}
					return _bindableType697;
				// Transform3D (698) and PerspectiveTransform3D (699) are separate keys.
				case "Windows.UI.Xaml.Media.Media3D.Transform3D": 
					if(_bindableType698 == null)
					{
						_bindableType698 = MetadataBuilder_698.Build();
					}
					return _bindableType698;
				case "Windows.UI.Xaml.Media.Media3D.PerspectiveTransform3D": 
					if(_bindableType699 == null)
					{
						_bindableType699 = MetadataBuilder_699.Build();
					}
					return _bindableType699;
				// PageStackEntry is keyed under Windows.UI.Xaml.Navigation.
				case "Windows.UI.Xaml.Navigation.PageStackEntry": 
					if(_bindableType700 == null)
					{
						_bindableType700 = MetadataBuilder_700.Build();
					}
					return _bindableType700;
				// PrintDocument is keyed under Windows.UI.Xaml.Printing.
				case "Windows.UI.Xaml.Printing.PrintDocument": 
					if(_bindableType701 == null)
					{
						_bindableType701 = MetadataBuilder_701.Build();
					}
					return _bindableType701;
				// Windows.UI.Xaml.Shapes keys: Ellipse (702) and Shape (703) are separate.
				case "Windows.UI.Xaml.Shapes.Ellipse": 
					if(_bindableType702 == null)
					{
						_bindableType702 = MetadataBuilder_702.Build();
					}
					return _bindableType702;
				case "Windows.UI.Xaml.Shapes.Shape": 
					if(_bindableType703 == null)
					{
						_bindableType703 = MetadataBuilder_703.Build();
					}
					return _bindableType703;
				// Line (704) and Path (705) are Shapes keys. Path is separate from PathGeometry
				// (591).
				case "Windows.UI.Xaml.Shapes.Line": 
					if(_bindableType704 == null)
					{
						_bindableType704 = MetadataBuilder_704.Build();
					}
					return _bindableType704;
				case "Windows.UI.Xaml.Shapes.Path": 
					if(_bindableType705 == null)
					{
						_bindableType705 = MetadataBuilder_705.Build();
					}
					return _bindableType705;
				// Polygon (706) and Polyline (707) are Shapes keys, distinct from MapPolygon and
				// MapPolyline.
				case "Windows.UI.Xaml.Shapes.Polygon": 
					if(_bindableType706 == null)
					{
						_bindableType706 = MetadataBuilder_706.Build();
					}
					return _bindableType706;
				case "Windows.UI.Xaml.Shapes.Polyline": 
					if(_bindableType707 == null)
					{
						_bindableType707 = MetadataBuilder_707.Build();
					}
					return _bindableType707;
				// Rectangle is separate from RectangleGeometry (598).
				case "Windows.UI.Xaml.Shapes.Rectangle": 
					if(_bindableType708 == null)
					{
						_bindableType708 = MetadataBuilder_708.Build();
					}
					return _bindableType708;
				// ElevatedView is the final entry, 709. A new name needs its own case, a field and
				// a builder carrying one matching unused number so it does not share a cache with
				// any existing name.
				case "Uno.UI.Toolkit.ElevatedView": 
					if(_bindableType709 == null)
					{
						_bindableType709 = MetadataBuilder_709.Build();
					}
					return _bindableType709;
			}
			// Reached by any name no case matched, including null and names that differ only in
			// letter case or namespace, so callers must treat null as "no metadata for this name".
			return null;
		}
	}
}
