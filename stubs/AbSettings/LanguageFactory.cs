// Stand-in for the maker's AbSettings library: fills an object's texts from the current language.
using System;
using System.Linq;

namespace AbSettings
{
    public static class LanguageFactory
    {
        public static void FillInstance(Type type, object instance, string prefix)
        {
            if (G.Language == null)
                return;
            foreach (var property in type.GetProperties().Where(p => p.PropertyType == typeof(string) && p.CanWrite))
                property.SetValue(instance, G.Language.GetEntry(prefix + property.Name), null);
        }
    }
}
