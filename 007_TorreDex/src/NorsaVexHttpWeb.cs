/*
 * Fetches text and files over HTTP through an optional proxy, such as the one
 * NorsaVexProxy.getProxyAC builds from a config file. The two getResponse overloads differ only in
 * taking a Uri or a string, and both read the whole body into one string decoded as UTF-8. The two
 * Download overloads copy a response body into a local file 1024 bytes at a time, and the one
 * taking a BackgroundWorker also reports whole-number percentages. Every method is static and
 * keeps no state between calls. Error statuses and connection failures come back as exceptions
 * from GetResponse, not as return values.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.IO;
using System.ComponentModel;

namespace TorreDex
{
    public class NorsaVexHttpWeb
    {
        public static string getResponse(Uri uri, WebProxy proxy)
        {
            List<string> list = new List<string>();

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uri);
            // A null proxy makes the request go direct, which is what callers get when getProxyAC
            // finds no usable settings.
            request.Proxy = proxy;

            // Error statuses and connection failures throw WebException from here to the caller.
            HttpWebResponse response = (HttpWebResponse)request.GetResponse();
            Stream webStream = response.GetResponseStream();

            StringBuilder sb = new StringBuilder();

            byte[] buff = new byte[8192];
            string tmpStr = null;
            int count = 0;
            // One Decoder is kept across all reads because it holds the leftover bytes of a UTF-8
            // character split between two chunks and completes it on the next call. The body is
            // always decoded as UTF-8, whatever charset the server declares.
            Decoder decoder = Encoding.UTF8.GetDecoder();
            // Sized by GetMaxCharCount for the full 8192-byte buffer, so any single chunk decodes
            // into it without overflow.
            char[] chars = new char[Encoding.UTF8.GetMaxCharCount(buff.Length)];

            do
            {
                // Read may return fewer bytes than asked for, so only count bytes are decoded; a
                // return of 0 marks the end of the body and stops the loop.
                count = webStream.Read(buff, 0, buff.Length);
                if (count != 0)
                {
                    tmpStr = new string(chars, 0, decoder.GetChars(buff, 0, count, chars, 0));
                    sb.Append(tmpStr);
                }
            }
            while (count > 0); // any more data to read?

            webStream.Close();
            response.Close();
            return sb.ToString();
        }

        public static string getResponse(string uri, WebProxy proxy)
        {
            // WebRequest.Create parses the string here, so a malformed address throws
            // UriFormatException before any network call.
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uri);
            request.Proxy = proxy;

            HttpWebResponse response = (HttpWebResponse)request.GetResponse();
            Stream webStream = response.GetResponseStream();

            StringBuilder sb = new StringBuilder();

            byte[] buff = new byte[8192];
            string tmpStr = null;
            int count = 0;
            Decoder decoder = Encoding.UTF8.GetDecoder();
            char[] chars = new char[Encoding.UTF8.GetMaxCharCount(buff.Length)];

            do
            {
                count = webStream.Read(buff, 0, buff.Length);
                if (count != 0)
                {
                    tmpStr = new string(chars, 0, decoder.GetChars(buff, 0, count, chars, 0));
                    sb.Append(tmpStr);
                }
            }
            while (count > 0); // any more data to read?

            webStream.Close();
            response.Close();
            return sb.ToString();
        }

        /// <summary>
        /// Saves the body at uri to file, replacing any file already at that path.
        /// </summary>
        public static void Download(string uri, string file, WebProxy proxy)
        {
            //Download
            Uri url = new Uri(uri);

            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
            req.Proxy = proxy;

            // This first request is opened and closed only to read ContentLength; the bytes
            // themselves come from a second request made through WebClient below.
            HttpWebResponse res = (HttpWebResponse)req.GetResponse();
            res.Close();

            // ContentLength is -1 when the server sends no length header.
            long length = res.ContentLength;
            long currentLength = 0;
            int count = 0;
            byte[] buffer = new byte[1024];

            WebClient client = new WebClient();
            client.Proxy = proxy;

            System.IO.Stream stream = client.OpenRead(url);
            // FileMode.Create truncates an existing file, and FileShare.None keeps other handles
            // from opening it until outStream is closed.
            FileStream outStream = new FileStream(file, FileMode.Create, FileAccess.Write, FileShare.None);

            // Loops until Read returns 0, writing exactly the count bytes each pass received.
            while ((count = stream.Read(buffer, 0, buffer.Length)) > 0)
            {
                outStream.Write(buffer, 0, count);
                currentLength += count;

                double dprogress = currentLength;
                double dlength = length;
                double progress = dprogress / dlength;
            }

            outStream.Close();
            stream.Close();

            client.Dispose();
        }

        /// <summary>
        /// Same download as the overload above, but reports progress to bgworker, which must have
        /// WorkerReportsProgress set or ReportProgress throws InvalidOperationException.
        /// </summary>
        public static void Download(string uri, string file, WebProxy proxy, BackgroundWorker bgworker)
        {
            //Download
            Uri url = new Uri(uri);

            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
            req.Proxy = proxy;

            HttpWebResponse res = (HttpWebResponse)req.GetResponse();
            res.Close();

            long length = res.ContentLength;
            long currentLength = 0;
            int count = 0;
            byte[] buffer = new byte[1024];

            WebClient client = new WebClient();
            client.Proxy = proxy;

            System.IO.Stream stream = client.OpenRead(url);
            FileStream outStream = new FileStream(file, FileMode.Create, FileAccess.Write, FileShare.None);

            while ((count = stream.Read(buffer, 0, buffer.Length)) > 0)
            {
                outStream.Write(buffer, 0, count);
                currentLength += count;

                double dprogress = currentLength;
                double dlength = length;
                double progress = dprogress / dlength;

                // Example: 512 of 2048 bytes gives 0.25, so 25. The cast truncates, so 2047 of
                // 2048 reports 99.
                int percent = (int)(progress * 100);
                // Skipped when the length is -1 or 0, where the ratio would be negative or
                // undefined; such downloads show only the final 100.
                if (length > 0) bgworker.ReportProgress(percent);
            }
            // Sent once after the loop whatever the length was, so listeners see completion.
            bgworker.ReportProgress(100);

            outStream.Close();
            stream.Close();

            client.Dispose();
        }
    }
}
