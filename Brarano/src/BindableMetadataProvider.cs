/*
 * Wraps a type-builder delegate so the bindable type it builds is made on the first call and
 * reused after that.
 */
using Uno.Foundation.Extensibility;
using Uno.UI.DataBinding;
using System;
using Buffer = global::System.Buffer;

namespace Brarano
{
	public partial class BindableMetadataProvider : IBindableMetadataProvider
	{
		static TypeBuilderDelegate CreateMemoized(TypeBuilderDelegate builder)
		{
			IBindableType result = null;
			return () =>
			{
				// A null result from the builder is not kept, so the builder runs again on the
				// next call.
				if (result is null)
				{
					result = builder();
				}

				return result;
			};
		}
	}
}
