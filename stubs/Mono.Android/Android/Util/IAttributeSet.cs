// Stand-in for Android.Util.IAttributeSet (Android host API): the attributes of a layout XML element.
namespace Android.Util
{
    public partial interface IAttributeSet
    {
        int AttributeCount { get; }

        string GetAttributeName(int index);

        string GetAttributeValue(int index);

        string GetAttributeValue(string @namespace, string name);
    }
}
