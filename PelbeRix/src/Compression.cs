using System.Collections.Generic;
using System.IO;
using System;
using System.Windows.Forms;
using Ionic.Zip;


namespace PelbeRix
{
    /// This needs to be created as an object to stop it from clashing with DF.Compress.Compression
    /// But because we use a static method then we don't need to make a instance of the object 

    public class Compression
    {
        /// <summary>
        /// Missing files and directories are only logged to standard output and skipped, so the
        /// saved zip can hold fewer entries than were asked for.
        /// </summary>
        public static void Compress(List<string> DirectoriesToAdd, List<string> FilesToAdd, string FileToSave)
        {
            try
            {
                using (ZipFile zip = new ZipFile())
                {
                    for (int i = 0; i < FilesToAdd.Count; i++)
                    {
                        // Files are stored at the zip root, without their folder paths.
                        if (!File.Exists(FilesToAdd[i]))
                            Console.WriteLine("File does not exist! - " + FilesToAdd[i] + "\n");
                        else
                            zip.AddFile(FilesToAdd[i], "");
                    }

                    //This bit makes the 'DirectoryToAdd' exist in the ZIP, not what is in it!!
                    for (int i = 0; i < DirectoriesToAdd.Count; i++)
                    {
                        // Each directory is stored under the text after its last '/', so
                        // "data/saves" becomes "saves". With no '/', LastIndexOf gives -1 and the
                        // whole path is used.
                        if (!Directory.Exists(DirectoriesToAdd[i]))
                            Console.WriteLine("Directory does not exist! - " + DirectoriesToAdd[i] + "\n");
                        else
                            zip.AddDirectory(DirectoriesToAdd[i], DirectoriesToAdd[i].Substring(DirectoriesToAdd[i].LastIndexOf('/') + 1));
                    }

                    zip.Save(FileToSave);
                }
            }
            catch (System.Exception ex1)
            {
                // Every failure, including a failed save, ends here and is only printed, so
                // callers get no sign that the zip was not written.
                Console.Error.WriteLine("exception: " + ex1);
            }
        }

        /// <summary>
        /// Unpacks the zip into the given directory, skipping the entries named in the ignore lists.
        /// Does nothing if the zip does not exist.
        /// </summary>
        /// <param name="ZipToUnpack"></param>
        /// <param name="UnPackDirectory"></param>
        public static void Decompress(string ZipToUnpack, string UnPackDirectory, List<string> FilesToIgnore, List<string> DirectoriesToIgnore)
        {
            // A missing zip does nothing. Read and extract errors are not caught here and reach
            // the caller.
            if (File.Exists(ZipToUnpack))
            {
                using (ZipFile zip = ZipFile.Read(ZipToUnpack))
                {
                    //foreach File/Folder in the ZIP we are extracting
                    foreach (ZipEntry e in zip)
                    {
                        //Only extract ZipEntry if it isn't in the ignore lists
                        if (!FilesToIgnore.Contains(e.FileName) && !DirectoriesToIgnore.Contains(e.FileName))
                        {
                            // Existing files are overwritten without asking. Ignore entries must
                            // match the entry's path inside the zip exactly.
                            e.Extract(UnPackDirectory, ExtractExistingFileAction.OverwriteSilently);
                        }
                    }
                }
            }
        }
    }
}
