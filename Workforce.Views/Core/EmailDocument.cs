namespace Workforce.Views.Core
{
    /// <summary>
    /// One mail to send: its recipient and text.
    /// </summary>
    public class EmailDocument
    {
        public string To { get; set; }
        public string Body { get; set; }
    }
}
