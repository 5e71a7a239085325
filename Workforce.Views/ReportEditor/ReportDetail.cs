namespace Workforce.Views.ReportEditor
{
    /// <summary>
    /// A report that can be picked: the Guid of its ReportModel.ReportAttribute, as text, and its name.
    /// </summary>
    public class ReportDetail
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }
}
