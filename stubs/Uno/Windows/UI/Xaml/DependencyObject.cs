// Stand-in for Uno Platform's binding/XAML types: an object whose dependency property values live in its own store.
using System.Collections.Generic;
using Windows.UI.Core;

namespace Windows.UI.Xaml
{
	public class DependencyObject
	{
		public static readonly DependencyProperty DataContextProperty
			= DependencyProperty.Register("DataContext", typeof(object), typeof(DependencyObject), null);

		public static readonly DependencyProperty TemplatedParentProperty
			= DependencyProperty.Register("TemplatedParent", typeof(DependencyObject), typeof(DependencyObject), null);

		// Created on first use, as Uno creates an object's property store lazily.
		private Dictionary<DependencyProperty, object> _store;

		public CoreDispatcher Dispatcher => CoreDispatcher.Main;

		public bool IsStoreInitialized => _store != null;

		public object GetValue(DependencyProperty property)
			=> Store.TryGetValue(property, out var value) ? value : property.DefaultValue;

		public void SetValue(DependencyProperty property, object value) => Store[property] = value;

		private Dictionary<DependencyProperty, object> Store => _store ??= new Dictionary<DependencyProperty, object>();
	}
}
