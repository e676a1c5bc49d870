// Stand-in for the Boo and UnityScript runtime helpers that UnityScript turned into C# calls
// (Boo.Lang.Runtime.RuntimeServices, UnityScript.Lang.UnityRuntimeServices and Extensions):
// late-bound property access and operators, done by reflection.
using System;

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static void SetProperty(object target, string name, object value)
        {
            var property = target.GetType().GetProperty(name);
            var field = property == null ? target.GetType().GetField(name) : null;
            var type = property?.PropertyType ?? field.FieldType;
            var converted = value == null || type.IsInstanceOfType(value) ? value : Convert.ChangeType(value, type);
            if (property != null) property.SetValue(target, converted);
            else field.SetValue(target, converted);
        }

        /// <summary>Arithmetic and comparison on two numbers.</summary>
        public static object InvokeBinaryOperator(string operatorName, object lhs, object rhs)
        {
            double a = Convert.ToDouble(lhs), b = Convert.ToDouble(rhs);
            return operatorName switch
            {
                "op_Subtraction" => a - b,
                "op_LessThan" => a < b,
                "op_GreaterThan" => a > b,
                _ => throw new NotSupportedException(operatorName),
            };
        }

        /// <summary>Equality as the script language has it: a destroyed object equals null, numbers compare by value.</summary>
        public static bool EqualityOperator(object lhs, object rhs)
        {
            bool IsNull(object o) => o == null || (o is UnityEngine.Object u && !u);
            if (IsNull(lhs) || IsNull(rhs)) return IsNull(lhs) && IsNull(rhs);
            if (lhs is IConvertible && rhs is IConvertible && !(lhs is string) && !(rhs is string))
                return Convert.ToDouble(lhs) == Convert.ToDouble(rhs);
            return lhs.Equals(rhs);
        }

        /// <summary>Truth of a late-bound comparison's result.</summary>
        public static bool ToBool(object value) => (bool)value;
    }
}

namespace UnityScript.Lang
{
    public static class UnityRuntimeServices
    {
        public static object GetProperty(object target, string name)
        {
            var property = target.GetType().GetProperty(name);
            return property != null ? property.GetValue(target) : target.GetType().GetField(name).GetValue(target);
        }
    }

    public static class Extensions
    {
        public static int get_length(Array array) => array.Length;
    }
}
