/*
 * Maps user data between models by reflection over Position attributes. FromCsvToUserCsv splits a
 * CSV line into a UserCsv in position order. ConvertTo copies properties matched by PositionValue
 * into a new object, turning values into strings for string destinations. SortPortaItems moves
 * card items after all others.
 */
using be.cyladex.nbtbase.csv.annotations;
using be.cyladex.nbtfile.users;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace be.cyladex.nbtfile.csv.extensions
{
    public static class UserEx
    {
        /// <summary>
        /// OrderBy on a bool key puts false before true and is stable, so non-card items keep their
        /// order ahead of every card; the list is replaced and the same user returned.
        /// </summary>
        public static User SortPortaItems(this User user)
        {
            user.PortaAccessItems = user.PortaAccessItems
                    .OrderBy(x => x.ItemType == PortaAccessItem.Type.Card)
                    .ToList();
            return user;
        }

        public static T ConvertTo<T, U>(this U model)
            where T : class, new()
            where U : class
        {
            // sourceProps holds the properties of the result type T with their Position (null if
            // absent); destProps maps each PositionValue on the input type U to its property, and
            // ToDictionary throws if two share one.
            var sourceProps = typeof(T).GetProperties().Select(propInfo => new Tuple<Position, PropertyInfo>(propInfo.GetCustomAttribute<Position>(), propInfo)).ToList();
            T dest = new T();

            IDictionary<int, PropertyInfo> destProps = typeof(U).GetProperties().Where(x => x.GetCustomAttribute<Position>() != null).Select(propInfo => new Tuple<int, PropertyInfo>(propInfo.GetCustomAttribute<Position>().PositionValue, propInfo)).ToDictionary(x => x.Item1, x => x.Item2);

            foreach (var prop in sourceProps)
            {
                // Each property of T needs a Position whose PositionValue exists on U, or this
                // lookup throws.
                var value = destProps[prop.Item1.PositionValue].GetValue(model);
                if (prop.Item2.PropertyType == typeof(String))
                {
                    IList list = null;
                    // A list-typed source supplies one element per destination string, picked by
                    // IndexValue. For example, IndexValue 2 takes the third element. Access items
                    // are picked by type: IndexValue 0 takes the tag, 1 the card, so a lone card
                    // still reaches the card column.
                    if (destProps[prop.Item1.PositionValue].PropertyType.GetInterfaces().Any(x => x == typeof(IList)))
                    {
                        list = (IList)destProps[prop.Item1.PositionValue].GetValue(model);
                        // An index past the end of the list, a missing access item, or a null list
                        // or element, is swallowed, and the destination string keeps its default.
                        try
                        {
                            var item = list is List<PortaAccessItem> items ? items.First(x => x.ItemType == (prop.Item1.IndexValue == 0 ? PortaAccessItem.Type.Tag : PortaAccessItem.Type.Card)) : list[prop.Item1.IndexValue];
                            prop.Item2.SetValue(dest, item.ToString());
                        }
                        catch (Exception)
                        {
                        }
                    }
                    else
                    {
                        var treuly = destProps[prop.Item1.PositionValue].GetValue(model);
                        // A null value is stored as null rather than passed through ToString.
                        if (value != null)
                        {
                            prop.Item2.SetValue(dest, treuly.ToString());
                        }
                        else
                        {
                            prop.Item2.SetValue(dest, treuly);
                        }
                    }
                }
                else
                {
                    // Non-string destinations take the raw value, so both property types must be
                    // assignable.
                    prop.Item2.SetValue(dest, destProps[prop.Item1.PositionValue].GetValue(model));
                }
            }
            return dest;
        }

        public static UserCsv FromCsvToUserCsv(this string user)
        {
            if (string.IsNullOrEmpty(user))
                throw new ArgumentException("Invallid or empty line encountered in CSV file.");

            // First throws if a UserCsv property has no Position attribute.
            var props = typeof(UserCsv).GetProperties().OrderBy(propInfo => propInfo.GetCustomAttributes(typeof(Position), false).OfType<Position>().First().PositionValue).ToList();
            // The count limit keeps extra separators in the last field: with three properties,
            // a;b;c;d gives a, b and c;d. A line with fewer fields than properties makes split[i]
            // throw.
            var split = user.Split(new[] { ';' }, props.Count()).ToList();

            UserCsv item = new UserCsv();
            for (int i = 0; i < props.Count(); i++)
            {
                string tempvalue = split[i];
                if (tempvalue != null)
                {
                    tempvalue = tempvalue.Replace("\r", "");
                    tempvalue = tempvalue.Replace("\n", "");
                }
                item.GetType().GetProperty(props[i].Name).SetValue(item, tempvalue);
            }

            return item;
        }
    }
}
