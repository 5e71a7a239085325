/*
 * Contract for a formatter driven by a document-then-section sequence of start and end calls,
 * reporting the MIME type it produces.
 */
namespace RENDALOR.Common.Messaging
{
    public interface IFormatter
    {
        string MimeType
        {
            get;
        }

        void Reset();

        void StartDocument();

        void EndDocument();

        void StartSection(string sectionName);

        void EndSection(string sectionName);
    }
}
