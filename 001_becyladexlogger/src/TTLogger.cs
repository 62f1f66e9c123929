/*
 * Writes timestamped text lines and exception chains to a log file that is created when the static
 * class is first used. Every write path shares one stream and writer and flushes right away.
 * EndLog closes both, and nothing reopens them.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace be.cyladex.logger
{
    public static class TTLogger
    {
        /// <summary>
        /// The file name uses the launch time to the second, in the working directory. With
        /// FileMode.Append, two starts within the same second write to one file.
        /// </summary>
        private static FileStream mStream = new FileStream("GuiLog-" + DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss") + ".log", FileMode.Append);
        private static StreamWriter mWriter = new StreamWriter(mStream);
        private static Int32 teller = 0;

        public static void Log(String text)
        {
            try
            {
                // Lines are echoed to the console only while a debugger is attached.
                if (Debugger.IsAttached)
                {
                    Console.WriteLine(DateTime.Now.ToLongTimeString() + ": " + text);
                }

                mWriter.WriteLine(DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + ": " + text);
                teller++;
                // Each line is flushed at once, so the file stays complete even if EndLog is never
                // called.
                mWriter.Flush();
                teller = 0;
            }
            catch (Exception)
            {
                ;
            }
        }

        public static void Flush()
        {
            try
            {
                mWriter.Flush();
                teller = 0;
            }
            catch (Exception ee)
            {
                ;
            }
        }


        /// <summary>
        /// After this runs, every later write fails, and Log(String) swallows that failure
        /// silently.
        /// </summary>
        public static void EndLog()
        {
            try
            {
                mWriter.Flush();
                mWriter.Close();
                mStream.Close();
            }
            catch (Exception ee)
            {
                ;
            }
        }

        /// <summary>
        /// This overload has no try block, so write errors reach the caller.
        /// </summary>
        internal static void Log(Exception e)
        {
            mWriter.WriteLine(" ");
            mWriter.WriteLine(" ");

            int depth = 0;

            // Each pass logs one exception and then moves to its inner one. An exception with one
            // inner exception yields LVL0 and then LVL1.
            while (e != null)
            {
                mWriter.WriteLine(" ");
                mWriter.WriteLine(DateTime.Now.ToLongTimeString() + ": START EXCEPTION LVL" + depth);
                mWriter.WriteLine(e.Message);
                mWriter.WriteLine(e.StackTrace);
                mWriter.WriteLine(DateTime.Now.ToLongTimeString() + ": STOP EXCEPTION LVL" + depth);

                mWriter.WriteLine(" ");

                e = e.InnerException;
                ++depth;
            }


            mWriter.WriteLine(" ");
            mWriter.WriteLine(" ");

            teller++;
            mWriter.Flush();
            teller = 0;
        }

    }
}
