/*
 * Sets a named property by reflection and does nothing for a null target or an unknown property
 * name. A Column name prefixed with "Header." is redirected to the column's Header.
 */
using System;
using Infragistics.Controls.Grid.Implementation;

namespace Infragistics.Controls.Grids
{
	class DataGridPropertySetter : IPropertySetter
	{
		
		public void SetProperty(object target, string propertyName, object value)
		{
			if (target == null)
			{
				return;
			}

            if (target is Column && propertyName != null && propertyName.StartsWith("Header."))
            {
                target = ((Column)target).Header;
                // Drops the seven-character prefix, so "Header.Text" becomes "Text".
                propertyName = propertyName.Substring(7);
            }

			System.Reflection.PropertyInfo propInfo = target.GetType().GetProperty(propertyName);

			if (propInfo == null)
			{
				return;
			}

			propInfo.SetValue(target, value);
		}
	}
}
