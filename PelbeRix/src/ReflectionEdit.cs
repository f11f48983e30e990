using System;
using System.Reflection;

namespace PelbeRix
{
    /// <summary>
    /// Reaches a field or method by its name, public or not, static or not. The pages use it to
    /// reach MainForm without naming its type.
    /// </summary>
    public static class ReflectionEdit
    {
        private const BindingFlags AnyMember = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static object GetFieldValue(this object obj, string fieldName)
        {
            return obj.GetType().GetField(fieldName, AnyMember).GetValue(obj);
        }

        public static void SetFieldValue(this object obj, string fieldName, object value)
        {
            obj.GetType().GetField(fieldName, AnyMember).SetValue(obj, value);
        }

        /// <summary>
        /// Runs the method with this name that takes as many parameters as args holds, and returns
        /// what it returns.
        /// </summary>
        public static object LoadMethod(this object obj, string methodName, params object[] args)
        {
            foreach (MethodInfo method in obj.GetType().GetMethods(AnyMember))
            {
                if (method.Name == methodName && method.GetParameters().Length == args.Length)
                {
                    return method.Invoke(obj, args);
                }
            }
            throw new MissingMethodException(obj.GetType().Name, methodName);
        }
    }
}
