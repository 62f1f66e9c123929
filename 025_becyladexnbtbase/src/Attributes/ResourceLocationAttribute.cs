/*
 * Records where a field's text resource lives: an assembly name, a resource base name and the name
 * of the entry in it.
 */
using System;
using be.cyladex.nbtbase.constants;

namespace be.cyladex.nbtbase.Attributes
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    public class ResourceLocationAttribute : Attribute
    {
        public string AssamblyName { get; private set; }
        public string ResourceBaseName { get; private set; }
        public string ResourcePropertyName { get; private set; }

        /// <summary>
        /// Constructor arguments map by position: ResourceBundle becomes AssamblyName, ResourceFile
        /// becomes ResourceBaseName and ResourceName becomes ResourcePropertyName.
        /// </summary>
        public ResourceLocationAttribute(string ResourceBundle, string ResourceFile, string ResourceName)
        {
            AssamblyName = ResourceBundle;
            ResourceBaseName = ResourceFile;
            ResourcePropertyName = ResourceName;
        }
    }
}
