namespace Workforce.LorlaTor.Services.Exports
{
    /// <summary>
    /// The roster cost status export of an area. WorkforceServerWCFDataContracts's service contract returns its header as is
    /// (area/{id}/exports/rostercoststatus); no code reads or fills a member of it.
    /// </summary>
    public class AreaRosterStatusExport
    {
        public class AreaRosterStatusHeader
        {
        }
    }
}
