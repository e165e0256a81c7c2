/*
 * Keeps log lines in memory as timestamped strings and appends them to a file when flushed. Each
 * constructor sets the mode flags and calls startMessL. That method resolves the full path and
 * picks the target file: either the fixed name, or the name plus a day number when OnePerDay is
 * set. It may also delete an old file. Add stamps each entry and flushes once maxItems is reached.
 * iFlush writes every buffered line, empties the list and moves to a new day file when the day
 * number changes. The finalizer flushes whatever is left.
 */
using System;
using System.IO;
using System.Collections;
using Android.Renderscripts;

namespace JalriZo
{
    /// <summary>
    /// A simple class to log messages
    /// </summary>
    public class MessLog : ArrayList
    {
        /// <summary>
        /// Every stored entry starts with the current time in this format, followed by " - ".
        /// </summary>
        private const string DATEFORMAT = "HH:mm:ss.fff dd/MM/yy";
        private string fLogFileName;
        private string fLogPath;


        /// <summary>
        /// The path actually written to: fLogFileName, or the day-numbered name from GetDtFileName
        /// when OnePerDay is set.
        /// </summary>
        private string OpenFile;
        private bool OverWrite;
        private bool OnePerDay;
        private bool FullMonth;// use day of month instead of day of week. May 2022

        private void startMessL()
        {
            // An empty name falls back to Messages.log; the name must not be null, since Length is
            // read here.
            if (fLogFileName.Length == 0)
            {
                fLogFileName = "Messages.log";
            }


            // A relative name resolves against the current directory; fLogPath keeps the folder
            // for GetDtFileName.
            fLogFileName = System.IO.Path.GetFullPath(fLogFileName);
            fLogPath = System.IO.Path.GetDirectoryName(fLogFileName);

            if (OnePerDay)
            {
                // GetDtFileName also records today's number in LDayOfWeek, so the first flush on
                // the same day appends to an existing file for today rather than deleting it.
                OpenFile = GetDtFileName();

            }
            else
            {

                OpenFile = fLogFileName;
                // With a fixed name, overwrite mode deletes the old file once, here at start-up.
                if (OverWrite)
                {
                    
                    if (System.IO.File.Exists(OpenFile))
                    {
                        System.IO.File.Delete(OpenFile);
                    }

                }
            }

  
            // Folder creation errors are swallowed; if the folder is then missing, the write in
            // iFlush fails and that error is swallowed as well.
            try
            {
                if (!Directory.Exists(Path.GetDirectoryName(OpenFile)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(OpenFile));
                }
            }
            catch
            {
            }


            if (!noStartMsg)
            {
                Add("Start Log");
            }
            // The version line is written on the next flush only when start messages are enabled.
            AddVersion = !noStartMsg;

        }

        private bool noStartMsg = false;

        /// <summary>
        /// Creates a log that starts a new file each day
        /// </summary>
        /// <param name="FileName"></param>
        public MessLog(string FileName)
        {
            fLogFileName = FileName;
            OverWrite = true;
            OnePerDay = true;
            FullMonth = false;
            noStartMsg = false;
            startMessL();
        }
        public MessLog(string FileName, bool noLeadMsg)
        {
            fLogFileName = FileName;
            OverWrite = true;
            OnePerDay = true;
            FullMonth = false;
            noStartMsg = noLeadMsg;
            startMessL();
        }

        public MessLog(string FileName, bool OverWr, bool OnePD, bool KeepMonth)
        {
            fLogFileName = FileName;
            FullMonth = KeepMonth;
            OverWrite = OverWr;
            OnePerDay = OnePD;
            noStartMsg = false;
            startMessL();
        }
        public MessLog(string FileName, bool OverWr, bool OnePD, bool KeepMonth, bool noLeadMsg)
        {
            fLogFileName = FileName;
            FullMonth = KeepMonth;
            OverWrite = OverWr;
            OnePerDay = OnePD;
            noStartMsg = noLeadMsg;
            startMessL();
        }

        /// <summary>
        /// On collection, remaining entries are written; with start messages enabled, an "End Log"
        /// line is added first.
        /// </summary>
        ~MessLog()
        {
            if (!noStartMsg)
            {
                Flush("End Log");
            }
            else
            {
                Flush("");
            }
        }

        /// <summary>
        /// Appends text to the newest entry without a new timestamp, or adds a stamped entry when
        /// the list is empty. It returns the count before the append (3 when there are 3 entries),
        /// or Add's index when the list was empty.
        /// </summary>
        public int AddToLast(string mess)
        {
            int retVal = Count;
            if (Count > 0)
            {
                try
                {
                    int LastItem = Count - 1;
                    this[LastItem] = this[LastItem] + mess;
                }
                catch
                {
                }
            }
            else
            {
                retVal = Add(mess);
            }


            return retVal;
        }
        /// <summary>
        /// Buffer limit for automatic flushing; 0 or less turns it off.
        /// </summary>
        public int maxItems = 250;
        public override int Add(object mess)
        {
            int retVal = 0;

            try
            {
                retVal = base.Add(DateTime.Now.ToString(DATEFORMAT) + " - " + mess);
            }
            catch
            {
            }

            // With the default of 250, the Add that brings Count to 250 writes all entries and
            // empties the list, and the returned index is reset to 0.
            if (maxItems > 0 && Count >= maxItems) {
                iFlush("");
                retVal = 0;
            }

            return retVal;
        }

        /// <summary>
        /// Writes all active messges a file
        /// </summary>
        // flush the with a message for a multi items
        public void Flush(string msg, params object[] args)
        {
            // msg is a composite format string filled from args, as in string.Format.
            iFlush(string.Format(msg, args));
        }

        /// Writes all active messges a file
        public void Flush(string msg)
        {
            iFlush(msg);
        }

        /// Writes all active messges a file
        public void Flush()
        {
            iFlush("");
        }

        /// Flush version that handles all the flushing
        private void iFlush(string msg)
        {
            // A non-empty msg is stamped and added before writing, and nothing is written while
            // the list is empty. Every error is swallowed, so a write that fails before Clear
            // keeps the entries for the next flush.
            try
            {
                if ( msg.Length > 0)
                {
                    try
                    {
                        base.Add(DateTime.Now.ToString(DATEFORMAT) + " - " + msg);
                    }
                    catch
                    {
                    }
                }

                if (Count > 0)
                {

                    if (OnePerDay)
                    {
                        int i;

                        // use day of month rather than day of week, May 2022
                        if (this.FullMonth)
                        {
                            i = DateTime.Now.Day;
                        }
                        else
                        {
                            i = (int)DateTime.Now.DayOfWeek + 1;
                        }
                        // The day number is 1–7 by weekday (Sunday gives 0 + 1 = 1) or 1–31 by day
                        // of month. When it differs from the number in the current file name, a
                        // new file is chosen. In overwrite mode, a file of that name left from an
                        // earlier week or month is deleted, and the version line is queued again.
                        if (LDayOfWeek != i)
                        {
                            OpenFile = GetDtFileName();
                            if (this.OverWrite)
                            {
                                if (System.IO.File.Exists(OpenFile))
                                {
                                    System.IO.File.Delete(OpenFile);
                                }
                                AddVersion = !noStartMsg;
                            }

                        }
                    }

                    try
                    {
                        // OpenOrCreate followed by a seek to the end means an existing file is
                        // appended to.
                        var FS = new FileStream(OpenFile, FileMode.OpenOrCreate);
                        try
                        {
                            var SW = new StreamWriter(FS);
                            try
                            {
                                FS.Seek(0, SeekOrigin.End);
                                
                                if (AddVersion)
                                {
                                    try
                                    {
                                        SW.WriteLine(".....................  Version - " +  System.Reflection.Assembly.GetExecutingAssembly().GetName().Version);
                                    }
                                    catch { };
                                    AddVersion = false;

                                }

                                for (int i = 0; i < Count; i++)
                                    SW.WriteLine(this[i]);

                                // The list is cleared only after every line has been written.
                                Clear();
                            }

                            finally
                            {
                                SW.Close();
                                
                            }
                        }
                        finally
                        {
                            FS.Close();
                            
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Day number used in the current file name; -1 until GetDtFileName first sets it.
        /// </summary>
        private int LDayOfWeek = -1;
        private bool AddVersion = true;
        /// <summary>
        /// Returns folder + name without extension + day number + extension; "Messages.log" on a
        /// Tuesday (DayOfWeek 2, plus 1) gives "Messages3.log". It also updates LDayOfWeek as it
        /// goes.
        /// </summary>
        public string GetDtFileName()
        {
            string LExt = Path.GetExtension(fLogFileName);
            // use day of month rather than day of week, May 2022
            if (this.FullMonth)
            {
                LDayOfWeek = DateTime.Now.Day;
            }
            else
            {
                LDayOfWeek = (int)DateTime.Now.DayOfWeek + 1;
            }


            return Path.Combine(fLogPath ?? "", System.IO.Path.GetFileNameWithoutExtension(fLogFileName) + LDayOfWeek + LExt);
            
        }

        /// <summary>
        /// Strips "file:" from the assembly's CodeBase and keeps text from one character before the
        /// first colon. It then cuts after the last backslash and drops a trailing "bin\". For
        /// example, "C:\app\bin\x.dll" gives "C:\app\". A path with no backslash yields an empty
        /// string.
        /// </summary>
        public static string ApplicationPath()
        {
            string path = System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase;
            int i = path.LastIndexOf("/");
            if (path.ToLower().StartsWith("file:"))
            {
                path = path.Substring(5);
                i = path.IndexOf(":");
                if (i >= 0)
                    path = path.Substring(i - 1); //Make sure there is no leading '/'
            }
            i = path.LastIndexOf("\\");
            if (i == -1)
            {
                path = "";
            }
            else
            {
                path = path.Remove(i + 1, path.Length - i - 1);
            }
            if (path.ToLower().EndsWith("\\bin\\")) //We are deployed in bin
                path = path.Substring(0, path.Length - 4);

            return path;
        }

     
    }
}
