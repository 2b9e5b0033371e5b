/*
 * Resolves a Type to Uno bindable metadata by the type's full name, and can eagerly invoke every
 * builder delegate held in the shared static cache.
 */
using System;
using System.Collections;
using Windows.UI.Xaml;

#pragma warning disable 414, 219, 164

namespace Brarano
{
	public partial class BindableMetadataProvider : global::Uno.UI.DataBinding.IBindableMetadataProvider
	{

		public global::Uno.UI.DataBinding.IBindableType GetBindableTypeByType(global::System.Type type)
		{
			return this.GetBindableTypeByFullName(type.FullName);
		}

		static Hashtable _bindableTypeCacheByFullName = new Hashtable(658);

		private delegate global::Uno.UI.DataBinding.IBindableType TypeBuilderDelegate();
		public void ForceInitialize()
		{
			// Each value is cast to TypeBuilderDelegate and invoked, and whatever the builder
			// returns is discarded.
			foreach(TypeBuilderDelegate g in _bindableTypeCacheByFullName.Values) { g(); }
		}
	}
}
