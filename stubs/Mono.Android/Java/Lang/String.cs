// Stand-in for Java.Lang.String (Android host API): a Java string peer, e.g. a view tag from layout XML.
namespace Java.Lang
{
    public sealed partial class String : Object
    {
        readonly string value;

        public String(string s) { value = s ?? ""; }

        public override string ToString() => value;

        public override bool Equals(object obj) => obj is String s ? s.value == value : obj is string t && t == value;

        public override int GetHashCode() => value.GetHashCode();
    }
}
