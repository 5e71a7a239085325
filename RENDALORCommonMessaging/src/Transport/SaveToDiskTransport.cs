/*
 * Writes every entry of a TransportDocument to a file in a fixed folder, named from the caller's
 * base filename plus an extension chosen from the entry's MIME type. Existing files are replaced,
 * and the text is stored as UTF-8.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace RENDALOR.Common.Messaging.Transport
{
    public class SaveToDiskTransport : ITransport<string>
    {
        private string m_folder;

        public SaveToDiskTransport(string folder)
        {
            m_folder = folder;
        }

        public bool CanSend(object argument)
        {
            return true;
        }

        /// <summary>
        /// Only text/html, compared without regard to case, gets .html; every other type, including
        /// text/plain and text/ics, gets .txt.
        /// </summary>
        private static string GetExtension(string mimeType)
        {
            if (mimeType.Equals("text/html", StringComparison.OrdinalIgnoreCase))
            {
                return "html";
            }

            return "txt";
        }

        private string GenerateFilename(string baseFileName, string mimeType)
        {
            // For example base name report with text/html gives report.html inside the folder.
            return Path.Combine(m_folder, string.Format(CultureInfo.InvariantCulture, "{0}.{1}", baseFileName, GetExtension(mimeType)));
        }

        private static void WriteStream(string filename, string text)
        {
            // The old file must go first because FileMode.CreateNew throws when the file already
            // exists.
            if (File.Exists(filename))
            {
                File.Delete(filename);
            }

            using (FileStream fs = new FileStream(filename, FileMode.CreateNew, FileAccess.Write))
            {
                // Encoding.GetBytes adds no byte order mark.
                Byte[] textAsBytes = System.Text.Encoding.UTF8.GetBytes(text);
                fs.Write(textAsBytes, 0, textAsBytes.Length);
                fs.Close();
            }
        }

        /// <summary>
        /// Sends the specified data.
        /// </summary>
        /// <param name="argument">The base filename.</param>
        /// <param name="data">The data.</param>
        public void Send(string argument, TransportDocument data)
        {
            if (string.IsNullOrWhiteSpace(argument))
            {
                throw new ArgumentNullException("argument");
            }

            foreach (FormattedText content in data.FormattedText)
            {
                string filename = GenerateFilename(argument, content.MimeType);
                WriteStream(filename, content.Text);
            }
        }
    }
}
