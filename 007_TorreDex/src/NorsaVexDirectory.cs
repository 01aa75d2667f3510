/*
 * Wrappers over System.IO.Directory. Create and Delete check existence first, so a missing or
 * existing folder is skipped rather than raising. Copy and Move walk a folder tree recursively,
 * building each destination path by replacing the source folder text inside the full source path.
 */
using System;
using System.IO;

namespace TorreDex
{
    public class NorsaVexDirectory
    {
        public static bool Exists(string path)
        {
            return Directory.Exists(path);
        }

        public static string[] GetFiles(string path)
        {
            return Directory.GetFiles(path);
        }

        public static string[] GetDirectories(string path)
        {
            return Directory.GetDirectories(path);
        }

        public static void Create(string path)
        {
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);
        }

        public static void Create(params string[] paths)
        {
            foreach (string p in paths)
                if (!Directory.Exists(p))
                    Directory.CreateDirectory(p);
        }

        /// <summary>
        /// Without the recursive flag, Directory.Delete throws an IOException when the folder is
        /// not empty.
        /// </summary>
        public static void Delete(string path)
        {
            if (Directory.Exists(path))
                Directory.Delete(path);
        }

        public static void Delete(string path, bool recursive)
        {
            if (Directory.Exists(path))
                Directory.Delete(path, recursive);
        }

        public static void Copy(string sourceFolder, string destFolder)
        {
            // Files at this level are copied first, then each subfolder recurses with its own
            // mapped destination, so the destination tree is created top-down.
            string[] files = Directory.GetFiles(sourceFolder);
            string[] folders = Directory.GetDirectories(sourceFolder);

            if (!Directory.Exists(destFolder))
                Directory.CreateDirectory(destFolder);

            // For example, with source "src" and destination "dst", "src\x.txt" maps to
            // "dst\x.txt". File.Copy without overwrite throws if that file already exists.
            foreach (string file in files)
                File.Copy(file, file.Replace(sourceFolder, destFolder));

            foreach (string folder in folders)
                Copy(folder, folder.Replace(sourceFolder, destFolder));
        }

        public static void Move(string sourceFolder, string destFolder)
        {
            string[] files = Directory.GetFiles(sourceFolder);
            string[] folders = Directory.GetDirectories(sourceFolder);

            if (!Directory.Exists(destFolder))
                Directory.CreateDirectory(destFolder);

            foreach (string file in files)
            {
                string des = file.Replace(sourceFolder, destFolder);

                // File.Move fails when the target exists, so an existing destination file is
                // deleted first and the moved file wins.
                if (File.Exists(des))
                    File.Delete(des);

                File.Move(file, des);
            }

            foreach (string folder in folders)
                Move(folder, folder.Replace(sourceFolder, destFolder));

            // The source is removed only after all files and subfolders have been moved. Passing
            // true also removes anything still left inside.
            Directory.Delete(sourceFolder, true);
        }
    }
}
