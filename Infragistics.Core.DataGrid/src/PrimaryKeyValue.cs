/*
 * Identifies a data row by the values of its key fields, optionally with the field names;
 * GridSelectedKeysCollection holds these. An identity key wraps the row object itself and has no
 * names. Equality and hashing look only at the values, never at the names. Like the grid
 * collections, it can supply external objects, and it keeps the assigned Xf one through a weak
 * reference.
 */
namespace Infragistics.Controls.Grid
{
  using System;

  using Infragistics.Core.Controls.DataSource;
  using Infragistics.Portable.Runtime;

  [DontHide, XamWidgetAttribute, WpfWidgetAttribute]
  internal class PrimaryKeyValue : IWidgetInternalObject, IXFWidgetInternalObject
  {
    private WeakReference _xfExternalObject;
    internal object ExternalObject;
    private string[] _primaryKey;
    private object[] _primaryKeyValue;

    internal object XfExternalObject
    {
      get
      {
        if (this._xfExternalObject == null)
        {
          return null;
        }

        return this._xfExternalObject.Target;
      }
      set
      {
        this._xfExternalObject = value == null ? null : new WeakReference(value);
      }
    }

    object IXFWidgetInternalObject.XFExternalObject
    {
      get { return this.XfExternalObject ?? ExternalObjectFactory.XfFromInternal(this); }
    }

    object IWidgetInternalObject.ExternalObject
    {
      get { return this.ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); }
    }

    /// <summary>
    /// Both Key and Value return the stored arrays themselves, so a caller that edits them changes
    /// this key's equality and hash.
    /// </summary>
    [DontObfuscate]
    public string[] Key
    {
      get { return this._primaryKey; }
    }

    [DontObfuscate]
    public object[] Value
    {
      get { return this._primaryKeyValue; }
    }

    public PrimaryKeyValue(string[] primaryKey, object[] primaryKeyValue)
    {
      this._primaryKey = primaryKey;
      this._primaryKeyValue = primaryKeyValue;
    }

    public PrimaryKeyValue(object[] primaryKeyValue)
    {
      this._primaryKey = null;
      this._primaryKeyValue = primaryKeyValue;
    }

    /// <summary>
    /// Wraps a single value in a one-element array with no names, the same shape that
    /// CreateIdentityKey produces.
    /// </summary>
    public PrimaryKeyValue(object primaryKeyValue)
    {
      this._primaryKey = null;
      this._primaryKeyValue = new object[1];
      this._primaryKeyValue[0] = primaryKeyValue;
    }

    [DontObfuscate]
    public static PrimaryKeyValue CreateIdentityKey(object item)
    {
      return new PrimaryKeyValue(null, new object[] { item });
    }

    /// <summary>
    /// The argument must be a PrimaryKeyValue or null, since it is cast directly. Two keys that
    /// both have null value arrays are equal, and value arrays of different lengths are never
    /// equal.
    /// </summary>
    public override bool Equals(object other)
    {
      PrimaryKeyValue otherPK = (PrimaryKeyValue)other;
      if (otherPK == null)
      {
        return false;
      }

      if (otherPK._primaryKeyValue == null && this._primaryKeyValue == null)
      {
        return true;
      }

      if (otherPK._primaryKeyValue.Length != this._primaryKeyValue.Length)
      {
        return false;
      }

      // A single unnamed value on both sides, as in identity keys, is compared by reference. Two
      // keys wrapping the same row object are equal, but two distinct objects are not, even when
      // their own Equals would call them equal.
      if (this._primaryKey == null && otherPK._primaryKey == null && this._primaryKeyValue.Length == 1 && otherPK._primaryKeyValue.Length == 1)
      {
        return this._primaryKeyValue[0] == otherPK._primaryKeyValue[0];
      }

      // Otherwise the values are compared pairwise. For example, keys named Id and Code that both
      // hold a boxed 5 are equal, because the names are never compared.
      for (int i = 0; i < this._primaryKeyValue.Length; i++)
      {
        if (this.AreEqual(this._primaryKeyValue[i], otherPK._primaryKeyValue[i]) == false)
        {
          return false;
        }
      }

      return true;
    }

    /// <summary>
    /// A pairwise value test in which two nulls count as equal.
    /// </summary>
    private bool AreEqual(object v1, object v2)
    {
      if (v1 == null && v2 == null)
      {
        return true;
      }

      if (v1 == null && v2 != null)
      {
        return false;
      }

      return object.Equals(v1, v2);
    }

    /// <summary>
    /// Combines the value hashes as result times 17 plus the next hash, counting null values as 0.
    /// Values hashing to 3 and 5 give 3*17+5 = 56, and a null or empty array gives 0.
    /// </summary>
    [TSSuppressWidgetMember]
    public override int GetHashCode()
    {
      if (this._primaryKeyValue == null || this._primaryKeyValue.Length == 0)
      {
        return 0;
      }

      int result = 0;
      result = this.GetSubHashCode(this._primaryKeyValue[0]);
      for (int i = 1; i < this._primaryKeyValue.Length; i++)
      {
        result = (result * 17) + this.GetSubHashCode(this._primaryKeyValue[i]);
      }

      return result;
    }

    private int GetSubHashCode(object val_)
    {
      if (val_ == null)
      {
        return 0;
      }

      return val_.GetHashCode();
    }
  }
}
