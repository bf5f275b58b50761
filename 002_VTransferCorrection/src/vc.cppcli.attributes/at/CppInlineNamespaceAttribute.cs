/*
 * Declares an assembly-level attribute, usable several times, that takes a string and stores
 * nothing.
 */
namespace vc.cppcli.attributes.at
{
    using System;
    
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : Attribute
    {
       public CppInlineNamespaceAttribute(string s)
       {
       }
    }
}
