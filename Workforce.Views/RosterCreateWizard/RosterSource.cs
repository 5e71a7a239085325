namespace Workforce.Views.RosterCreateWizard
{
    /// <summary>
    /// What a new roster's shifts are copied from (Create Roster wizard).
    /// </summary>
    public enum RosterSource
    {
        New,
        Shift,
        Template,
        Existing
    }

    /// <summary>
    /// The kind of roster the wizard creates: a week's roster, a shift or a roster template
    /// (shifts and templates lie in the template weeks of 1950, as WorkforceUpgradeDLL's RosterTemplateWeekendingPlugin keeps them).
    /// </summary>
    public enum RosterType
    {
        Roster,
        Shift,
        RosterTemplate
    }
}
