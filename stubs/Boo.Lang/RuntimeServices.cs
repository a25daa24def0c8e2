// Plain stand-in of the UnityScript runtime's RuntimeServices (Boo.Lang.Runtime), with only the
// members that src/ calls.
using System;
using System.Reflection;

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        /// <summary>String concatenation; null counts as empty.</summary>
        public static string op_Addition(string lhs, string rhs)
        {
            return string.Concat(lhs, rhs);
        }

        /// <summary>String concatenation with any value; null counts as empty.</summary>
        public static string op_Addition(string lhs, object rhs)
        {
            return string.Concat(lhs, rhs);
        }

        /// <summary>
        /// Sets the public instance property (or field) called name on target and returns value.
        /// </summary>
        public static object SetProperty(object target, string name, object value)
        {
            if (target == null)
                throw new ArgumentNullException(nameof(target));
            Type type = target.GetType();
            PropertyInfo property = type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
            if (property != null && property.CanWrite)
            {
                property.SetValue(target, value);
                return value;
            }
            FieldInfo field = type.GetField(name, BindingFlags.Public | BindingFlags.Instance);
            if (field != null)
            {
                field.SetValue(target, value);
                return value;
            }
            throw new MissingMemberException(type.FullName, name);
        }
    }
}
