/*
 * Holds a single private reflection helper that tests a type's generic element type.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Contracts.Data.ImportModel
{
    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public static class Extensions
    {
        /// <summary>
        /// True only when the type implements IEnumerable, is generic, and its first type argument
        /// derives from T; an argument equal to T gives false.
        /// </summary>
        private static bool IsIEnumerable<T>(this Type type)
        {
            return type.GetInterfaces().Any(i => i == typeof(System.Collections.IEnumerable)) &&
                   type.IsGenericType &&
                   type.GetGenericArguments()[0].IsSubclassOf(typeof(T));
        }
    }
}
