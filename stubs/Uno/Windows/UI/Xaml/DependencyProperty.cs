// Stand-in for Uno Platform's binding/XAML types: a dependency property (name, value type, owner, default).
using System;

namespace Windows.UI.Xaml
{
	public enum DependencyPropertyValuePrecedences
	{
		Coercion,
		Animations,
		Local,
		TemplatedParent,
		ExplicitStyle,
		ImplicitStyle,
		Inheritance,
		DefaultStyle,
		DefaultValue,
	}

	public sealed class DependencyProperty
	{
		private DependencyProperty(string name, Type propertyType, Type ownerType, object defaultValue)
		{
			Name = name;
			PropertyType = propertyType;
			OwnerType = ownerType;
			DefaultValue = defaultValue;
		}

		public string Name { get; }
		public Type PropertyType { get; }
		public Type OwnerType { get; }
		public object DefaultValue { get; }

		/// <summary>
		/// Takes a bare default value where UWP takes PropertyMetadata, so no change callback is
		/// kept.
		/// </summary>
		public static DependencyProperty Register(string name, Type propertyType, Type ownerType, object defaultValue)
			=> new DependencyProperty(name, propertyType, ownerType, defaultValue);
	}
}
