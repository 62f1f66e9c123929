/*
 * Packs a known set of settings files and icon folders from a fixed subfolder of the common
 * application data folder into one zip archive at a path the caller chooses. ExportSettings checks
 * each expected file or folder and hands what exists to an AddToArchive overload. The folder
 * overloads walk the tree and pass every file to the single-file overload. That overload reads the
 * file into memory, computes its CRC with one shared Crc32 instance and writes one zip entry. The
 * class also exposes a log stream that Dispose completes.
 */
namespace be.cyladex.nbtfile
{
    using be.cyladex.nbtbase.interfaces;
    using System;
    using System.IO;
    using ICSharpCode.SharpZipLib.Checksum;
    using ICSharpCode.SharpZipLib.Zip;
    using System.Reactive.Subjects;
    using be.cyladex.nbtbase.classes;

    public class IniWriter : ILogProvider, IDisposable
    {
        public IObservable<LogEntry> LogStream
        {
            get { return _relayLogStream; }
        }

        /// <summary>
        /// A ReplaySubject with a 30-second window replays entries from the last 30 seconds to a
        /// subscriber that attaches late.
        /// </summary>
        private readonly ReplaySubject<LogEntry> _relayLogStream = new ReplaySubject<LogEntry>(TimeSpan.FromSeconds(30));

        public IniWriter(string dir)
        {
        }

        public void ExportSettings(string filename)
        {
            // One Crc32 instance serves every entry; the single-file overload resets it before
            // each file so checksums do not carry over between files.
            Crc32 crc = new Crc32();
            ZipOutputStream s = new ZipOutputStream(File.Create(filename));
            // The finally block closes the zip stream even if adding an entry throws, which
            // finishes the archive and closes the file that File.Create opened.
            try
            {

            s.SetLevel(5); // 0-9, 9 being the highest level of compression
            // The trailing backslash is needed because every path below is built by plain string
            // concatenation, e.g. dir + "Settings.xml".
            String dir = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\CYLADEX\PROSOFT\"; ;

            // Each item is optional; a missing file or folder is skipped rather than failing the
            // export, and files are stored at the archive root under their bare names.
            if (File.Exists(dir + "custom3.6.irdb"))
                AddToArchive(crc, s, dir + "custom3.6.irdb", "custom3.6.irdb", false);
            if (File.Exists(dir + "custom3.3.irdb"))
                AddToArchive(crc, s, dir + "custom3.3.irdb", "custom3.3.irdb", false);
            if (File.Exists(dir + "custom.irdb"))
                AddToArchive(crc, s, dir + "custom.irdb", "custom.irdb", false);
            if (File.Exists(dir + "Settings.xml"))
                AddToArchive(crc, s, dir + "Settings.xml", "Settings.xml", false);
            if (Directory.Exists(dir + "OLED Icons"))
                AddToArchive(crc, s, new DirectoryInfo(dir + "OLED Icons"));
            if (Directory.Exists(dir + "GUI Icons"))
                AddToArchive(crc, s, new DirectoryInfo(dir + "GUI Icons"));

            }
            finally
            {
                s.Close();
            }
        }

        /// <summary>
        /// Starts the walk with an empty prefix, so the top folder's own name becomes the first
        /// segment of each entry, e.g. "OLED Icons\a.bmp".
        /// </summary>
        private void AddToArchive(Crc32 crc, ZipOutputStream s, DirectoryInfo dirinfo)
        {
            AddToArchive(crc, s, dirinfo, "");
        }

        /// <summary>
        /// An entry name is the prefix, this folder's name, a backslash and the file name;
        /// subfolders recurse with that longer prefix, so a file keeps its on-disk nesting, e.g.
        /// "GUI Icons\sub\x.png". Files are added before subfolders.
        /// </summary>
        private void AddToArchive(Crc32 crc, ZipOutputStream s, DirectoryInfo dirinfo, string baseDir)
        {
            FileInfo[] files = dirinfo.GetFiles();
            for (int i = 0; i < files.Length; i++)
                AddToArchive(crc, s, files[i].FullName, baseDir + dirinfo.Name + @"\" + files[i].Name, false);

            DirectoryInfo[] subdirs = dirinfo.GetDirectories();
            foreach (DirectoryInfo d in subdirs)
                AddToArchive(crc, s, d, baseDir + dirinfo.Name + @"\");

        }

        /// <summary>
        /// The whole file is read into one buffer sized to the file, so memory use equals file
        /// size. Size and Crc are set on the entry before PutNextEntry, and the entry timestamp is
        /// the export time, not the file's own time.
        /// </summary>
        private void AddToArchive(Crc32 crc, ZipOutputStream s, String diskfilename, String archivename, bool deletefile)
        {
            FileStream fs = File.OpenRead(diskfilename);
            byte[] buffer = new byte[fs.Length];
            fs.Read(buffer, 0, buffer.Length);
            ZipEntry entry = new ZipEntry(archivename);
            entry.DateTime = DateTime.Now;
            entry.Size = fs.Length;
            fs.Close();
            crc.Reset();
            crc.Update(buffer);
            entry.Crc = crc.Value;
            s.PutNextEntry(entry);
            s.Write(buffer, 0, buffer.Length);
            if (deletefile)
                File.Delete(diskfilename);
        }

        public void Dispose()
        {
            // Completing the subject tells subscribers that no more log entries will follow.
            _relayLogStream.OnCompleted();
        }
    }
}
