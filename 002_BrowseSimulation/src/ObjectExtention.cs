/*
 * Extension methods that map strings or other enum values onto enum members by name, copy objects
 * through a JSON serialize and deserialize round trip, walk a dotted property path by reflection,
 * and read an enum member's Description text. GetMemberValue calls the private GetPropertyValue
 * once per path segment and feeds each result into the next step.
 */
namespace BrowseSimulation
{
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using Newtonsoft.Json;

    public static class ObjectExtention
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetFullName(this MethodInfo method)
        {
            // The format string comes from
            // JIeEb4un8IMKPGyRAi.M3rVYw9C4dON5ByYfI.ZZGf1spCgk1sI(100663519), and the declaring
            // type's full name and the method name are passed as format arguments 0 and 1.
            return string.Format(JIeEb4un8IMKPGyRAi.M3rVYw9C4dON5ByYfI.ZZGf1spCgk1sI(100663519), method.DeclaringType.FullName, method.Name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T ToEnum<T>(this string value) where T : struct
        {
            // Matches by member name with ordinal string equality, so an unmatched name yields
            // default(T); SingleOrDefault throws if two members render as the same name, as
            // aliased values do.
            return Enum.GetValues(typeof(T)).Cast<T>().SingleOrDefault(x => x.ToString() == value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T ToEnum<T>(this Enum value) where T : struct
        {
            // Converts between enum types by name, not by number: Color.Red maps to the member of
            // T named Red whatever its numeric value, and no match gives default(T).
            return Enum.GetValues(typeof(T)).Cast<T>().SingleOrDefault(x => x.ToString() == value.ToString());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T DeepClone<T>(this T value)
        {
            // A null input returns default(T) without serializing; otherwise the copy holds only
            // what Json.NET serializes, so ignored or non-public state is not carried over.
            var result = default(T);
            if (value != null)
            {
                result = JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(value));
            }

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T ToggleWebServiceType<T>(this object obj)
        {
            // Same round trip as DeepClone but into a different type T, so only members whose JSON
            // names match are copied.
            return JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(obj));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetMemberValue(this object source, string propertyFullPath)
        {
            // For "Order.Customer.Name" this reads Order, then Customer on that result, then Name;
            // a null or missing property makes every later step null, and the method returns an
            // empty string.
            var propertyFullPathArr = propertyFullPath.Split('.');
            for (var i = 0; i < propertyFullPathArr.Length; i++)
            {
                source = GetPropertyValue(source, propertyFullPathArr[i]);
            }

            if (source != null)
            {
                return source.ToString();
            }

            return string.Empty;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object GetPropertyValue(object source, string name)
        {
            if (source == null)
            {
                return null;
            }

            var type = source.GetType();
            // GetProperty searches the runtime type's public properties by exact, case-sensitive
            // name and returns null instead of throwing when none matches.
            var proper = type.GetProperty(name);
            if (proper == null)
            {
                return null;
            }

            return proper.GetValue(source, null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetDescriptionAttrValue(this object source)
        {
            var value = source.ToString();
            // The value's ToString name is used to find the declared field that carries the
            // attributes.
            var fieldInfo = source.GetType().GetField(value);
            var attribs = fieldInfo.GetCustomAttributes(typeof(DescriptionAttribute), false);

            // Without a Description attribute the member name itself is returned; inherited
            // attributes are not searched.
            if (attribs == null || attribs.Length == 0)
                return value;

            return ((DescriptionAttribute)attribs[0]).Description;
        }
    }
}
