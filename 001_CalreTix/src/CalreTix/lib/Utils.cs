using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace lib
{
    public static class Utils
    {
        /// <summary>
        /// Saves the body of url at path, making its folder first.
        /// </summary>
        public static void HttpDownload(string url, string path)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            using (WebClient client = new WebClient())
            {
                client.DownloadFile(url, path);
            }
        }

        public static string GetHttpContent(string url)
        {
            using (WebClient client = new WebClient())
            {
                return client.DownloadString(url);
            }
        }

        /// <summary>
        /// The file's MD5 as lower-case hex.
        /// </summary>
        public static string MD5Sum(string path)
        {
            using (MD5 md5 = MD5.Create())
            using (FileStream stream = File.OpenRead(path))
            {
                return BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", "").ToLower();
            }
        }

        /// <summary>
        /// Counts the page objects (/Type /Page, not /Pages) of a PDF whose objects are not
        /// compressed.
        /// </summary>
        public static int GetNoOfPagesPDF(string path)
        {
            return Regex.Matches(File.ReadAllText(path, Encoding.GetEncoding("ISO-8859-1")), @"/Type\s*/Page[^s]").Count;
        }

        /// <summary>
        /// The capture groups of the pattern's first match in text; none when it does not match.
        /// </summary>
        public static string[] doScanner(string text, string pattern)
        {
            Match match = Regex.Match(text, pattern);
            return match.Success ? match.Groups.Cast<Group>().Skip(1).Select(g => g.Value).ToArray() : new string[0];
        }

        /// <summary>
        /// A new dictionary with the entries of a, then those of b; b's value wins on a shared key.
        /// </summary>
        public static Dictionary<string, object> Merge(Dictionary<string, object> a, Dictionary<string, object> b)
        {
            Dictionary<string, object> merged = new Dictionary<string, object>(a);
            foreach (KeyValuePair<string, object> pair in b)
            {
                merged[pair.Key] = pair.Value;
            }
            return merged;
        }
    }
}
