/*
 * Assembly-level attribute, allowed more than once, whose constructor takes a name and ignores it.
 */
using System;

namespace vc.cppcli.attributes.ae
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple=true)]
    internal class CppInlineNamespaceAttribute :
        Attribute
    {
        public CppInlineNamespaceAttribute(String name)
        {}
    }
}
