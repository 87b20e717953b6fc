// Stand-in for the maker's AbFlexTrans library: the German text of a language property.
using System;

namespace AbFlexTrans
{
    [AttributeUsage(AttributeTargets.Property)]
    public class GermanAttribute : Attribute
    {
        public GermanAttribute(string value)
        {
            Value = value;
        }

        public string Value { get; }
    }
}
