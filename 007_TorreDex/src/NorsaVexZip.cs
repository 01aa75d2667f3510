/*
 * Static wrappers over DotNetZip's ZipFile: one writes a new archive from given files, the other
 * unpacks every entry into a folder. Each disposes its archive via using.
 */
using Ionic.Zip;
namespace TorreDex
{
    public class NorsaVexZip
    {
        public static void Compress(string filename, params string[] files)
        {
            using (var zip = new ZipFile())
            {
                // With no files, an empty archive is still saved.
                if (files.Length>0)
                zip.AddFiles(files);
                zip.Save(filename);
            }
            
        }
        public static void ExtractAll(string filename, string path, bool overwrite)
        {
            using (var zip = new ZipFile(filename))
            {
                // When overwrite is false, files already present are left untouched.
                if (overwrite)
                    zip.ExtractAll(path, ExtractExistingFileAction.OverwriteSilently);
                else
                    zip.ExtractAll(path, ExtractExistingFileAction.DoNotOverwrite);
            }

        }
    }
}
