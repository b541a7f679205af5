/*
 * File helpers. DeleteFile removes a file only if it exists and reports whether it did.
 * GetTemplateReaderHelper reads a site-relative template as text in the encoding named by the
 * Encode app setting; Mail uses it for message bodies.
 */
using System.Configuration;
using System.IO;
using System.Text;
using System.Web;

namespace CALRELIO.Assist
{
    /// <summary>
    /// 文件操作
    /// </summary>
    public class FileHelper
    {
        /// <summary>
        /// 删除文件
        /// </summary>
        /// <param name="Filepath"></param>
        /// <returns></returns>
        public static bool DeleteFile(string Filepath)
        {
            if (File.Exists(Filepath))
            {
                // Errors such as a locked file or denied access propagate; false means only that
                // no file was found.
                File.Delete(Filepath);
                return true;
            }
            return false;
        }


        /// <summary>
        /// 读取模板
        /// </summary>
        /// <param name="TemplateName"></param>
        /// <returns></returns>
        public static string GetTemplateReaderHelper(string TemplateName)
        {
            string mhttp = HttpContext.Current.Server.MapPath(TemplateName);
            // Mapping the path and resolving the encoding happen outside the try, so a missing or
            // unknown Encode setting throws instead of returning empty.
            Encoding encode = Encoding.GetEncoding(ConfigurationManager.AppSettings["Encode"]);
            StreamReader sFile = null;
            try
            {
                sFile = new StreamReader(mhttp, encode);
                return sFile.ReadToEnd();
            }
            catch
            {
                return "";
            }
            finally
            {
                if (sFile != null) sFile.Close();
            }
        }

    }
}
