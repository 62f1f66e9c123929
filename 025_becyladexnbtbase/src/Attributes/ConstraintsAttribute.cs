/*
 * Abstract base of the constraint attributes, so any of them can be fetched through this single
 * base type.
 */
using System;
using be.cyladex.nbtbase.classes;

namespace be.cyladex.nbtbase.Attributes
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true, Inherited = true)]
    public abstract class ConstraintsAttribute : Attribute
    {
    }
}
