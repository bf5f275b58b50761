using System;
using System.Reflection;

namespace vc.cppcli.attributes.al
{
    /// <summary>
    /// Marker to tell the C++/CLI compiler to treat an entire
    /// assembly as an inline namespace
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
    class CppInlineNamespaceAttribute : System.Attribute
    {
        /// <summary>
        /// Construct a CppInlineNamespaceAttribute given a namespace name.
        /// </summary>
        /// <param name="inline_namespace">Namespace to inline</param>
        public CppInlineNamespaceAttribute(String inline_namespace) : base()
        {
        }
    }
}
