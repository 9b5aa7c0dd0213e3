/*
 * Declares an attribute that takes one string argument.
 */
using System;

namespace AppShell
{
    internal class AssemblyInfoAttribute : Attribute
    {
        /// <summary>
        /// The string is dropped, so no field or property holds it.
        /// </summary>
        public AssemblyInfoAttribute(string str)
        {
        }
    }
}
