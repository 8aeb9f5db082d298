/*
 * Wraps file system chores: deleting a single file, the files whose names contain a substring, or
 * a directory's contents. It also computes a file's MD5 hex digest, extracts an archive with
 * SharpCompress, and grants Full Control to the Everyone and Users groups on a file or folder.
 * Each method catches and logs its own exceptions, so a failure shows only as an empty string, a
 * false result, or work left partly done.
 */
using System;
using System.Text;
using System.IO;
using System.Security.Cryptography;
using System.Security.AccessControl;
using System.Security.Principal;
using SharpCompress.Readers;
using SharpCompress.Common;

namespace DalneVia.tools
{
    public class FileUtil
    {
         /// <summary>
         /// 删除文件
         /// </summary>
         /// <param name="filePath"></param>
        public static void deleteFile(string filePath)
        {
            try
            {
                if (File.Exists(filePath))
                {
                    // Resetting attributes first clears read-only and similar flags that would
                    // otherwise make File.Delete throw UnauthorizedAccessException.
                    File.SetAttributes(filePath, FileAttributes.Normal);
                    File.Delete(filePath);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("FileUtil.deleteFile==========="+ex);
            }
        }

        /// <summary>
        /// 删除某目录下指定内容的文件
        /// </summary>
        /// <param name="dirPath">目录路径</param>
        /// <param name="likes">包含名称，不需要传入文件后缀</param>
        public static void DeleteDirectoryContent(string dirPath,string likes)
        {
            try
            {
                if (!Directory.Exists(dirPath))
                {
                    return;
                }
                // GetFileSystemEntries returns subdirectories too. File.Exists filters them out,
                // and only the top level is scanned.
                string[] fileList = Directory.GetFileSystemEntries(dirPath);

                foreach (string fp in fileList)
                {
                    // The match is a substring test on the full file name, extension included, so
                    // likes = "log" hits both "app.log" and "login.txt", and an empty likes
                    // matches every file. Attributes are not reset here, so a read-only file
                    // throws and stops the loop for the remaining files.
                    if (File.Exists(fp) && Path.GetFileName(fp).Contains(likes))
                    {
                        File.Delete(fp);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("FileUtil.DeleteDirectoryContent===========" + ex);
            }
        }

        /// <summary>
        /// 获取文件的MD5值
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static string GetMD5HashFromFile(string fileName)
        {
            try
            {
                if (StringsUtil.IsNullOrEmptyStr(fileName))
                {
                    return string.Empty;
                }
                if (!File.Exists(fileName))
                {
                    return string.Empty;
                }

                FileStream file = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                System.Security.Cryptography.MD5 md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
                // ComputeHash reads the whole stream from its current position to the end.
                byte[] retVal = md5.ComputeHash(file);

                StringBuilder strBuilder = new StringBuilder();
                for (int i = 0; i < retVal.Length; i++)
                {
                    // Each of the 16 digest bytes becomes two lowercase hex digits, giving a
                    // 32-character string.
                    strBuilder.Append(retVal[i].ToString("x2"));
                }
                file.Flush();
                file.Close();

                return strBuilder.ToString();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("GetMD5HashFromFile===========获取文件MD5值失败" + ex);
            }

            return string.Empty;
        }

        /// <summary>
        /// 解压文件
        /// </summary>
        /// <param name="unRarPatch">解压缩的路径</param>
        /// <param name="rarPatch">被解压缩的路径</param>
        /// <returns>解压缩的状态</returns>
        public static Boolean unRAR(String unRarPatch, String rarPatch)
        {
            Boolean bReturn = false;
            try
            {
                if (!File.Exists(rarPatch))
                {
                    return false;
                }

                // ReaderFactory detects the archive type from the stream, so any format
                // SharpCompress can read is accepted.
                using (Stream stream = File.OpenRead(rarPatch))
                {
                    // LeaveStreamOpen is true, so closing the stream is left to the surrounding
                    // using block.
                    var reader = ReaderFactory.Open(stream, new ReaderOptions { LeaveStreamOpen = true });

                    while (reader.MoveToNextEntry())
                    {
                        if (!reader.Entry.IsDirectory)
                        {
                            // Each file entry is written under unRarPatch with its stored relative
                            // path, creating folders as needed and replacing any existing file;
                            // directory entries themselves are skipped.
                            IReaderExtensions.WriteEntryToDirectory(reader, unRarPatch, new ExtractionOptions { ExtractFullPath = true, Overwrite = true });
                        }
                    }
                }

                // The result is true only if every entry was extracted. An error midway returns
                // false but leaves in place the files already written.
                bReturn = true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("unRAR===========解压RAR异常" + ex);
            }

            return bReturn;
        }

        /// <summary>
        /// Empties dirPath without removing the directory itself. It deletes the top-level files
        /// except one whose name equals noDeleteFile ignoring case, then deletes every subdirectory
        /// recursively, including any files of that name inside them. A null or empty noDeleteFile
        /// deletes every file.
        /// </summary>
        public static void DeleteDir(string dirPath,string noDeleteFile)
        {
            try
            {
                DirectoryInfo dir = new DirectoryInfo(dirPath);
                if (!dir.Exists)
                {
                    return;
                }
                FileInfo[] files = dir.GetFiles();
                if (files != null && files.Length != 0)
                {
                    foreach (FileInfo file in files)
                    {
                        string name = file.Name;
                        if (StringsUtil.IsNullOrEmptyStr(noDeleteFile))
                        {
                            file.Attributes = FileAttributes.Normal;
                            file.Delete();
                        }
                        else if (!StringsUtil.IsNullOrEmptyStr(noDeleteFile) && !name.Equals(noDeleteFile,StringComparison.CurrentCultureIgnoreCase))
                        {
                            file.Attributes = FileAttributes.Normal;
                            file.Delete();
                        }
                    }
                }


                DirectoryInfo[] dirs = dir.GetDirectories();
                if (dirs != null && dirs.Length != 0)
                {
                    foreach (DirectoryInfo subdir in dirs)
                    {
                        // Only the subdirectory's own attributes are reset; Delete(true) then
                        // removes its whole tree.
                        subdir.Attributes = FileAttributes.Normal;
                        subdir.Delete(true);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("DeleteDir===========删除文件目录异常" + ex);
            }
        }


        /// <summary>
        /// 为文件增加权限
        /// </summary>
        /// <param name="filePath">文件路劲</param>
        public static void AddSecurityControllFile(string filePath)
        {
            try
            {
                FileInfo fileInfo = new FileInfo(filePath);
                FileSecurity fSecurity = fileInfo.GetAccessControl();
                //添加Everyone用户组的访问权限规则 完全控制权限 
                fSecurity.AddAccessRule(new FileSystemAccessRule("Everyone", FileSystemRights.FullControl, AccessControlType.Allow));
                //添加Users用户组的访问权限规则 完全控制权限 
                fSecurity.AddAccessRule(new FileSystemAccessRule("Users", FileSystemRights.FullControl, AccessControlType.Allow));
                //尝试更改文件 
                fileInfo.SetAccessControl(fSecurity);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("FileUtil.AddSecurityControllFile===========为文件增加权限出现异常"+ex);
            }
        }

        /// <summary>
        /// 为文件夹加权限
        /// </summary>
        /// <param name="dirPath">文件夹路径</param>
        public static void AddSecurityControllFolder(string dirPath)
        {
            try
            {
                DirectoryInfo dirInfo = new DirectoryInfo(dirPath);
                DirectorySecurity dirSecurity = dirInfo.GetAccessControl(AccessControlSections.All);

                // ContainerInherit with ObjectInherit makes the rules apply to subfolders and
                // files, and PropagationFlags.None also applies them to the folder itself.
                InheritanceFlags inherit = InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit;
                FileSystemAccessRule everyoneFileSystemAccessRule = new FileSystemAccessRule("Everyone", FileSystemRights.FullControl, inherit, PropagationFlags.None, AccessControlType.Allow);
                FileSystemAccessRule usersFileSystemAccessRule = new FileSystemAccessRule("Users", FileSystemRights.FullControl, inherit, PropagationFlags.None, AccessControlType.Allow);

                bool isModified = false;
                // ModifyAccessRule with Add merges each rule into any existing allow rule for the
                // same group instead of adding a duplicate entry.
                dirSecurity.ModifyAccessRule(AccessControlModification.Add, everyoneFileSystemAccessRule, out isModified);
                dirSecurity.ModifyAccessRule(AccessControlModification.Add, usersFileSystemAccessRule, out isModified);
                // Nothing changes on disk until this call. An exception on any earlier line, such
                // as an account name that cannot be resolved, leaves the folder's access list
                // unchanged and is logged.
                dirInfo.SetAccessControl(dirSecurity);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("FileUtil.AddSecurityControllFolder===========为文件增加权限出现异常"+ex);
            }
        }
    }
}
