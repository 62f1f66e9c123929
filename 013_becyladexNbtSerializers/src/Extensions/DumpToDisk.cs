/*
 * Extends SerializedResult with ToDisk, which picks one of three folder routines by OutputType.
 * Each routine combines the main path with a subfolder named after its type and creates that
 * folder when it is not there yet. The root argument is passed through to every routine.
 */
using System.IO;

using be.cyladex.NbtSerializers.Writer;

namespace be.cyladex.NbtSerializers.Extensions
{
    public static class DumpToDisk
    {
        public enum OutputType { RAW, HEX, TABLE};

        public static void ToDisk(this SerializedResult table, string main, string root, OutputType files)
        {

            // The switch has no default branch, so an OutputType value outside RAW, HEX and TABLE,
            // such as a cast integer, returns without touching the disk.
            switch (files)
            {
                case OutputType.RAW:
                    writeRaw(table, main, root);
                    break;
                case OutputType.HEX:
                    writeHex(table, main, root);
                    break;
                case OutputType.TABLE:
                    writeTable(table, main, root);
                    break;
            }

        }



        private static void writeHex(SerializedResult table, string main, string root)
        {
            // The HEX output uses its own "HEX" subfolder.
            var dirname = Path.Combine(main, "HEX");

            // Directory.CreateDirectory also creates any missing parent folders of main, and the
            // Exists check skips the call only when the folder is already present.
            if (Directory.Exists(dirname) == false)
            {
                Directory.CreateDirectory(dirname);
            }

        }

        private static void writeRaw(SerializedResult result, string main, string root)
        {
            var dirname = Path.Combine(main, "RAW");

            if (Directory.Exists(dirname) == false)
            {
                Directory.CreateDirectory(dirname);
            }

        }

        public static void writeTable(SerializedResult table, string main, string root)
        {
            var dirname = Path.Combine(main, "TABLE");

            if (Directory.Exists(dirname) == false)
            {
                Directory.CreateDirectory(dirname);
            }

        }

    }
}
