/*
 * Copies public property values by name from one object to another through reflection.
 * GenericAuthHandler uses it to move auth settings between a driver and its response objects. Map
 * copies every match, including nulls. MapNotNull skips nulls, so a partial update keeps the
 * target's existing values.
 */
using System.Linq;
using System.Reflection;

namespace WelvoLio
{
    public static class AuthMapper
    {
        public static void Map<T>(T source, T target)
        {
            // Source properties come from the runtime type, but target properties come from T.
            // When T is an interface, only that interface's own declared properties are copied. A
            // null source throws here.
            var Sourcetype = source.GetType();
            var TargetType = typeof(T);

            PropertyInfo[] sourceProperties = Sourcetype.GetProperties();
            PropertyInfo[] targetProperties = TargetType.GetProperties();

            foreach (var property in targetProperties)
            {
                // Properties are matched by name only. A same-named property whose value type
                // cannot be assigned makes SetValue throw.
                if (sourceProperties.Any(x => x.Name == property.Name))
                {
                    var sourceValue = sourceProperties.FirstOrDefault(x => x.Name == property.Name)?.GetValue(source);
                    property.SetValue(target, sourceValue);
                }
            }
        }

        public static void MapNotNull<T>(T source, T target)
        {
            var Sourcetype = source.GetType();
            var TargetType = typeof(T);

            PropertyInfo[] sourceProperties = Sourcetype.GetProperties();
            PropertyInfo[] targetProperties = TargetType.GetProperties();

            foreach (var property in targetProperties)
            {
                if (sourceProperties.Any(x => x.Name == property.Name))
                {
                    var sourceValue = sourceProperties.FirstOrDefault(x => x.Name == property.Name)?.GetValue(source);
                    // For example, a source with Username "a" and Password null changes only the
                    // target's Username.
                    if (sourceValue != null)
                        property.SetValue(target, sourceValue);
                }
            }
        }
    }
}
