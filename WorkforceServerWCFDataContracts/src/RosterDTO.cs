namespace WorkforceServer.WCF.DataContracts
{
    using System;
    using System.Runtime.Serialization;
    using Workforce.LorlaTor.Core;

    /// <summary>
    /// Represents the Database Transport Object for Roster Objects
    /// </summary>
    [DataContractAttribute(Namespace = "")]
    public class RosterDTO
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RosterDTO"/> class.
        /// </summary>
        public RosterDTO()
        {
            // Guid.Empty matches what a Guid field would hold anyway. The assignment makes the "no
            // roster yet" state explicit, so callers can test Id == Guid.Empty to tell a new
            // roster from a stored one. The same applies to BasedUponRosterId below.
            // DataContractSerializer does not run this constructor when it deserializes. An
            // incoming message that omits a member leaves it at its type default, not at these
            // values.
            Id = Guid.Empty;
            // Empty strings rather than null let callers compare or parse the week bounds without
            // null checks. This holds only for instances created in code, not for ones read off
            // the wire.
            Weekending = string.Empty;
            Weekstarting = string.Empty;
            BasedUponRosterId = Guid.Empty;
            // Area starts as a contract wrapped around a blank Area model, so code that reads
            // Area.Anything on a new roster does not throw. A caller must replace it before the
            // roster refers to a real area. The blank one carries only the Area model's own
            // defaults.
            Area = new AreaDataContract(new Area());
            // This is kept non-null for the same reason as the week bounds. An empty string means
            // no start of day has been set.
            AreaStartOfDay = string.Empty;
            // Notes start empty, so appending or displaying them on a new roster needs no null
            // check.
            Notes = string.Empty;
        }

        /// <summary>
        /// Gets or sets the Id for the Roster
        /// </summary>
        [DataMemberAttribute(Name = "Id", Order = 1)]
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or sets the Week Ending of the Roster
        /// </summary>
        [DataMemberAttribute(Name = "Weekending", Order = 2)]
        public string Weekending { get; set; }

        /// <summary>
        /// Gets or sets the Week Starting of the Roster
        /// </summary>
        [DataMemberAttribute(Name = "Weekstarting", Order = 3)]
        public string Weekstarting { get; set; }

        /// <summary>
        /// Gets or sets the Roster Identifier that this Roster was Based Upon
        /// </summary>
        [DataMemberAttribute(Name = "BasedUponRosterId", Order = 4)]
        public Guid BasedUponRosterId { get; set; }

        /// <summary>
        /// Gets or sets the Area of the Roster
        /// </summary>
        [DataMemberAttribute(Name = "Area", Order = 5)]
        public AreaDataContract Area { get; set; }

        /// <summary>
        /// Gets or sets the Shift Identifier for this Roster
        /// </summary>
        [DataMemberAttribute(Name = "ShiftId", Order = 6)]
        public int ShiftId { get; set; }

        /// <summary>
        /// Gets or sets the Roster Status
        /// </summary>
        [DataMemberAttribute(Name = "RosterStatus", Order = 7)]
        public RosterStatus RosterStatus { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this Roster is Active
        /// </summary>
        [DataMemberAttribute(Name = "IsActive", Order = 8)]
        public bool IsActive { get; set; }

        /// <summary>
        /// Gets or sets the Target Wage Cost Percent
        /// </summary>
        [DataMemberAttribute(Name = "TargetWageCostPercent", Order = 9)]
        public decimal TargetWageCostPercent { get; set; }

        /// <summary>
        /// Gets or sets the Target Wage Amount
        /// </summary>
        [DataMemberAttribute(Name = "TargetWageAmount", Order = 10)]
        public decimal TargetWageAmount { get; set; }

        /// <summary>
        /// Gets or sets the Target Average Age
        /// </summary>
        [DataMemberAttribute(Name = "TargetAverageAge", Order = 11)]
        public int TargetAverageAge { get; set; }

        /// <summary>
        /// Gets or sets the Operational Minutes
        /// </summary>
        [DataMemberAttribute(Name = "OperationalMinutes", Order = 12)]
        public int OperationalMinutes { get; set; }

        /// <summary>
        /// Gets or sets the Area's Start of day
        /// </summary>
        [DataMemberAttribute(Name = "AreaStartOfDay", Order = 13)]
        public string AreaStartOfDay { get; set; }

        /// <summary>
        /// Gets or sets the Revenue
        /// </summary>
        [DataMemberAttribute(Name = "RevenueAmount", Order = 14)]
        public decimal RevenueAmount { get; set; }

        /// <summary>
        /// Gets or sets the Target Type
        /// </summary>
        [DataMemberAttribute(Name = "TargetApplyTypeId", Order = 15)]
        public TargetType TargetApplyTypeId { get; set; }

        /// <summary>
        /// Gets or sets the Notes
        /// </summary>
        [DataMemberAttribute(Name = "Notes", Order = 16)]
        public string Notes { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether user has requested it to be locked.
        /// </summary>
        [DataMemberAttribute(Name = "IsUserLocked", Order = 17)]
        public bool IsUserLocked { get; set; }

        /// <summary>
        /// Gets or sets the StandardWorkingWeek
        /// </summary>
        [DataMemberAttribute(Name = "StandardWorkingWeek", Order = 18)]
        public int StandardWorkingWeek { get; set; }
    }
}
