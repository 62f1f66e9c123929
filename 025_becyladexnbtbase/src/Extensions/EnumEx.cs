/*
 * Extension methods that read attributes placed on enum members through reflection and turn them
 * into translated strings, a byte value or constraint lists. Each lookup finds the static fields
 * of the value's enum type whose parsed name equals the value, so every alias sharing that number
 * contributes its attributes. GetEnumAttributes is the base query, the Functions overloads keep
 * only fields whose FunctionConstraintAttribute lists the function, and the resource-string
 * methods pass a ResourceLocationAttribute's base and property names to the translation service's
 * resource manager. The queries are deferred LINQ, so reflection runs again on each enumeration.
 */
using be.cyladex.nbtbase.Attributes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.interfaces;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;

namespace be.cyladex.nbtbase.Extensions
{
    public static class EnumEx
    {
        /// <summary>
        /// Returns the string for the first ResourceLocationAttribute found, or null when the value
        /// carries none; cultureInfo is passed straight to GetString, so null leaves the culture
        /// choice to the resource manager.
        /// </summary>
        public static string GetResourceString( this Enum enumResource, ITranslationResourceService translationResourceService, CultureInfo cultureInfo = null )
        {
            return enumResource.GetEnumAttributes<ResourceLocationAttribute>()
                .Select(x => translationResourceService.GetResourceManager(x.ResourceBaseName).GetString(x.ResourcePropertyName, cultureInfo) )
                .FirstOrDefault();
        }

        public static byte GetUnderlayingValue(this Enum enumResource)
        {
            // The value must carry an UnderlayingValueAttribute: with none, FirstOrDefault yields
            // null and reading Value throws.
            return enumResource.GetEnumAttribute<UnderlayingValueAttribute>().Value;
        }

        public static string GetResourceString(this Enum enumResource, ITranslationResourceService translationResourceService, Functions function)
        {
            // Unlike the culture overload, fields without a FunctionConstraintAttribute are
            // skipped, so a value whose resource attribute has no function constraint yields null
            // here; no culture is passed to GetString.
            return enumResource.GetEnumAttributes<ResourceLocationAttribute>(function)
                .Select(x => translationResourceService.GetResourceManager(x.ResourceBaseName).GetString(x.ResourcePropertyName) )
                .FirstOrDefault();
        }

        /// <summary>
        /// The function as a device stores it (its address byte).
        /// </summary>
        public static string GetResourceString(this Enum enumResource, ITranslationResourceService translationResourceService, byte function)
        {
            // The cast has no range check; a byte naming no Functions member still casts and only
            // matches constraints that list that same number.
            return enumResource.GetResourceString(translationResourceService, (Functions)function);
        }

        public static string GetResourceString(this Enum enumResource, ITranslationResourceService translationResourceService, byte function, Actions action, TTAdres adress)
        {
            // Same byte-to-Functions cast, then the ranking overload below does the work.
            return enumResource.GetResourceString(translationResourceService, (Functions)function, action, adress);
        }

        /// <summary>
        /// Filters the matching fields by four optional checks. An ActionConstraintAttribute must
        /// list action or hold only ANY, and an empty list also passes because All is true on
        /// empty. A FunctionConstraintAttribute must list function. An AdressConstraintAttribute
        /// must contain adress by Equals, and an AdressNotConstraintAttribute must not contain it.
        /// A field lacking a given attribute passes that check.
        /// </summary>
        public static string GetResourceString(this Enum enumResource, ITranslationResourceService translationResourceService, Functions function, Actions action, TTAdres adress )
        {
            // The surviving ResourceLocationAttributes are sorted with function-constrained ones
            // first, then action-, address- and address-not-constrained ones, and ties keep
            // declaration order because the sort is stable. Example: take two aliases of one
            // value, one with FunctionConstraint(X) and one bare. With function X the constrained
            // string wins; with any other function only the bare one remains. The result is null
            // when nothing passes.
            return enumResource.GetType().GetFields().Where(member => member.IsStatic)
                .Where(member => Enum.Parse(enumResource.GetType(), member.Name).Equals(enumResource))
                .Select(member => new
                    {
                        member = member,
                        actionCheck = member.GetCustomAttributes(typeof(ActionConstraintAttribute), true).OfType<ActionConstraintAttribute>().FirstOrDefault()
                    })
                .Where(a => a.actionCheck == null || a.actionCheck.Actions.Any(x => x == action) || a.actionCheck.Actions.All(x => x == Actions.ANY) )
                .Select(a => new
                    {
                        a = a,
                        functionCheck = a.member.GetCustomAttributes(typeof(FunctionConstraintAttribute), true).OfType<FunctionConstraintAttribute>().FirstOrDefault()
                    })
                .Where(a => a.functionCheck == null || a.functionCheck.Functions.Any(x => x == function))
                .Select(a => new
                    {
                        a = a,
                        addressCheck = a.a.member.GetCustomAttributes(typeof(AdressConstraintAttribute), true).OfType<AdressConstraintAttribute>().FirstOrDefault()
                    })
                .Where(a => a.addressCheck == null || a.addressCheck.Adressess.Any(x => x.Equals(adress) ) )
                .Select(a => new
                    {
                        a = a,
                        addressNotCheck = a.a.a.member.GetCustomAttributes(typeof(AdressNotConstraintAttribute), true).OfType<AdressNotConstraintAttribute>().FirstOrDefault()
                    })
                .Where(a => a.addressNotCheck == null || !a.addressNotCheck.Adressess.Any(x => x.Equals(adress) ) )
                .SelectMany( a => a.a.a.a.member.GetCustomAttributes( typeof( ResourceLocationAttribute), true ).OfType<ResourceLocationAttribute>(),
                    (a, resourceAtt) => new { a = a, resourceAtt = resourceAtt })
                .OrderByDescending(a => a.a.a.a.functionCheck != null)
                .ThenByDescending(a => a.a.a.a.a.actionCheck != null)
                .ThenByDescending(a => a.a.a.addressCheck != null)
                .ThenByDescending(a => a.a.addressNotCheck != null)
                .Select(a => translationResourceService.GetResourceManager(a.resourceAtt.ResourceBaseName)
                    .GetString(a.resourceAtt.ResourcePropertyName))
                .ToList()
                .FirstOrDefault();
        }

        public static IEnumerable< ConstraintsAttribute > GetConstraints( this Enum enumResource )
        {
            // Collects ConstraintsAttribute from every matching field, whatever its function
            // constraint.
            return enumResource.GetEnumAttributes< ConstraintsAttribute >();
        }

        public static IEnumerable<ConstraintsAttribute> GetConstraints(this Enum enumResource, Functions function)
        {
            // Only fields whose FunctionConstraintAttribute lists function contribute; when none
            // does, the result is an empty sequence, not the empty-constraint default.
            return enumResource.GetEnumAttributes< ConstraintsAttribute >( function );
        }

        public static IEnumerable<ConstraintsAttribute> GetConstraints(this Enum enumResource, Functions function, bool allowNoFunctionConstraints)
        {
            // Keeps fields constrained to function, plus unconstrained fields when
            // allowNoFunctionConstraints is true, since && binds before ||. Constrained fields
            // sort first and only the first field's ConstraintsAttributes are returned, so those
            // on other aliases are dropped.
            IEnumerable<ConstraintsAttribute> possibleResult = enumResource.GetType().GetFields().Where(member => member.IsStatic)
                .Where(member => Enum.Parse(enumResource.GetType(), member.Name).Equals(enumResource))
                .Select(member => new
                {
                    member = member,
                    functionCheck = member.GetCustomAttributes(typeof(FunctionConstraintAttribute), true).OfType<FunctionConstraintAttribute>().FirstOrDefault()
                })
                .Select(a => new
                {
                    a = a,
                    check = a.functionCheck != null && a.functionCheck.Functions.Any(x => x == function)
                })
                .Where(a => a.a.functionCheck == null && allowNoFunctionConstraints || a.check )
                .OrderByDescending(a => a.a.functionCheck != null)
                .Select( a => new { x = a.a.member.GetCustomAttributes( typeof( ConstraintsAttribute ), true ).OfType<ConstraintsAttribute>() } )
                .Select(x => x.x)
                .FirstOrDefault();
            // Null means no field passed the filter, and the caller then gets a one-item list
            // holding EmptyConstraintAttribute.Default; a chosen field with no
            // ConstraintsAttribute instead returns an empty sequence.
            if (possibleResult == null)
            {
                return new List<ConstraintsAttribute>() { EmptyConstraintAttribute.Default };
            } else
            {
                return possibleResult;
            }
        }
        public static V GetEnumAttribute<V>( this Enum enumResource ) where V: Attribute
        {
            // Null when no matching field carries V.
            return enumResource.GetEnumAttributes< V >().FirstOrDefault();
        }

        public static V GetEnumAttribute<V>(this Enum enumResource, Functions function ) where V : Attribute
        {
            return enumResource.GetEnumAttributes<V>( function).FirstOrDefault();
        }

        public static V GetEnumAttribute<V>( this Enum enumResource, Functions function, Func< V > defaultProvider ) where V : Attribute
        {
            // defaultProvider is called only when no attribute is found for the function.
            return enumResource.GetEnumAttribute< V >( function ) ?? defaultProvider();
        }

        public static IEnumerable< V > GetEnumAttributes< V >(this Enum enumResource) where V : Attribute
        {
            // The IsStatic filter drops the enum's instance backing field, whose name Enum.Parse
            // would reject. Equals compares the boxed values, so a value that no member names,
            // such as a combination of members, matches nothing and yields an empty sequence.
            return enumResource.GetType().GetFields().Where(member => member.IsStatic)
                .Where(member => Enum.Parse(enumResource.GetType(), member.Name).Equals(enumResource))
                .SelectMany(member => member.GetCustomAttributes(typeof(V), true).OfType<V>(), (member, resourceAtt) => resourceAtt)
                ;
        }

        public static IEnumerable<V> GetEnumAttributes<V>(this Enum enumResource, Functions function) where V : Attribute
        {
            // Fields without a FunctionConstraintAttribute are excluded rather than treated as
            // matching every function.
            return enumResource.GetType().GetFields().Where(member => member.IsStatic)
                .Where(member => Enum.Parse(enumResource.GetType(), member.Name).Equals(enumResource))
                .Select(member => new
                {
                    member = member,
                    functionCheck = member.GetCustomAttributes(typeof(FunctionConstraintAttribute), true).OfType<FunctionConstraintAttribute>().FirstOrDefault()
                })
                .Where(a => a.functionCheck != null && a.functionCheck.Functions.Any(x => x == function))
                .SelectMany(a => a.member.GetCustomAttributes(typeof(V), true).OfType<V>(), (a, resourceAtt) => resourceAtt)
                ;
        }
    }
}
