using System;
using System.IO;

namespace Common
{
    public class FileHelper
    {
        /// <summary>
        /// 拷贝文件夹
        /// </summary>
        /// <param name="sourceDirPath"></param>
        /// <param name="SaveDirPath"></param>
        public static void CopyDirectory(string sourceDirPath, string SaveDirPath)
        {
            try
            {
                if (!Directory.Exists(SaveDirPath))
                {
                    Directory.CreateDirectory(SaveDirPath);
                }
                string[] files = Directory.GetFiles(sourceDirPath);
                foreach (var file in files)
                {
                    string fileName = Path.GetFileName(file);
                    // Paths are joined with a backslash, not Path.Combine.
                    string DestFile = SaveDirPath + "\\" + fileName;
                    // The comparison is case-sensitive, so a file ending in ".META" is still
                    // copied.
                    if (Path.GetExtension(file) == ".meta")
                    {
                        continue;
                    }
                    File.Copy(file, DestFile, true);
                }
                var kSubDirs = Directory.GetDirectories(sourceDirPath);
                foreach (var kSubDir in kSubDirs)
                {
                    string filePath = SaveDirPath + "\\" + Path.GetFileName(kSubDir);
                    CopyDirectory(kSubDir, filePath);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }
    }
}
