/*
 * Checks the factory from GetProjectFileSelector: given a generation number it returns a
 * classifier from entry name to ProjectFileType.
 */
using be.cyladex.NbtSerializers.NbtReader;
using Xunit;

namespace Program.Tests
{
    public class ProjectFileTypeSupplierTests
    {
        [Fact]
        public void OpeningAG3ProjectClassifiesItsEntriesByTheG3Rules()
        {
            // With 5, entries get the G3 classes, including OLED files.
            var select = ProjectFileTypeSupplier.GetProjectFileSelector()(5);

            Assert.Equal(ProjectFileType.PROJECT_INFO, select("project.inf"));
            Assert.Equal(ProjectFileType.AURUS_OLED_CONFIG, select("OLED 3.ini"));
            Assert.Equal(ProjectFileType.AURUS_OLED_ICONS, select("OLED icons 3.bmp"));
        }

        [Fact]
        public void AnyOtherGenerationFallsBackToTheG2Rules()
        {
            var select = ProjectFileTypeSupplier.GetProjectFileSelector()(0);

            // Under the G2 rules project.inf is not recognised.
            Assert.Equal(ProjectFileType.UNKNOWN, select("project.inf"));
            Assert.Equal(ProjectFileType.USER_TABLE, select("users.ini"));
        }
    }
}
