// Stand-in for Uno Platform's binding/XAML types: the binding metadata of one type, filled by a metadata builder.
using System;
using System.Collections.Generic;
using Windows.UI.Xaml;

namespace Uno.UI.DataBinding
{
	public class BindableType : IBindableType
	{
		private readonly Dictionary<string, IBindableProperty> _properties;
		private ActivatorDelegate _activator;

		public BindableType(int depth, Type type)
		{
			_properties = new Dictionary<string, IBindableProperty>(depth);
			Type = type;
		}

		public BindableType(int bindableTypeProvider, Type type, ActivatorDelegate activator = null)
			: this(bindableTypeProvider, type)
		{
			_activator = activator;
		}

		public Type Type { get; }

		public void AddActivator(ActivatorDelegate activator) => _activator = activator;

		// A later registration of the same name replaces the earlier one, so a derived type's
		// member wins over its base's.
		public void AddProperty(DependencyProperty property)
			=> _properties[property.Name] = new BindableProperty(
				property.Name,
				property.PropertyType,
				(instance, precedence) => ((DependencyObject)instance).GetValue(property),
				(instance, value, precedence) => ((DependencyObject)instance).SetValue(property, value),
				property);

		public void AddProperty(string name, Type type, PropertyGetterHandler getter, PropertySetterHandler setter)
			=> _properties[name] = new BindableProperty(name, type, getter, setter, null);

		public object CreateInstance() => _activator?.Invoke();

		public IBindableProperty GetProperty(string name)
			=> _properties.TryGetValue(name, out var property) ? property : null;
	}

	public class BindableProperty : IBindableProperty
	{
		public BindableProperty(string name, Type propertyType, PropertyGetterHandler getter, PropertySetterHandler setter, DependencyProperty dependencyProperty)
		{
			Name = name;
			PropertyType = propertyType;
			Getter = getter;
			Setter = setter;
			DependencyProperty = dependencyProperty;
		}

		public string Name { get; }
		public Type PropertyType { get; }
		public PropertyGetterHandler Getter { get; }
		public PropertySetterHandler Setter { get; }
		public DependencyProperty DependencyProperty { get; }
	}
}
