// Stand-in for Uno Platform's binding/XAML types: the metadata contracts of Uno.UI.DataBinding.
using System;
using Windows.UI.Xaml;

namespace Uno.UI.DataBinding
{
	public delegate object ActivatorDelegate();

	public delegate object PropertyGetterHandler(object instance, DependencyPropertyValuePrecedences? precedence);

	public delegate void PropertySetterHandler(object instance, object value, DependencyPropertyValuePrecedences? precedence);

	public interface IBindableProperty
	{
		string Name { get; }
		Type PropertyType { get; }
		PropertyGetterHandler Getter { get; }
		PropertySetterHandler Setter { get; }
		DependencyProperty DependencyProperty { get; }
	}

	public interface IBindableType
	{
		Type Type { get; }
		object CreateInstance();
		IBindableProperty GetProperty(string name);
	}

	public interface IBindableMetadataProvider
	{
		IBindableType GetBindableTypeByFullName(string fullName);
		IBindableType GetBindableTypeByType(Type type);
	}
}
