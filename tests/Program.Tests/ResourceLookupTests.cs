/*
 * Checks two ways of reading resources. An enum value's text is looked up through
 * GetResourceString with a TranslationResourceService. A bitmap is read from a property of the
 * internal generated Properties.Resources class by reflection.
 */
using System.Drawing;
using System.Reflection;
using be.cyladex.cloud;
using be.cyladex.nbtbase;
using be.cyladex.nbtbase.Extensions;
using Xunit;

namespace Program.Tests
{
    public class ResourceLookupTests
    {
        [Fact]
        public void EnumTextComesFromTheResourceSetItsAttributeNames()
        {
            // The enum value's attribute names the resource set; the service resolves the text
            // from it.
            string text = CloudAvailabilityReasons.NetworkProblem.GetResourceString(new TranslationResourceService());

            Assert.Equal("The cloud cannot be reached: network problem.", text);
        }

        [Fact]
        public void StronglyTypedImagePropertyReadsItsBitmap()
        {
            // The generated Properties.Resources class is internal: read its property by reflection.
            PropertyInfo property = typeof(TranslationResourceService).Assembly
                .GetType("be.cyladex.prosoft.Properties.Resources")
                .GetProperty("PROSOFT_02", BindingFlags.Static | BindingFlags.NonPublic);

            // The property is static, so GetValue takes null as its target; the cast throws if the
            // resource is not a Bitmap.
            var image = (Bitmap)property.GetValue(null);

            Assert.Equal(new Size(16, 16), image.Size);
        }
    }
}
