using System;
using System.ComponentModel;
using System.Reflection;

namespace Shared.ExtentionMethods
{
    public static class EnumExtensions
    {
        /// <summary>
        /// The display text written on the member ([Description]); the member name when it has none.
        /// </summary>
        public static string Label(this Enum value)
        {
            var member = value.GetType().GetField(value.ToString());
            var description = member?.GetCustomAttribute<DescriptionAttribute>();
            return description?.Description ?? value.ToString();
        }
    }
}
