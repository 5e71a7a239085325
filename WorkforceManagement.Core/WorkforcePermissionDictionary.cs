/*
 * Builds a fixed catalogue of named permissions, sorted into groups by area of the application,
 * entirely within the constructor of a class derived from AbstractPermissionDictionary. The
 * constructor calls seven private builders in a set order. Each builder creates one
 * PermissionGroup with a label and a number, adds PermissionItem objects to it through
 * AddPermision, and then passes the finished group to the inherited AddGroup. An item has a label,
 * a number and an array of PermissionItemEntry values, and each entry pairs a PermissionFlag with
 * its own number. The class holds no state of its own, and nothing is read back here.
 */
using RENDALOR.Security;

namespace WorkforceManagement.Core
{
	/// <summary>
	/// Has no fields of its own. Every group and item reaches the base class only through AddGroup,
	/// so the catalogue is complete once construction returns.
	/// </summary>
	public class WorkforcePermissionDictionary : AbstractPermissionDictionary
	{
		/// <summary>
		/// Groups reach AddGroup in the order of these calls, not in the order the builder methods
		/// appear below: Rostering, Employee, Payroll, Admin, Setup, Kiosk, Reports. Across all
		/// seven builders, no nonzero number given to a group, item or entry appears twice. A new
		/// entry should therefore take a number not already used here.
		/// </summary>
		public WorkforcePermissionDictionary()
		{
			AddRosterGroup();
			AddEmployeeGroup();
			AddPayrollGroup();
			AddAdminGroup();
			AddSetupGroup();
			AddKioskGroup();
			AddReportsGroup();
		}

		/// <summary>
		/// The smallest group holds a single item, "Is Duty Manager", with one Edit entry numbered
		/// 216. Like every single-entry item in this file, it passes 0 as the item number, so the
		/// entry's number is its only nonzero value.
		/// </summary>
		private void AddKioskGroup()
		{
			PermissionGroup permissionGroup = new PermissionGroup("Kiosk", 215);
			// The length in brackets must equal the number of initializers, or the code won't
			// compile. When you add or remove an entry, change both.
			permissionGroup.AddPermision(new PermissionItem("Is Duty Manager", 0, new PermissionItemEntry[1]
			{
				new PermissionItemEntry(PermissionFlag.Edit, 216)
			}));
			// Items are all added before this call, and the group object is not used again
			// afterwards. Any new item for a group therefore belongs above its AddGroup line.
			AddGroup(permissionGroup);
		}

		/// <summary>
		/// The Admin group has thirteen items. Seven carry Edit, Delete, Create and View, three
		/// carry only Edit and Delete, and three are single Select entries.
		/// </summary>
		private void AddAdminGroup()
		{
			PermissionGroup permissionGroup = new PermissionGroup("Admin", 182);
			// Flags here are listed as Edit, Delete, Create, View, but the numbers paired with
			// them follow no single order across items. "Departments & Areas" gives Edit 134,
			// Delete 135, Create 136, View 137, while "Wage Categories" gives Edit 163, Delete
			// 162, Create 161, View 164. When editing, read each flag together with its own number
			// rather than by position.
			permissionGroup.AddPermision(new PermissionItem("Departments & Areas", 138, new PermissionItemEntry[4]
			{
				new PermissionItemEntry(PermissionFlag.Edit, 134),
				new PermissionItemEntry(PermissionFlag.Delete, 135),
				new PermissionItemEntry(PermissionFlag.Create, 136),
				new PermissionItemEntry(PermissionFlag.View, 137)
			}));
			permissionGroup.AddPermision(new PermissionItem("Wage Categories", 165, new PermissionItemEntry[4]
			{
				new PermissionItemEntry(PermissionFlag.Edit, 163),
				new PermissionItemEntry(PermissionFlag.Delete, 162),
				new PermissionItemEntry(PermissionFlag.Create, 161),
				new PermissionItemEntry(PermissionFlag.View, 164)
			}));
			permissionGroup.AddPermision(new PermissionItem("Employee Types", 170, new PermissionItemEntry[4]
			{
				new PermissionItemEntry(PermissionFlag.Edit, 168),
				new PermissionItemEntry(PermissionFlag.Delete, 167),
				new PermissionItemEntry(PermissionFlag.Create, 166),
				new PermissionItemEntry(PermissionFlag.View, 169)
			}));
			permissionGroup.AddPermision(new PermissionItem("Revenue Streams", 175, new PermissionItemEntry[4]
			{
				new PermissionItemEntry(PermissionFlag.Edit, 173),
				new PermissionItemEntry(PermissionFlag.Delete, 172),
				new PermissionItemEntry(PermissionFlag.Create, 171),
				new PermissionItemEntry(PermissionFlag.View, 174)
			}));
			permissionGroup.AddPermision(new PermissionItem("Wage Award", 181, new PermissionItemEntry[4]
			{
				new PermissionItemEntry(PermissionFlag.Edit, 179),
				new PermissionItemEntry(PermissionFlag.Delete, 178),
				new PermissionItemEntry(PermissionFlag.Create, 177),
				new PermissionItemEntry(PermissionFlag.View, 180)
			}));
			permissionGroup.AddPermision(new PermissionItem("Public Calendar", 152, new PermissionItemEntry[4]
			{
				new PermissionItemEntry(PermissionFlag.Edit, 148),
				new PermissionItemEntry(PermissionFlag.Delete, 149),
				new PermissionItemEntry(PermissionFlag.Create, 150),
				new PermissionItemEntry(PermissionFlag.View, 151)
			}));
			permissionGroup.AddPermision(new PermissionItem("Employee Messages", 157, new PermissionItemEntry[4]
			{
				new PermissionItemEntry(PermissionFlag.Edit, 153),
				new PermissionItemEntry(PermissionFlag.Delete, 154),
				new PermissionItemEntry(PermissionFlag.Create, 155),
				new PermissionItemEntry(PermissionFlag.View, 156)
			}));
			// This item and the next two carry only Edit and Delete, with no Create or View entry.
			// Only those two flags get numbers for them.
			permissionGroup.AddPermision(new PermissionItem("Revenue Entry", 141, new PermissionItemEntry[2]
			{
				new PermissionItemEntry(PermissionFlag.Edit, 140),
				new PermissionItemEntry(PermissionFlag.Delete, 139)
			}));
			permissionGroup.AddPermision(new PermissionItem("Payroll Summary", 144, new PermissionItemEntry[2]
			{
				new PermissionItemEntry(PermissionFlag.Edit, 143),
				new PermissionItemEntry(PermissionFlag.Delete, 142)
			}));
			permissionGroup.AddPermision(new PermissionItem("Leave Approvals", 160, new PermissionItemEntry[2]
			{
				new PermissionItemEntry(PermissionFlag.Edit, 159),
				new PermissionItemEntry(PermissionFlag.Delete, 158)
			}));
			// Database Backup, Restore and Employee Import each get one Select entry and an item
			// number of 0. Each multi-entry item above has a nonzero item number.
			permissionGroup.AddPermision(new PermissionItem("Database Backup", 0, new PermissionItemEntry[1]
			{
				new PermissionItemEntry(PermissionFlag.Select, 145)
			}));
			permissionGroup.AddPermision(new PermissionItem("Database Restore", 0, new PermissionItemEntry[1]
			{
				new PermissionItemEntry(PermissionFlag.Select, 146)
			}));
			permissionGroup.AddPermision(new PermissionItem("Employee Import", 0, new PermissionItemEntry[1]
			{
				new PermissionItemEntry(PermissionFlag.Select, 176)
			}));
			AddGroup(permissionGroup);
		}

		/// <summary>
		/// The Reports group has thirty items, each with one Edit entry and item number 0. Each
		/// report therefore maps to a single numbered flag rather than a set of actions.
		/// </summary>
		private void AddReportsGroup()
		{
			// The entries of this group use 108 to 132 and 188 to 192. The group's own 133 sits
			// just above the first run.
			PermissionGroup permissionGroup = new PermissionGroup("Reports", 133);
			permissionGroup.AddPermision(new PermissionItem("Weekly Schedule Grid", 0, new PermissionItemEntry[1]
			{
				new PermissionItemEntry(PermissionFlag.Edit, 108)
			}));
			permissionGroup.AddPermision(new PermissionItem("Weekly Schedule Grid (Abbrev)", 0, new PermissionItemEntry[1]
			{
				new PermissionItemEntry(PermissionFlag.Edit, 109)
			}));
			permissionGroup.AddPermision(new PermissionItem("Weekly Schedule", 0, new PermissionItemEntry[1]
			{
				new PermissionItemEntry(PermissionFlag.Edit, 110)
			}));
			permissionGroup.AddPermision(new PermissionItem("Scheduled Hours", 0, new PermissionItemEntry[1]
			{
				new PermissionItemEntry(PermissionFlag.Edit, 111)
			}));
			permissionGroup.AddPermision(new PermissionItem("Employee Weekly Activity", 0, new PermissionItemEntry[1]
			{
				new PermissionItemEntry(PermissionFlag.Edit, 112)
			}));
			permissionGroup.AddPermision(new PermissionItem("Roster Variance", 0, new PermissionItemEntry[1]
			{
				new PermissionItemEntry(PermissionFlag.Edit, 113)
			}));
			// Numbers do not follow call order here. "Time Attendance Variance" and "Roster
			// Variance Summary" take 130 and 131 but sit between items numbered 113 and 114, and
			// "Wage Analysis Summary" takes 132. Don't infer the next free number from the last
			// call.
			permissionGroup.AddPermision(new PermissionItem("Time Attendance Variance", 0, new PermissionItemEntry[1]
			{
				new PermissionItemEntry(PermissionFlag.Edit, 130)
			}));
			permissionGroup.AddPermision(new PermissionItem("Roster Variance Summary", 0, new PermissionItemEntry[1]
			{
				new PermissionItemEntry(PermissionFlag.Edit, 131)
			}));
			permissionGroup.AddPermision(new PermissionItem("Actuals to Scheduled", 0, new PermissionItemEntry[1]
			{
				new PermissionItemEntry(PermissionFlag.Edit, 114)
			}));
			permissionGroup.AddPermision(new PermissionItem("Roster Timesheet", 0, new PermissionItemEntry[1]
			{
				new PermissionItemEntry(PermissionFlag.Edit, 115)
			}));
			permissionGroup.AddPermision(new PermissionItem("Roster Timesheet (alternate)", 0, new PermissionItemEntry[1]
			{
				new PermissionItemEntry(PermissionFlag.Edit, 116)
			}));
			permissionGroup.AddPermision(new PermissionItem("Roster Planner", 0, new PermissionItemEntry[1]
			{
				new PermissionItemEntry(PermissionFlag.Edit, 117)
			}));
			permissionGroup.AddPermision(new PermissionItem("Hours by Day", 0, new PermissionItemEntry[1]
			{
				new PermissionItemEntry(PermissionFlag.Edit, 118)
			}));
			permissionGroup.AddPermision(new PermissionItem("Weekly Availability", 0, new PermissionItemEntry[1]
			{
				new PermissionItemEntry(PermissionFlag.Edit, 119)
			}));
			permissionGroup.AddPermision(new PermissionItem("Employee Leave", 0, new PermissionItemEntry[1]
			{
				new PermissionItemEntry(PermissionFlag.Edit, 120)
			}));
			permissionGroup.AddPermision(new PermissionItem("Weekly Revenue", 0, new PermissionItemEntry[1]
			{
				new PermissionItemEntry(PermissionFlag.Edit, 121)
			}));
			permissionGroup.AddPermision(new PermissionItem("Wage Analysis", 0, new PermissionItemEntry[1]
			{
				new PermissionItemEntry(PermissionFlag.Edit, 122)
			}));
			permissionGroup.AddPermision(new PermissionItem("Wage Analysis Summary", 0, new PermissionItemEntry[1]
			{
				new PermissionItemEntry(PermissionFlag.Edit, 132)
			}));
			permissionGroup.AddPermision(new PermissionItem("Union Fee Summary", 0, new PermissionItemEntry[1]
			{
				new PermissionItemEntry(PermissionFlag.Edit, 123)
			}));
			permissionGroup.AddPermision(new PermissionItem("Roster Cost Summary", 0, new PermissionItemEntry[1]
			{
				new PermissionItemEntry(PermissionFlag.Edit, 124)
			}));
			permissionGroup.AddPermision(new PermissionItem("Roster Cost Status", 0, new PermissionItemEntry[1]
			{
				new PermissionItemEntry(PermissionFlag.Edit, 125)
			}));
			permissionGroup.AddPermision(new PermissionItem("Employee Pay", 0, new PermissionItemEntry[1]
			{
				new PermissionItemEntry(PermissionFlag.Edit, 126)
			}));
			permissionGroup.AddPermision(new PermissionItem("Employee Gross to Net", 0, new PermissionItemEntry[1]
			{
				new PermissionItemEntry(PermissionFlag.Edit, 127)
			}));
			permissionGroup.AddPermision(new PermissionItem("Employee Details", 0, new PermissionItemEntry[1]
			{
				new PermissionItemEntry(PermissionFlag.Edit, 128)
			}));
			permissionGroup.AddPermision(new PermissionItem("Actuals Adjustment", 0, new PermissionItemEntry[1]
			{
				new PermissionItemEntry(PermissionFlag.Edit, 129)
			}));
			// The last five report items draw on 188 to 192, apart from the 108–132 run above.
			// "Warning Dismissals Log" (189) is listed before "Time & Attendance PIN Numbers"
			// (188).
			permissionGroup.AddPermision(new PermissionItem("Warning Dismissals Log", 0, new PermissionItemEntry[1]
			{
				new PermissionItemEntry(PermissionFlag.Edit, 189)
			}));
			permissionGroup.AddPermision(new PermissionItem("Time & Attendance PIN Numbers", 0, new PermissionItemEntry[1]
			{
				new PermissionItemEntry(PermissionFlag.Edit, 188)
			}));
			permissionGroup.AddPermision(new PermissionItem("Payroll Items", 0, new PermissionItemEntry[1]
			{
				new PermissionItemEntry(PermissionFlag.Edit, 190)
			}));
			permissionGroup.AddPermision(new PermissionItem("Payroll Items Mapping", 0, new PermissionItemEntry[1]
			{
				new PermissionItemEntry(PermissionFlag.Edit, 191)
			}));
			permissionGroup.AddPermision(new PermissionItem("Device Time Audit Log", 0, new PermissionItemEntry[1]
			{
				new PermissionItemEntry(PermissionFlag.Edit, 192)
			}));
			AddGroup(permissionGroup);
		}

		/// <summary>
		/// The Setup group has ten items with Edit, Delete, Create and View, two with Edit and
		/// Delete only, and "Database Upgrade" with a single Select entry.
		/// </summary>
		private void AddSetupGroup()
		{
			PermissionGroup permissionGroup = new PermissionGroup("Setup", 59);
			// For every four-entry item in this group except "Payroll item codes", the entry
			// numbers count up as Create, Delete, Edit, View, and the item number comes one
			// higher. For "System Codes" that gives Create 60, Delete 61, Edit 62, View 63 and
			// item 64.
			permissionGroup.AddPermision(new PermissionItem("System Codes", 64, new PermissionItemEntry[4]
			{
				new PermissionItemEntry(PermissionFlag.Edit, 62),
				new PermissionItemEntry(PermissionFlag.Delete, 61),
				new PermissionItemEntry(PermissionFlag.Create, 60),
				new PermissionItemEntry(PermissionFlag.View, 63)
			}));
			permissionGroup.AddPermision(new PermissionItem("Override Entitlements", 69, new PermissionItemEntry[4]
			{
				new PermissionItemEntry(PermissionFlag.Edit, 67),
				new PermissionItemEntry(PermissionFlag.Delete, 66),
				new PermissionItemEntry(PermissionFlag.Create, 65),
				new PermissionItemEntry(PermissionFlag.View, 68)
			}));
			permissionGroup.AddPermision(new PermissionItem("Penalty Allowance Setup", 74, new PermissionItemEntry[4]
			{
				new PermissionItemEntry(PermissionFlag.Edit, 72),
				new PermissionItemEntry(PermissionFlag.Delete, 71),
				new PermissionItemEntry(PermissionFlag.Create, 70),
				new PermissionItemEntry(PermissionFlag.View, 73)
			}));
			permissionGroup.AddPermision(new PermissionItem("Leave Settings", 79, new PermissionItemEntry[4]
			{
				new PermissionItemEntry(PermissionFlag.Edit, 77),
				new PermissionItemEntry(PermissionFlag.Delete, 76),
				new PermissionItemEntry(PermissionFlag.Create, 75),
				new PermissionItemEntry(PermissionFlag.View, 78)
			}));
			permissionGroup.AddPermision(new PermissionItem("Kiosks", 84, new PermissionItemEntry[4]
			{
				new PermissionItemEntry(PermissionFlag.Edit, 82),
				new PermissionItemEntry(PermissionFlag.Delete, 81),
				new PermissionItemEntry(PermissionFlag.Create, 80),
				new PermissionItemEntry(PermissionFlag.View, 83)
			}));
			permissionGroup.AddPermision(new PermissionItem("Recurring Allowances & Deductions", 89, new PermissionItemEntry[4]
			{
				new PermissionItemEntry(PermissionFlag.Edit, 87),
				new PermissionItemEntry(PermissionFlag.Delete, 86),
				new PermissionItemEntry(PermissionFlag.Create, 85),
				new PermissionItemEntry(PermissionFlag.View, 88)
			}));
			permissionGroup.AddPermision(new PermissionItem("Security", 94, new PermissionItemEntry[4]
			{
				new PermissionItemEntry(PermissionFlag.Edit, 92),
				new PermissionItemEntry(PermissionFlag.Delete, 91),
				new PermissionItemEntry(PermissionFlag.Create, 90),
				new PermissionItemEntry(PermissionFlag.View, 93)
			}));
			permissionGroup.AddPermision(new PermissionItem("Working Hours", 99, new PermissionItemEntry[4]
			{
				new PermissionItemEntry(PermissionFlag.Edit, 97),
				new PermissionItemEntry(PermissionFlag.Delete, 96),
				new PermissionItemEntry(PermissionFlag.Create, 95),
				new PermissionItemEntry(PermissionFlag.View, 98)
			}));
			permissionGroup.AddPermision(new PermissionItem("Working Hours Categories", 187, new PermissionItemEntry[4]
			{
				new PermissionItemEntry(PermissionFlag.Edit, 185),
				new PermissionItemEntry(PermissionFlag.Delete, 184),
				new PermissionItemEntry(PermissionFlag.Create, 183),
				new PermissionItemEntry(PermissionFlag.View, 186)
			}));
			// Here the item number 193 is the lowest of the five. The entries run Delete 194,
			// Create 195, View 196, Edit 197.
			permissionGroup.AddPermision(new PermissionItem("Payroll item codes", 193, new PermissionItemEntry[4]
			{
				new PermissionItemEntry(PermissionFlag.Edit, 197),
				new PermissionItemEntry(PermissionFlag.Delete, 194),
				new PermissionItemEntry(PermissionFlag.Create, 195),
				new PermissionItemEntry(PermissionFlag.View, 196)
			}));
			// Site Settings and Registration share the two-entry shape used across this file:
			// Delete, then Edit one higher, then the item number one higher again. That gives 104,
			// 105, 106 and 101, 102, 103.
			permissionGroup.AddPermision(new PermissionItem("Site Settings", 106, new PermissionItemEntry[2]
			{
				new PermissionItemEntry(PermissionFlag.Edit, 105),
				new PermissionItemEntry(PermissionFlag.Delete, 104)
			}));
			permissionGroup.AddPermision(new PermissionItem("Registration", 103, new PermissionItemEntry[2]
			{
				new PermissionItemEntry(PermissionFlag.Edit, 102),
				new PermissionItemEntry(PermissionFlag.Delete, 101)
			}));
			// This has the same single-Select, item-number-0 shape as Database Backup and Restore
			// in the Admin group.
			permissionGroup.AddPermision(new PermissionItem("Database Upgrade", 0, new PermissionItemEntry[1]
			{
				new PermissionItemEntry(PermissionFlag.Select, 100)
			}));
			AddGroup(permissionGroup);
		}

		/// <summary>
		/// The Rostering group is the first passed to AddGroup and has sixteen items. Nine are
		/// single Select entries, two are single Edit entries, and five have two entries.
		/// </summary>
		private void AddRosterGroup()
		{
			PermissionGroup permissionGroup = new PermissionGroup("Rostering", 47);
			// The single Select items are not numbered in call order. "Can Create From Existing"
			// is 11 while "Can Create From New" is 8, and "Can Auto-Approve Time & Attendance"
			// takes 214, far from the rest.
			permissionGroup.AddPermision(new PermissionItem("Unlock Roster", 0, new PermissionItemEntry[1]
			{
				new PermissionItemEntry(PermissionFlag.Select, 48)
			}));
			permissionGroup.AddPermision(new PermissionItem("Can Create Rosters", 0, new PermissionItemEntry[1]
			{
				new PermissionItemEntry(PermissionFlag.Select, 5)
			}));
			permissionGroup.AddPermision(new PermissionItem("Can Create Shifts", 0, new PermissionItemEntry[1]
			{
				new PermissionItemEntry(PermissionFlag.Select, 6)
			}));
			permissionGroup.AddPermision(new PermissionItem("Can Create Templates", 0, new PermissionItemEntry[1]
			{
				new PermissionItemEntry(PermissionFlag.Select, 7)
			}));
			permissionGroup.AddPermision(new PermissionItem("Can Create From Existing", 0, new PermissionItemEntry[1]
			{
				new PermissionItemEntry(PermissionFlag.Select, 11)
			}));
			permissionGroup.AddPermision(new PermissionItem("Can Create From Shifts", 0, new PermissionItemEntry[1]
			{
				new PermissionItemEntry(PermissionFlag.Select, 9)
			}));
			permissionGroup.AddPermision(new PermissionItem("Can Create From Templates", 0, new PermissionItemEntry[1]
			{
				new PermissionItemEntry(PermissionFlag.Select, 10)
			}));
			permissionGroup.AddPermision(new PermissionItem("Can Create From New", 0, new PermissionItemEntry[1]
			{
				new PermissionItemEntry(PermissionFlag.Select, 8)
			}));
			permissionGroup.AddPermision(new PermissionItem("Can Auto-Approve Time & Attendance", 0, new PermissionItemEntry[1]
			{
				new PermissionItemEntry(PermissionFlag.Select, 214)
			}));
			// This item has a single Edit entry numbered 4, the lowest nonzero number in the file.
			permissionGroup.AddPermision(new PermissionItem("View Roster Financials", 0, new PermissionItemEntry[1]
			{
				new PermissionItemEntry(PermissionFlag.Edit, 4)
			}));
			// The three Roster Editor items list Edit before Delete and number them upward, with
			// the item number next. This one uses 49, 50 and item 51, while Actuals and Completed
			// use 203–205 and 206–208.
			permissionGroup.AddPermision(new PermissionItem("Roster Editor Schedules", 51, new PermissionItemEntry[2]
			{
				new PermissionItemEntry(PermissionFlag.Edit, 49),
				new PermissionItemEntry(PermissionFlag.Delete, 50)
			}));
			permissionGroup.AddPermision(new PermissionItem("Roster Editor Actuals", 205, new PermissionItemEntry[2]
			{
				new PermissionItemEntry(PermissionFlag.Edit, 203),
				new PermissionItemEntry(PermissionFlag.Delete, 204)
			}));
			permissionGroup.AddPermision(new PermissionItem("Roster Editor Completed", 208, new PermissionItemEntry[2]
			{
				new PermissionItemEntry(PermissionFlag.Edit, 206),
				new PermissionItemEntry(PermissionFlag.Delete, 207)
			}));
			// This follows the same Edit, Delete, item pattern with 52, 53, 54.
			permissionGroup.AddPermision(new PermissionItem("Time Attendance Roster Editor", 54, new PermissionItemEntry[2]
			{
				new PermissionItemEntry(PermissionFlag.Edit, 52),
				new PermissionItemEntry(PermissionFlag.Delete, 53)
			}));
			// Unlike the editor items, Export Rosters pairs Edit with Select instead of Delete,
			// using 55, 56 and item 57.
			permissionGroup.AddPermision(new PermissionItem("Export Rosters", 57, new PermissionItemEntry[2]
			{
				new PermissionItemEntry(PermissionFlag.Edit, 55),
				new PermissionItemEntry(PermissionFlag.Select, 56)
			}));
			permissionGroup.AddPermision(new PermissionItem("Review Employee Hours", 0, new PermissionItemEntry[1]
			{
				new PermissionItemEntry(PermissionFlag.Edit, 58)
			}));
			// Rostering is complete at this point. The constructor calls this builder first, so it
			// is the first group handed to AddGroup.
			AddGroup(permissionGroup);
		}

		/// <summary>
		/// The Payroll group has three items. The last one mixes Create, Delete and View with no
		/// Edit entry.
		/// </summary>
		private void AddPayrollGroup()
		{
			PermissionGroup permissionGroup = new PermissionGroup("Payroll", 42);
			// Weekly Financials has the same Edit-plus-Select shape as Export Rosters: Edit 43,
			// Select 44, item 45.
			permissionGroup.AddPermision(new PermissionItem("Weekly Financials", 45, new PermissionItemEntry[2]
			{
				new PermissionItemEntry(PermissionFlag.Edit, 43),
				new PermissionItemEntry(PermissionFlag.Select, 44)
			}));
			// A single Select entry with item number 0, matching the other single-entry items.
			permissionGroup.AddPermision(new PermissionItem("Export / Import", 0, new PermissionItemEntry[1]
			{
				new PermissionItemEntry(PermissionFlag.Select, 46)
			}));
			// With three entries, the array is sized 3. The numbers are Create 210, View 211 and
			// Delete 213 under item 209, and 212 is not used anywhere in this file.
			permissionGroup.AddPermision(new PermissionItem("Revenue Forecast Templates", 209, new PermissionItemEntry[3]
			{
				new PermissionItemEntry(PermissionFlag.Create, 210),
				new PermissionItemEntry(PermissionFlag.Delete, 213),
				new PermissionItemEntry(PermissionFlag.View, 211)
			}));
			AddGroup(permissionGroup);
		}

		/// <summary>
		/// The Employee group has one item with all four flags, followed by nine items with Edit
		/// and Delete only.
		/// </summary>
		private void AddEmployeeGroup()
		{
			PermissionGroup permissionGroup = new PermissionGroup("Employee", 14);
			// Entries here are listed Create, Delete, Edit, View, but numbered Create 199, View
			// 200, Edit 201, Delete 202 under item 198.
			permissionGroup.AddPermision(new PermissionItem("Employees", 198, new PermissionItemEntry[4]
			{
				new PermissionItemEntry(PermissionFlag.Create, 199),
				new PermissionItemEntry(PermissionFlag.Delete, 202),
				new PermissionItemEntry(PermissionFlag.Edit, 201),
				new PermissionItemEntry(PermissionFlag.View, 200)
			}));
			// All nine two-entry items follow one pattern: Delete, then Edit one higher, then the
			// item number one higher again. The run starts at Delete 15, Edit 16, item 17 for
			// "Details" and ends at 39, 40, 41 for "Standard Working Week".
			permissionGroup.AddPermision(new PermissionItem("Details", 17, new PermissionItemEntry[2]
			{
				new PermissionItemEntry(PermissionFlag.Edit, 16),
				new PermissionItemEntry(PermissionFlag.Delete, 15)
			}));
			permissionGroup.AddPermision(new PermissionItem("Limit by Area", 20, new PermissionItemEntry[2]
			{
				new PermissionItemEntry(PermissionFlag.Edit, 19),
				new PermissionItemEntry(PermissionFlag.Delete, 18)
			}));
			permissionGroup.AddPermision(new PermissionItem("Entitlements", 23, new PermissionItemEntry[2]
			{
				new PermissionItemEntry(PermissionFlag.Edit, 22),
				new PermissionItemEntry(PermissionFlag.Delete, 21)
			}));
			permissionGroup.AddPermision(new PermissionItem("Calendars", 26, new PermissionItemEntry[2]
			{
				new PermissionItemEntry(PermissionFlag.Edit, 25),
				new PermissionItemEntry(PermissionFlag.Delete, 24)
			}));
			permissionGroup.AddPermision(new PermissionItem("Availability", 29, new PermissionItemEntry[2]
			{
				new PermissionItemEntry(PermissionFlag.Edit, 28),
				new PermissionItemEntry(PermissionFlag.Delete, 27)
			}));
			permissionGroup.AddPermision(new PermissionItem("Time & Attendance", 32, new PermissionItemEntry[2]
			{
				new PermissionItemEntry(PermissionFlag.Edit, 31),
				new PermissionItemEntry(PermissionFlag.Delete, 30)
			}));
			permissionGroup.AddPermision(new PermissionItem("Prefered Hours", 35, new PermissionItemEntry[2]
			{
				new PermissionItemEntry(PermissionFlag.Edit, 34),
				new PermissionItemEntry(PermissionFlag.Delete, 33)
			}));
			permissionGroup.AddPermision(new PermissionItem("Comments", 38, new PermissionItemEntry[2]
			{
				new PermissionItemEntry(PermissionFlag.Edit, 37),
				new PermissionItemEntry(PermissionFlag.Delete, 36)
			}));
			permissionGroup.AddPermision(new PermissionItem("Standard Working Week", 41, new PermissionItemEntry[2]
			{
				new PermissionItemEntry(PermissionFlag.Edit, 40),
				new PermissionItemEntry(PermissionFlag.Delete, 39)
			}));
			// Employee is the second group passed to AddGroup, right after Rostering, because the
			// constructor calls this builder second.
			AddGroup(permissionGroup);
		}
	}
}
