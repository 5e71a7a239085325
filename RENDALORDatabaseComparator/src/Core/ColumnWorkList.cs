/*
 * Collects ModifyColumn entries pairing a new and old column with a modification type, and counts
 * updates not yet marked processed.
 */
using System.Linq;

namespace RENDALOR.Database.Comparator.Core {

	public class ColumnWorkList : System.Collections.ObjectModel.Collection<ModifyColumn> {

		public ModifyColumn AddColumn(DbColumn column, DbColumn oldColumn, DbModification modification) {
			ModifyColumn c = new ModifyColumn();
			c.Column = column;
			c.OldColumn = oldColumn;
			c.ModificationType = modification;

			this.Add(c);

			return c;
		}

		public ModifyColumn Column(int index) {
			return this.Items[index];
		}

		public int UnprocessedAlterationCount() {
			// Calls LINQ's Count with a predicate, not the Count property, so other modification
			// types never count.
			return this.Count(o => o.ModificationType == DbModification.Update && !o.Processed);
		}

	}

}
