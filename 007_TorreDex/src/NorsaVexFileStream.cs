/*
 * Writes a byte array to a file, creating it or overwriting any existing one. GetUpperBound(0) + 1
 * equals the array length, so every byte is written.
 */
using System.IO;

namespace TorreDex
{
    public class NorsaVexFileStream
    {
        public static void Create(string path, byte[] file)
        {
            using (FileStream stream = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                stream.Write(file, 0, file.GetUpperBound(0) + 1);
                stream.Close();
            }
        }
    }
}
