using System;
using System.Reflection;

namespace MiniFramework.Reflection
{
    /// <summary>
    /// Reads the descriptive attributes of an assembly.
    /// </summary>
    public class AssemblyInfo
    {
        private readonly Assembly assembly;

        /// <summary>
        /// A null assembly makes every property throw on first read.
        /// </summary>
        public AssemblyInfo(Assembly assembly)
        {
            this.assembly = assembly;
        }

        public string Copyright
        {
            get { return Attribute<AssemblyCopyrightAttribute>()?.Copyright; }
        }

        public string Description
        {
            get { return Attribute<AssemblyDescriptionAttribute>()?.Description; }
        }

        public string Product
        {
            get { return Attribute<AssemblyProductAttribute>()?.Product; }
        }

        public string Title
        {
            get { return Attribute<AssemblyTitleAttribute>()?.Title; }
        }

        public Version Version
        {
            // Read from the assembly name, not from an attribute.
            get { return assembly.GetName().Version; }
        }

        /// <summary>
        /// Null when the assembly lacks the attribute, which the properties pass on through ?.; two
        /// of the same type throw AmbiguousMatchException.
        /// </summary>
        private T Attribute<T>() where T : Attribute
        {
            return (T)System.Attribute.GetCustomAttribute(assembly, typeof(T));
        }
    }

    public static class Reflector
    {
        /// <summary>
        /// The value of a static property, public or not, found by name; null for an unknown name.
        /// </summary>
        public static object GetPropertyValue(Type type, string name)
        {
            // Static only: an instance property of that name is not found and gives null.
            var property = type.GetProperty(name, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            return property != null ? property.GetValue(null, null) : null;
        }
    }
}
