/*
 * Compares a target table definition (newTable) with a source one (oldTable) and builds an ordered
 * list of SQL statements that turns the source into the target. DoComparison resets the per-run
 * state and fills in missing collations. If the old table has no columns, it emits a full create
 * script. Otherwise it runs the column, primary key, index, unique, check, foreign key and
 * extended-property comparisons in a fixed order, then re-adds dropped indexes and unique keys and
 * may wrap everything in trigger disable/enable statements. The steps share a column work list,
 * name lists of dropped constraints, indexes and columns, and a list of deferred key columns.
 * Queries against the live database go through the importer, and every statement is appended
 * through AddSql.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Interfaces=RENDALOR.Comparator.Interfaces;

namespace RENDALOR.Comparator.Engines.MSSQL
{
	///**************************************************************
	/// MSSQLComparisonProducer provides the methods necessary to determine
	///		what differences two tables have, and provide the Sql required
	///		to mirror them.
	///**************************************************************
	public class MSSQLComparisonProducer : Interfaces.IDbComparisonProducer
	{
		private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(MSSQLComparisonProducer));

		/// <summary>
		/// Set from defaultDatabase at the start of each DoComparison call, also handed to the
		/// importer, and exposed through DbName.
		/// </summary>
		private string m_dbName;
		/// <summary>
		/// Columns whose removal is deferred rather than emitted during the column pass;
		/// ProcessColumnModifications fills it and ProcessMarkedForDeath, a separate public call,
		/// emits their drops.
		/// </summary>
		private Comparator.Core.DbColumnList m_markedForDeath;
		/// <summary>
		/// Key columns whose add, update or remove was put aside while ProcessColumnModifications
		/// ran with ignorePK true. While it holds any entry, ComparePrimaryConstraint rebuilds the
		/// key even if the constraint itself is unchanged, and it empties the list afterwards.
		/// </summary>
		private Comparator.Core.DbColumnList m_alteredPrimaryKeys;
		/// <summary>
		/// The output statements in execution order. DoComparison and AlterationSql hand out this
		/// same list instance, so a later Clear or comparison on this object changes what an
		/// earlier caller holds.
		/// </summary>
		private List<string> m_alterationSql = new List<string>();

		/// <summary>
		/// Builds whole-table scripts (table, indexes, extended properties) for the path where the
		/// old table does not exist.
		/// </summary>
		private MSSQLTxtProducer m_producer;
		/// <summary>
		/// Produces each single statement: add, alter or drop of columns, constraints, indexes,
		/// extended properties and trigger switches.
		/// </summary>
		private MSSQLGenerator m_generator;
		/// <summary>
		/// Built from the connection string; it answers questions about the live database, such as
		/// column ids, foreign keys, indexes, constraint names and row counts.
		/// </summary>
		private MSSQLTableImporter m_importer;

		/// <summary>
		/// Add, Update and Remove entries built by CompareColumns. Each entry carries a Processed
		/// flag so a second pass over the list skips work already emitted. Update entries also
		/// decide which unchanged indexes and check constraints must be re-added.
		/// </summary>
		private Comparator.Core.ColumnWorkList m_columnsToModify;

		/// <summary>
		/// Names already dropped in this run, compared case-insensitively. The Remove helpers
		/// consult these lists so each DROP is emitted once, and the Add helpers take a name out
		/// again. Whatever is left at the end is what ReAddIndexes and ReAddUKConstraints still
		/// have to re-create.
		/// </summary>
		private Collection<string> m_droppedConstraints;
		private Collection<string> m_droppedIndexes;
		/// <summary>
		/// Columns dropped in this run; CompareExtendedProperties uses it to skip dropping
		/// properties that went away with their column.
		/// </summary>
		private Collection<string> m_droppedColumns;

		public MSSQLComparisonProducer(string connectionString)
		{
            // All state starts empty. Only the importer takes the connection string, because it is
            // the one member that reads the live database.
            log.Debug("MSSQLComparisonProducer constructor");
            m_dbName = string.Empty;
            m_markedForDeath = new Core.DbColumnList();
			m_alteredPrimaryKeys = new Core.DbColumnList();
            m_producer = new MSSQLTxtProducer();
			m_generator = new MSSQLGenerator();
			m_importer = new MSSQLTableImporter(connectionString);
            m_columnsToModify = new RENDALOR.Comparator.Core.ColumnWorkList();
			m_alterationSql.Clear();
            m_droppedConstraints = new Collection<string>();
            m_droppedIndexes = new Collection<string>();
            m_droppedColumns = new Collection<string>();
		}

		#region Comparison Methods

		#region Primary Constraints

        /// <summary>
        /// Compares the primary key constraint between two tables.
        /// </summary>
        /// <param name="newTable">
        /// The new table definition (target).
        /// </param>
        /// <param name="oldTable">
        /// The old table definition (source).
        /// </param>
        /// <returns>
        /// Returns the number of changes detected.
        /// </returns>
		public int ComparePrimaryConstraint(Core.DbTable newTable, Core.DbTable oldTable)
		{
			// Acts only when both tables carry the same name, ignoring case. A rebuild happens
			// when the column pass deferred key columns or when the key definition differs. It
			// drops the foreign keys that point at the old key and the key itself, then runs the
			// column pass again with ignorePK false so the deferred key-column changes are
			// applied, and finally adds the new key if it has a name and columns. Only that re-add
			// is counted, so a key dropped without a replacement returns 0.
			int change = 0;
			if(newTable.TableName.Equals(oldTable.TableName, StringComparison.InvariantCultureIgnoreCase))
			{
				// With neither table keyed there is nothing to rebuild; this return comes before
				// the deferred key column list is emptied.
				if(newTable.PrimaryKey.Columns.Count == 0 && oldTable.PrimaryKey.Columns.Count == 0)
				{
					// No primary key here, just leave
					return change;
				}
				// The deferred-list test comes first, so a pending key column change forces the
				// rebuild without comparing the constraints.
				if(m_alteredPrimaryKeys.Count > 0 || ConstraintsDiffer(newTable.PrimaryKey,oldTable.PrimaryKey))
				{
					// Key columns cannot be altered or dropped in SQL Server while the constraint
					// that uses them is in place, so the drops must come before the second column
					// pass.
					PrepareRemovePK(newTable, oldTable);
					
					// now alter all the other columns
					ProcessColumnModifications(newTable, oldTable, false);
					
					// An unnamed or empty target key is not re-created, so the drop above stands
					// without a replacement.
					if(!string.IsNullOrEmpty(newTable.PrimaryKey.ConstraintName)
						&&  newTable.PrimaryKey.Columns.Count > 0)
					{
						AddPrimaryConstraint(newTable, newTable.PrimaryKey.ConstraintName);
						change++;
					}
				}
				// Emptied so that the next table compared by this instance does not inherit
				// deferred key columns.
				m_alteredPrimaryKeys.Clear();
			}
			
			return change;
		}
		
		private bool ConstraintsDiffer(Core.UniqueKeyConstraint newConstraint, Core.UniqueKeyConstraint oldConstraint)
		{
			// Tests run in a fixed order: name, column count, clustering, fill factor, then the
			// column list. The first mismatch logs its reason and ends the chain. For example,
			// keys with the same name and columns whose IsClustered flag flips report only the
			// clustering change. ComparePrimaryConstraint also uses this, so a renamed primary key
			// counts as different.
			bool differs = false;
            string constraintName = newConstraint.ConstraintName;
            if(!newConstraint.ConstraintName.Equals(oldConstraint.ConstraintName, StringComparison.InvariantCultureIgnoreCase))
            {
                log.DebugFormat("Constraint [{0}] name has changed.", constraintName);
                differs = true;
            }
            else if(newConstraint.Columns.Count != oldConstraint.Columns.Count)
            {
                log.DebugFormat("Constraint [{0}] column count has changed.", constraintName);
                differs = true;
            }
            else if(newConstraint.IsClustered != oldConstraint.IsClustered)
            {
                log.DebugFormat("Constraint [{0}] clustering has changed.", constraintName);
                differs = true;
            }
            else if(newConstraint.FillFactor != oldConstraint.FillFactor)
            {
                log.DebugFormat("Constraint [{0}] fill factor has changed.", constraintName);
                differs = true;
            }
            else if (ColumnListDiffer(newConstraint.Columns, oldConstraint.Columns))
            {
                log.DebugFormat("Constraint [{0}] column list has changed.", constraintName);
                differs = true;
            }
			
			return differs;
		}
		
		#endregion
		
		#region Unique constraints
		
        /// <summary>
        /// Compares the unique key constraints between two tables.
        /// </summary>
        /// <param name="newTable">
        /// The new table definition (target).
        /// </param>
        /// <param name="oldTable">
        /// The old table definition (source).
        /// </param>
        /// <returns>
        /// Returns the number of changes detected.
        /// </returns>
		public int CompareUniqueConstraints(Core.DbTable newTable, Core.DbTable oldTable)
		{
			// Makes three passes matched by name, ignoring case. Constraints found only in the old
			// table are dropped. Constraints found only in the new table are added if they have at
			// least one column. Constraints found in both but differing are dropped and re-added.
			// Each pass adds 1 per constraint it acts on. For example, one removed, one new and
			// one changed constraint return 3.
			int change = 0;
			
			// first check for removed constraints
			for(int i = 0; i < oldTable.UniqueConstraints.Count; i++)
			{
				Core.UniqueKeyConstraint oldConstraint = oldTable.UniqueConstraints.ElementAt(i);
				Core.UniqueKeyConstraint newConstraint = newTable.UniqueConstraints.FirstOrDefault(o => o.ConstraintName.Equals(oldConstraint.ConstraintName, StringComparison.InvariantCultureIgnoreCase));
				if(newConstraint == null)
				{
					change++;
					// The drop is issued against the new table's name, which
					// ComparePrimaryConstraint and DoComparison treat as the same table as the old
					// one.
					RemoveConstraint(newTable.TableName, oldConstraint.ConstraintName);
				}
			}
			
			// next check for new constraints
			for(int i = 0; i < newTable.UniqueConstraints.Count; i++)
			{
				Core.UniqueKeyConstraint newConstraint = newTable.UniqueConstraints.ElementAt(i);
				if(newConstraint.Columns.Count > 0 && oldTable.UniqueConstraints.FirstOrDefault(o => o.ConstraintName.Equals(newConstraint.ConstraintName, StringComparison.InvariantCultureIgnoreCase)) == null)
				{
					change++;
					AddUniqueConstraint(newTable, newConstraint);
				}
			}
			
			// now check for diffs
			for(int i = 0; i < newTable.UniqueConstraints.Count; i++)
			{
				Core.UniqueKeyConstraint newConstraint = newTable.UniqueConstraints.ElementAt(i);
				Core.UniqueKeyConstraint oldConstraint = oldTable.UniqueConstraints.FirstOrDefault(o => o.ConstraintName.Equals(newConstraint.ConstraintName, StringComparison.InvariantCultureIgnoreCase));
				if(oldConstraint != null)
				{
					if(ConstraintsDiffer(newConstraint, oldConstraint))
					{
						change++;
                        log.DebugFormat("Unique key constraint [{0}] has changed", newConstraint.ConstraintName);
						
						// drop FK constraints on each column
						for(int k = 0; k < newConstraint.Columns.Count; k++)
							DropLiveReferentialConstraints(newConstraint.Columns.Column(k).ColumnName, newTable.TableName);
						
						// The drop records the name in m_droppedConstraints and the add takes it
						// back out, so ReAddUKConstraints will not add this constraint a second
						// time.
						RemoveConstraint(newTable.TableName, newConstraint.ConstraintName);
						AddUniqueConstraint(newTable, newConstraint);
					}
				}
			}
			
			return change;
		}
		
		private bool ConstraintsDiffer(RENDALOR.Comparator.Core.ReferentialConstraint newConstraint, RENDALOR.Comparator.Core.ReferentialConstraint oldConstraint)
		{
			// Same short-circuit chain as the key comparison. It checks name, both table names,
			// the update rule, the delete rule, then the primary and foreign column lists in
			// order. Only the first difference is logged.
			bool differs = false;
			if(!newConstraint.ConstraintName.Equals(oldConstraint.ConstraintName, StringComparison.InvariantCultureIgnoreCase))
			{
                log.DebugFormat("Constraint [{0}] name has changed", newConstraint.ConstraintName);
				differs = true;
			}
			else if(!newConstraint.PrimaryKeyTable.Equals(oldConstraint.PrimaryKeyTable, StringComparison.InvariantCultureIgnoreCase))
			{
                log.DebugFormat("Constraint [{0}] primary key table has changed", newConstraint.ConstraintName);
                differs = true;
			}
			else if(!newConstraint.ForeignKeyTable.Equals(oldConstraint.ForeignKeyTable, StringComparison.InvariantCultureIgnoreCase))
			{
				log.DebugFormat("Constraint [{0}] foreign key table has changed", newConstraint.ConstraintName);
                differs = true;
			}
			else if(newConstraint.UpdateRule != oldConstraint.UpdateRule)
			{
                log.DebugFormat("Constraint [{0}] update rule has changed", newConstraint.ConstraintName);
                differs = true;
			}
			else if(newConstraint.DeleteRule != oldConstraint.DeleteRule)
			{
				log.DebugFormat("Constraint [{0}] delete rule has changed", newConstraint.ConstraintName);
                differs = true;
			}
			else if(ColumnListDiffer(newConstraint.PrimaryColumns, oldConstraint.PrimaryColumns))
			{
				log.DebugFormat("Constraint [{0}] primary columns have changed", newConstraint.ConstraintName);
                differs = true;
			}
			else if(ColumnListDiffer(newConstraint.ForeignColumns, oldConstraint.ForeignColumns))
			{
				log.DebugFormat("Constraint [{0}] foreign columns have changed", newConstraint.ConstraintName);
                differs = true;
			}
			return differs;
		}
		
		#endregion
		
		#region Indexes
		
        /// <summary>
        /// Compares the index definitions between two tables.
        /// </summary>
        /// <param name="newTable">
        /// The new table definition (target).
        /// </param>
        /// <param name="oldTable">
        /// The old table definition (source).
        /// </param>
        /// <returns>
        /// Returns the number of changes detected.
        /// </returns>
		public int CompareIndexes(Core.DbTable newTable, Core.DbTable oldTable)
		{
			// Follows the same three-pass pattern as the unique constraints: indexes found only in
			// the old table are dropped, new ones with columns are added, and changed ones are
			// dropped and re-added, each adding 1 to the result. An unchanged index that covers an
			// updated column is re-added without being counted. The column pass may already have
			// dropped it, and AddIndex clears its name so ReAddIndexes skips it.
			int change = 0;
			
			// first check for removed indexes
			for(int i = 0; i < oldTable.Indexes.Count; i++)
			{
				Core.DbIndex oldIndex = oldTable.Indexes.ElementAt(i);
				Core.DbIndex newIndex = newTable.Indexes.FirstOrDefault(o => o.IndexName.Equals(oldIndex.IndexName, StringComparison.InvariantCultureIgnoreCase));
				
				if(newIndex == null)
				{
					change++;
					RemoveIndex(newTable.TableName, oldIndex.IndexName);
				}
			}

			// next check for new indexes
			for(int i = 0; i < newTable.Indexes.Count; i++)
			{
				Core.DbIndex newIndex = newTable.Indexes.ElementAt(i);
				if(newIndex.Columns.Count > 0 && oldTable.Indexes.FirstOrDefault(o => o.IndexName.Equals(newIndex.IndexName, StringComparison.InvariantCultureIgnoreCase)) == null)
				{
					change++;
					AddIndex(newTable, newIndex);
				}
			}
			
			// now check for updated indexes
			for(int i = 0; i < newTable.Indexes.Count; i++)
			{
				Core.DbIndex newIndex = newTable.Indexes.ElementAt(i);
				Core.DbIndex oldIndex = oldTable.Indexes.FirstOrDefault(o => o.IndexName.Equals(newIndex.IndexName, StringComparison.InvariantCultureIgnoreCase));
				if(oldIndex != null)
				{
					// check for all diffs
                    if (IndexesDiffer(newIndex, oldIndex))
					{
						change++;
						// If the column pass already dropped this index, RemoveIndex finds the
						// name in m_droppedIndexes and emits nothing.
						RemoveIndex(newTable.TableName, oldIndex.IndexName);
						AddIndex(newTable, newIndex);
					}
					else
					{
                        // No diffs, but one of the columns may have been altered,
    					//	so if so, we must still re-add this index
                        if (HasAlteredColumn(newIndex))
                            AddIndex(newTable, newIndex);
					}
				}
			}
			
			return change;
		}
		
		private bool IndexesDiffer(Core.DbIndex newIndex, Core.DbIndex oldIndex)
		{
			// Fixed-order checks: name, column count, uniqueness, clustering, fill factor, then
			// column order and direction. Only the first mismatch is reported.
			bool differs = false;
			if(!newIndex.IndexName.Equals(oldIndex.IndexName, StringComparison.InvariantCultureIgnoreCase))
			{
				log.DebugFormat("Index [{0}] name has changed", newIndex.IndexName);
                differs = true;
            }
			else if(newIndex.Columns.Count != oldIndex.Columns.Count)
			{
				log.DebugFormat("Index [{0}] column count has changed", newIndex.IndexName);
                differs = true;
            }
			else if(newIndex.IsUnique != oldIndex.IsUnique)
			{
				log.DebugFormat("Index [{0}] uniqueness has changed", newIndex.IndexName);
                differs = true;
            }
			else if(newIndex.IsClustered != oldIndex.IsClustered)
			{
				log.DebugFormat("Index [{0}] clustering has changed", newIndex.IndexName);
                differs = true;
            }
			else if(newIndex.FillFactor != oldIndex.FillFactor)
			{
				log.DebugFormat("Index [{0}] fill factor has changed", newIndex.IndexName);
                differs = true;
			}
			else if(ColumnListDiffer(newIndex.Columns, oldIndex.Columns))
			{
				log.DebugFormat("Index [{0}] column list has changed", newIndex.IndexName);
                differs = true;
			}
			return differs;
		}

        private bool HasAlteredColumn(Core.DbIndex index)
        {
            // True as soon as any column of the index is named by an Update entry in the work
            // list. An index with no columns gives false.
            bool hasIt = false;
            for (int i = 0; i < index.Columns.Count; i++)
            {
                if (HasAlteredColumn(index.Columns.Column(i).ColumnName))
                {
                    hasIt = true;
                    break;
                }
            }

            return hasIt;
        }

        private bool HasAlteredColumn(string columnName)
        {
            // Scans the whole work list case-insensitively and counts only Update entries,
            // processed or not. Added and removed columns never match here.
            bool hasIt = false;
            for (int i = 0; i < m_columnsToModify.Count; i++)
            {
                if (m_columnsToModify.Column(i).ModificationType == Core.DbModification.Update)
                {
                    Core.DbColumn column = m_columnsToModify.Column(i).Column;
                    if (column.ColumnName.Equals(columnName, StringComparison.InvariantCultureIgnoreCase))
                    {
                        hasIt = true;
                        break;
                    }
                }
            }

            return hasIt;
        }
		
		#endregion
		
		#region Check Constraints
		
        /// <summary>
        /// Compares the check constraints between two tables.
        /// </summary>
        /// <param name="newTable">
        /// The new table definition (target).
        /// </param>
        /// <param name="oldTable">
        /// The old table definition (source).
        /// </param>
        /// <returns>
        /// Returns the number of changes detected.
        /// </returns>
        public int CompareCheckConstraints(Core.DbTable newTable, Core.DbTable oldTable)
		{
			// Uses the same three passes as the unique constraints, except that a new check
			// constraint is added with no column-count test. In the last pass, a constraint that
			// did not change is still re-added, without being counted, if one of its columns was
			// updated or its name is in m_droppedConstraints. Such a drop can come from the
			// table-wide check-constraint drop in ProcessColumnModifications.
			int change = 0;
			
			// first check for removed constraints
			for(int i = 0; i < oldTable.CheckConstraints.Count; i++)
			{
				Core.DbCheckConstraint oldConstraint = oldTable.CheckConstraints.ElementAt(i);
				Core.DbCheckConstraint newConstraint = newTable.CheckConstraints.FirstOrDefault(o => o.ConstraintName.Equals(oldConstraint.ConstraintName, StringComparison.InvariantCultureIgnoreCase));
				if(newConstraint == null)
				{
					change++;
					RemoveConstraint(newTable.TableName, oldConstraint.ConstraintName);
				}
			}
			
			// next check for new constraints
			for(int i = 0; i < newTable.CheckConstraints.Count; i++)
			{
				Core.DbCheckConstraint newConstraint = newTable.CheckConstraints.ElementAt(i);
				if(oldTable.CheckConstraints.FirstOrDefault(o => o.ConstraintName.Equals(newConstraint.ConstraintName, StringComparison.InvariantCultureIgnoreCase)) == null)
				{
					change++;
					AddCheckConstraint(newTable.TableName, newConstraint);
				}
			}
			
			// now check for diffs
			for(int i = 0; i < newTable.CheckConstraints.Count; i++)
			{
				Core.DbCheckConstraint newConstraint = newTable.CheckConstraints.ElementAt(i);
				Core.DbCheckConstraint oldConstraint = oldTable.CheckConstraints.FirstOrDefault(o => o.ConstraintName.Equals(newConstraint.ConstraintName, StringComparison.InvariantCultureIgnoreCase));
				if(oldConstraint != null)
				{
					if(CheckConstraintsDiffer(newConstraint, oldConstraint))
					{
						change++;
                        log.DebugFormat("Check constraint [{0}] has changed", newConstraint.ConstraintName);
                        RemoveConstraint(newTable.TableName, newConstraint.ConstraintName);
						AddCheckConstraint(newTable.TableName, newConstraint);
					}
                    else
                    {
                        // No diffs, but one of the columns may have been altered, or the
                        //	constraint was dropped with the table's check constraints,
                        //	so if so, we must still re-add this constraint
                        if (HasAlteredColumn(newConstraint)
                            || m_droppedConstraints.FirstOrDefault(o => o.Equals(newConstraint.ConstraintName, StringComparison.InvariantCultureIgnoreCase)) != null)
                            AddCheckConstraint(newTable.TableName, newConstraint);
                    }
				}
			}
			
			return change;
		}
		
        /// <summary>
        /// The clause is split into runs of letters, digits and underscores, and each run is checked against
        /// altered column names. For example, "([Qty]&gt;(0))" gives the tokens Qty and 0.
        /// </summary>
        private bool HasAlteredColumn(Core.DbCheckConstraint constraint)
        {
            bool hasIt = false;

            // Splits the clause into runs of letters, digits and underscores. Keywords and
            // literals become tokens too, but they only matter if one equals the name of an
            // altered column.
            Collection<string> tokens = new Collection<string>();
            string token = string.Empty;
            char[] arry = constraint.CheckClause.ToCharArray();

            for (int i = 0; i < arry.Length; i++)
            {
                char aChar = arry[i];
                if (char.IsLetterOrDigit(aChar) || aChar == '_')
                    token += aChar;
                else
                {
                    if (token.Length > 0)
                        tokens.Add(token);
                    token = string.Empty;
                }
            }

            // Stops at the first token that names a column with an Update entry.
            for (int i = 0; i < tokens.Count; i++)
            {
                if (HasAlteredColumn(tokens.ElementAt(i)))
                {
                    hasIt = true;
                    break;
                }
            }

            return hasIt;
        }
        
		private bool CheckConstraintsDiffer(Core.DbCheckConstraint newConstraint, Core.DbCheckConstraint oldConstraint)
		{
			// Names are compared ignoring case, but the clause is compared exactly, so
			// "([qty]>(0))" against "([Qty]>(0))" counts as a change and leads to a drop and
			// re-add.
			bool differs = false;
			if(!newConstraint.ConstraintName.Equals(oldConstraint.ConstraintName, StringComparison.InvariantCultureIgnoreCase))
			{
                log.Debug("Constraint name has changed");
                differs = true;
            }
			else if(!newConstraint.CheckClause.Equals(oldConstraint.CheckClause))
			{
				log.DebugFormat("Constraint check clause has changed Old [{0}] New [{1}]", oldConstraint.CheckClause, newConstraint.CheckClause);
                differs = true;
			}

            return differs;
		}
		
		#endregion
		
		#region Referential Constraints
		
        /// <summary>
        /// Compares the foreign key constraints between two tables.
        /// </summary>
        /// <param name="newTable">
        /// The new table definition (target).
        /// </param>
        /// <param name="oldTable">
        /// The old table definition (source).
        /// </param>
        /// <returns>
        /// Returns the number of changes detected.
        /// </returns>
		public int CompareReferentialConstraints(Core.DbTable newTable, Core.DbTable oldTable)
		{
			// The order here is removed, then changed, then new. A new foreign key is added only
			// when it has both primary and foreign columns. A changed one is dropped and re-added.
			// Every action counts 1.
			int change = 0;
			
			// first check for removed constraints
			for(int i = 0; i < oldTable.ReferentialConstraints.Count; i++)
			{
				Core.ReferentialConstraint oldConstraint = oldTable.ReferentialConstraints.ElementAt(i);
				Core.ReferentialConstraint newConstraint = newTable.ReferentialConstraints.FirstOrDefault(o => o.ConstraintName.Equals(oldConstraint.ConstraintName, StringComparison.InvariantCultureIgnoreCase));
				if(newConstraint == null)
				{
					change++;
					log.DebugFormat("Constraint [{0}] not found in new table specification", oldConstraint.ConstraintName);
					RemoveConstraint(newTable.TableName, oldConstraint.ConstraintName);
				}
			}

			// next check for diffs
			for(int i = 0; i < newTable.ReferentialConstraints.Count; i++)
			{
				Core.ReferentialConstraint newConstraint = newTable.ReferentialConstraints.ElementAt(i);
				Core.ReferentialConstraint oldConstraint = oldTable.ReferentialConstraints.FirstOrDefault(o => o.ConstraintName.Equals(newConstraint.ConstraintName, StringComparison.InvariantCultureIgnoreCase));
				if(oldConstraint != null)
				{
					// check for all diffs
					if(ConstraintsDiffer(newConstraint, oldConstraint))
					{
						change++;
						log.DebugFormat("Referential constraint [{0}] has changed", newConstraint.ConstraintName);
						// If the column pass already dropped this key, RemoveConstraint skips the
						// drop, while the re-add below still runs.
						RemoveConstraint(newTable.TableName, newConstraint.ConstraintName);
						AddReferentialConstraint(newConstraint);
					}
				}
			}

			// now check for new constraints
			for(int i = 0; i < newTable.ReferentialConstraints.Count; i++)
			{
				Core.ReferentialConstraint newConstraint = newTable.ReferentialConstraints.ElementAt(i);
				if(newConstraint.PrimaryColumns.Count > 0
                    && newConstraint.ForeignColumns.Count > 0
                    && oldTable.ReferentialConstraints.FirstOrDefault(o => o.ConstraintName.Equals(newConstraint.ConstraintName, StringComparison.InvariantCultureIgnoreCase)) == null)
				{
					change++;
					AddReferentialConstraint(newConstraint);
				}
			}
			
			return change;
		}
		#endregion
		
		#region Extended properties

        /// <summary>
        /// Compares the extended properties between two tables.
        /// </summary>
        /// <param name="newTable">
        /// The new table definition (target).
        /// </param>
        /// <param name="oldTable">
        /// The old table definition (source).
        /// </param>
        /// <returns>
        /// Returns the number of changes detected.
        /// </returns>
		public int CompareExtendedProperties(Core.DbTable newTable, Core.DbTable oldTable)
		{
			// Walks each column of the new table and matches its old counterpart by name. A
			// property missing on the old side, or on a column new to the table, is added. A
			// property whose value differs is updated, or written as an add for a computed column.
			// Properties present only on the old column are dropped, unless that column was
			// dropped in this run. For example, a column gaining one property and losing another
			// returns 2.
			int change = 0;
			
			// first add/update any new ones
			for(int i = 0; i < newTable.Columns.Count; i++)
			{
				Core.DbColumn column = newTable.Columns.Column(i);
                Core.DbColumn oldColumn = oldTable.Columns.Extract(column.ColumnName);
				
				for(int j = 0; j < column.ExtendedPropertyCount(); j++)
				{
					Core.ExtendedProperty prop = column.ExtendedProperties.ElementAt(j);
					if(oldColumn == null || oldColumn.ExtendedProperties.FirstOrDefault(o => o.Name.Equals(prop.Name, StringComparison.InvariantCultureIgnoreCase)) == null)
					{
						change++;
						AddSql(m_generator.AddExtendedProperty(column, prop));
					}
					else
					{
						// The values are compared exactly, so a difference of case alone counts as
						// a change.
						string value = oldColumn.GetExtendedPropertyValue(prop.Name);
						if(!value.Equals(prop.Value))
						{
							change++;
							// ColumnsMatch reads a computed column's old text from an extended
							// property, and a mismatch there makes ProcessColumnModifications drop
							// and re-add the column. In that case an add, not an update, is what
							// writes the property.
							if(column.IsComputed)
								AddSql(m_generator.AddExtendedProperty(column, prop));
							else
								AddSql(m_generator.UpdateExtendedProperty(column, prop));
						}
					}
				}
				
				// now drop any bogus ones
				if(oldColumn != null)
				{
					for(int j = 0; j < oldColumn.ExtendedPropertyCount(); j++)
					{
						Core.ExtendedProperty prop = oldColumn.ExtendedProperties.ElementAt(j);
						if(column.ExtendedProperties.FirstOrDefault(o => o.Name.Equals(prop.Name, StringComparison.InvariantCultureIgnoreCase)) == null)
						{
							// A dropped column takes its properties with it, so no separate drop
							// is emitted for them.
							if(m_droppedColumns.FirstOrDefault(o => o.Equals(oldColumn.ColumnName,StringComparison.InvariantCultureIgnoreCase)) == null)
							{
								change++;
								AddSql(m_generator.DropExtendedProperty(column, prop));
							}
						}
					}
				}
			}
			
			return change;
		}
		
		#endregion
		
		#endregion
		private void SetCollation(Core.DbTable table)
		{
			// Changes the new table in place before any comparison. A column whose type needs a
			// collation but has none takes the table's collation, so ColumnsMatch compares two
			// concrete values.
			foreach(Core.DbColumn column in table.Columns)
			{
				if(Core.DbDictionaryFactory.Dictionary().RequiresCollation(column.XType))
				{
					if(string.IsNullOrEmpty(column.Collation))
						column.Collation = table.Collation;
				}
			}
		}
		/// <summary>
		/// This is the highest level of the comparison process.
		/// It will compare 2 tables and return the change Sql
		/// </summary>
		/// <param name="newTable">
		/// The target table definition 
		/// </param>
		/// <param name="oldTable">
		/// The source table definition.
		/// </param>
		/// <returns>
		/// A string containing the Sql statements to bring these 2 tables into sync
		/// </returns>
		public IEnumerable<string> DoComparison(Core.DbTable newTable, Core.DbTable oldTable)
		{
			// Same as the three-argument overload with an empty default database name.
			return DoComparison(newTable,oldTable,string.Empty);
		}
		public IEnumerable<string> DoComparison(Core.DbTable newTable, Core.DbTable oldTable, string defaultDatabase)
		{
			// The database name reaches the importer before any live lookup. Clear then empties
			// the output, the work list and the dropped-name lists from any earlier run.
			m_dbName = defaultDatabase;
            m_importer.DbName = defaultDatabase;
            Clear();

			// Check to see if we need to add collation
			SetCollation(newTable);
			
			// A table definition with no columns is taken to mean the table does not exist, so a
			// full create script is produced instead of alterations.
			if(!TableExists(oldTable))
			{
				log.DebugFormat("{0} does not exist, creating table", oldTable);
				newTable.FireBeforeTableAddEvent(this);
                AddSql(m_producer.CreateTable(newTable));
                AddSql(m_producer.CreateIndexes(newTable));
                AddSql(m_producer.CreateExtendedProperties(newTable));
				AddSql(newTable.FireAfterTableAddEvent(this));
			}
			else
			{
                log.DebugFormat("{0} exists, checking table for changes", oldTable);
				// Columns go first because they fill the work list and the deferred key list that
				// the key, index and check steps read. Each step's failure is logged and rethrown
				// as a plain Exception naming the table and step, so the caller loses the original
				// exception type.
				try
				{
					CompareColumns(newTable, oldTable);
				}
				catch(Exception e)
				{
					log.Error(string.Format("Error loading column definitions ({0})", oldTable.TableName), e);
					throw new Exception(string.Format("Error loading column definitions ({0}):  {1}",oldTable.TableName, e.Message));
				}
				
				try
				{
					ComparePrimaryConstraint(newTable, oldTable);
				}
				catch(Core.PrimaryKeyConversionException e)
				{
					log.Error(string.Format("Error loading PK constraints ({0})", oldTable.TableName), e);
					// Rethrown with its own type so callers can tell an identity conversion
					// refusal apart from other failures.
					throw e;
				}
				catch(Exception e)
				{
					log.Error(string.Format("Error loading PK constraints ({0})", oldTable.TableName), e);
					throw new Exception(string.Format("Error loading PK constraints ({0}):  {1}",oldTable.TableName, e.Message));
				}
				
				try
				{
					CompareIndexes(newTable, oldTable);
				}
				catch(Exception e)
				{
					log.Error(string.Format("Error loading index definitions ({0})", oldTable.TableName), e);
					throw new Exception(string.Format("Error loading index definitions ({0}):  {1}",oldTable.TableName, e.Message));
				}
				
				try
				{
					CompareUniqueConstraints(newTable, oldTable);
				}
				catch(Exception e)
				{
					log.Error(string.Format("Error loading UK constraints ({0})", oldTable.TableName), e);
					throw new Exception(string.Format("Error loading UK constraints ({0}):  {1}",oldTable.TableName, e.Message));
				}
				
				try
				{
					CompareCheckConstraints(newTable, oldTable);
				}
				catch(Exception e)
				{
					log.Error(string.Format("Error loading CHK constraints ({0})", oldTable.TableName), e);
					throw new Exception(string.Format("Error loading CHK constraints ({0}):  {1}",oldTable.TableName, e.Message));
				}
				
				try
				{
					CompareReferentialConstraints(newTable, oldTable);
				}
				catch(Exception e)
				{
					log.Error(string.Format("Error loading FK constraints ({0})", oldTable.TableName), e);
					throw new Exception(string.Format("Error loading FK constraints ({0}):  {1}",oldTable.TableName, e.Message));
				}

				try
				{
					CompareExtendedProperties(newTable, oldTable);
				}
				catch(Exception e)
				{
					log.Error(string.Format("Error checking extended properties ({0})", oldTable.TableName), e);
					throw new Exception(string.Format("Error checking extended properties ({0}):  {1}",oldTable.TableName, e.Message));
				}
				
				// Only do these steps finally so we don't mess
				//	any indexes we may need to delete when we
				//	enumerate through all columns
				ReAddIndexes(newTable);
                // Re-creates unique constraints still listed as dropped, which means a column or
                // key change removed them and no earlier step added them back.
                ReAddUKConstraints(newTable);
                // Runs last so that the disable and enable statements bracket everything emitted
                // before it.
                DisableTriggers(newTable);
			}
			
			// Returns the live list, not a copy.
			return m_alterationSql;
		}
		
		/// <summary>
		/// Not called by DoComparison. For each deferred column it drops the column's live
		/// constraints and then the column, using the column-level events and the ParentTable set
		/// when the column was deferred. Its statements are appended after whatever the output list
		/// already holds.
		/// </summary>
		public void ProcessMarkedForDeath()
		{
			if(m_markedForDeath.Count > 0)
			{
				log.InfoFormat("Processing {0} columns marked for removal", m_markedForDeath.Count.ToString());
				for(int i = 0; i < m_markedForDeath.Count; i++)
				{
					Comparator.Core.DbColumn column = m_markedForDeath.Column(i);
					
					// drop Constraints
					DropLiveColumnConstraints(column, false);
					
					// drop the column
					RemoveColumn(column);
				}
			}
		}
		
		#region Private methods

		private void PrepareRemovePK(Comparator.Core.DbTable newTable, Comparator.Core.DbTable oldTable)
		{
            // Asks the importer for the foreign keys that reference the old key and drops each one
            // on its own table, then drops the key. Because RemoveConstraint removes duplicates,
            // calling this from both the remove pass and ComparePrimaryConstraint emits each drop
            // once.
            log.DebugFormat("Preparing removal of PK {0}", oldTable.PrimaryKey.ConstraintName);

			// first we need to drop all referential constraints
			//	that diverge from this table
			Collection<Comparator.Core.ReferentialConstraint> constraints = m_importer.ConstraintForeignKeys(newTable.TableName, oldTable.PrimaryKey);
			for(int i = 0; i < constraints.Count; i++)
			{
				Comparator.Core.ReferentialConstraint constraint = constraints.ElementAt(i);
				RemoveConstraint(constraint.ForeignKeyTable, constraint.ConstraintName);
			}
			
			// drop the constraint
			if(!string.IsNullOrEmpty(oldTable.PrimaryKey.ConstraintName))
				RemoveConstraint(newTable.TableName, oldTable.PrimaryKey.ConstraintName);
		}
		
		/// <summary>
		/// Three passes over the work list in a fixed order: adds, then updates, then removes, each
		/// skipping processed entries. With ignorePK true, as called from CompareColumns, entries
		/// touching key columns are left unprocessed in m_alteredPrimaryKeys.
		/// ComparePrimaryConstraint drops the key and calls again with false to finish them. For
		/// example, a key column Id going from int to bigint is deferred the first time and altered
		/// the second, before the key is re-added.
		/// </summary>
		private void ProcessColumnModifications(Comparator.Core.DbTable newTable, Comparator.Core.DbTable oldTable, bool ignorePK)
		{
			log.Debug("Processing column modifications");
			for(int i = 0; i < m_columnsToModify.Count; i++)
			{
				Comparator.Core.ModifyColumn modification = m_columnsToModify.Column(i);
				if(!modification.Processed && modification.ModificationType == Comparator.Core.DbModification.Add)
				{
					if(ignorePK && modification.Column.IsPrimaryKey)
						m_alteredPrimaryKeys.Add(modification.Column);
					else
					{
						AddColumn(modification.Column);
						modification.Processed = true;
					}
				}
			}
			
			// When the work list reports unprocessed alterations, every live check constraint on
			// the table is dropped. The unchanged ones come back in CompareCheckConstraints, which
			// finds their names in m_droppedConstraints.
			if(m_columnsToModify.UnprocessedAlterationCount() > 0) DropLiveTableCheckConstraints(newTable.TableName);
			for(int i = 0; i < m_columnsToModify.Count; i++)
			{
				Comparator.Core.ModifyColumn modification = m_columnsToModify.Column(i);
				if(!modification.Processed && modification.ModificationType == Comparator.Core.DbModification.Update)
				{
					if(ignorePK && (modification.Column.IsPrimaryKey || modification.OldColumn.IsPrimaryKey))
						m_alteredPrimaryKeys.Add(modification.Column);
					else
					{
						// Foreign keys on the column, then the indexes of every non-added column,
						// then the column's own constraints are dropped before the change.
						// DropLiveColumnIndexes repeats its work for every entry, but the dedup
						// lists keep the DROP statements from being emitted twice.
						DropLiveReferentialConstraints(modification.Column.ColumnName, newTable.TableName);
						DropLiveColumnIndexes(newTable);
						DropLiveColumnConstraints(modification.Column, false);

						// SQL Server cannot alter a computed column in place, so it is dropped and
						// added again, whichever side is computed.
						if(modification.Column.IsComputed || modification.OldColumn.IsComputed)
						{
							RemoveColumn(newTable, modification.Column);
							AddColumn(modification.Column);
						}
						else
						{
							// Turning an existing column into an identity is refused outright;
							// DoComparison passes this exception on with its type kept.
							if(modification.Column.IsIdentity && !modification.OldColumn.IsIdentity)
								throw new Core.PrimaryKeyConversionException("Cannot change an existing column to an identity type");
							
							// A narrowing change within the same type group on a non-key,
							// non-identity column first gets data-trimming statements. For
							// example, VARCHAR(50) to VARCHAR(20) emits a LEFT(...,20) update
							// before the ALTER.
							if(!modification.Column.IsPrimaryKey
                                && !modification.Column.IsIdentity && modification.Column.Length < modification.OldColumn.Length
								&& AreCompatibleTypes(modification.Column, modification.OldColumn))
								TruncationSql(modification.Column);

							// Dropping an identity goes through drop-and-add, which
							// ProcessRemoveIdentity emits only when the table has no rows.
							if(modification.OldColumn.IsIdentity && !modification.Column.IsIdentity)
								ProcessRemoveIdentity(newTable, modification);
							else
								AlterColumn(modification.Column,modification.OldColumn);
						}
						modification.Processed = true;
					}
				}

			}
			
			for(int i = 0; i < m_columnsToModify.Count; i++)
			{
				Comparator.Core.ModifyColumn modification = m_columnsToModify.Column(i);
				if(!modification.Processed && modification.ModificationType == Comparator.Core.DbModification.Remove)
				{
					if(ignorePK && (modification.Column.IsPrimaryKey || modification.OldColumn.IsPrimaryKey))
						m_alteredPrimaryKeys.Add(modification.Column);
					else
					{
						// A removed column also listed in the new table's MarkedForDeath is
						// deferred to ProcessMarkedForDeath instead of being dropped here.
						Core.DbColumn column = newTable.MarkedForDeath.FirstOrDefault(o => o.ColumnName.Equals(modification.Column.ColumnName, StringComparison.InvariantCultureIgnoreCase));
						DropLiveColumnIndexes(newTable);
						DropLiveColumnConstraints(modification.Column, false);
						if(column != null)
						{
							// A key column, or an identity column in the key, being removed needs
							// the PK and the foreign keys that point at it dropped first.
							if(column.IsPrimaryKey || (column.IsIdentity
								&& oldTable.PrimaryKey.Columns.FirstOrDefault(o => o.ColumnName.Equals(column.ColumnName, StringComparison.InvariantCultureIgnoreCase)) != null))
								PrepareRemovePK(newTable, oldTable);
							// Recorded so the later column-level drop and
							// DropLiveColumnConstraints know which table the column belonged to.
							column.ParentTable = newTable.TableName;
							m_markedForDeath.Add(column);
						}
						else
							RemoveColumn(newTable, modification.Column);

						modification.Processed = true;
					}
				}
			}
		}
		
		/// <summary>
		/// Emits the before event, the key definition and the after event in that order. Taking the
		/// name off the dropped list tells later steps that the constraint exists again.
		/// </summary>
		private void AddPrimaryConstraint(Core.DbTable table, string constraintName)
		{
            log.DebugFormat("Adding PK constraint to table: {0}", table.TableName);
			AddSql(table.PrimaryKey.FireBeforeAddConstraintEvent(this));
			AddSql(m_generator.AddPrimaryConstraintDefinition(table));
			RemoveFromConstraintList(constraintName);
			AddSql(table.PrimaryKey.FireAfterAddConstraintEvent(this));
		}
		
		private bool ColumnListDiffer(Core.DbColumnList list1, Core.DbColumnList list2)
		{
			// Compares the two lists position by position: names ignoring case, plus sort
			// direction. For example, [A asc, B asc] against [B asc, A asc] differ at position 0.
			// The break is checked at the top of the next iteration, so both mismatches at one
			// position can be logged.
			bool differs = false;

			if(list1.Count != list2.Count)
				differs = true;
			else
			{
				for(int i = 0; i < list1.Count; i++)
				{
					if(differs) break;
					
					Core.DbColumn lhs = list1.Column(i);
					Core.DbColumn rhs = list2.Column(i);
					
					if(!lhs.ColumnName.Equals(rhs.ColumnName, StringComparison.InvariantCultureIgnoreCase))
					{
						log.DebugFormat("Column order has changed; expected {0} but got {1}", lhs.ColumnName, rhs.ColumnName);
						differs = true;
					}

					if(lhs.IsAscending != rhs.IsAscending)
					{
						log.DebugFormat("Column key {0} direction property has changed", rhs.ColumnName);
						differs = true;
					}
				}
			}
			return differs;
		}
		
		private void AddColumn(Core.DbColumn column)
		{
			// The event hooks return SQL text too; AddSql drops them when they are null or empty.
			log.DebugFormat("Adding column {0}", column.ColumnName);
			AddSql(column.FireBeforeAddColumnEvent(this));
			AddSql(m_generator.AddColumnDefinition(column));
			AddSql(column.FireAfterAddColumnEvent(this));
		}
		
		private void RemoveColumn(Core.DbTable table, Core.DbColumn column)
		{
			// Uses the table-level remove events and records the column name once in
			// m_droppedColumns. A column with an empty name produces nothing.
			log.DebugFormat("Removing column {0} from table {1}", column.ColumnName, table.TableName);
			if(!string.IsNullOrEmpty(column.ColumnName))
			{
				if(m_droppedColumns.FirstOrDefault(o => o.Equals(column.ColumnName,StringComparison.InvariantCultureIgnoreCase)) == null)
					m_droppedColumns.Add(column.ColumnName);
				AddSql(table.FireBeforeColumnRemoveEvent(this, column));
				AddSql(m_generator.DropColumnDefinition(column));
				AddSql(table.FireAfterColumnRemoveEvent(this, column));
			}
		}
		
		private void RemoveColumn(Core.DbColumn column)
		{
			// Variant for deferred drops, where only the column is at hand; it uses the
			// column-level events.
			if(!string.IsNullOrEmpty(column.ColumnName))
			{
				if(m_droppedColumns.FirstOrDefault(o => o.Equals(column.ColumnName,StringComparison.InvariantCultureIgnoreCase)) == null)
					m_droppedColumns.Add(column.ColumnName);
				AddSql(column.FireBeforeColumnRemoveEvent(this));
				AddSql(m_generator.DropColumnDefinition(column));
				AddSql(column.FireAfterColumnRemoveEvent(this));
			}
		}
		
		private void AlterColumn(Core.DbColumn newColumn, Core.DbColumn oldColumn)
		{
			// The generator gets both the new and old definitions to build the ALTER statement.
			log.DebugFormat("Altering column {0}", newColumn.ColumnName);
			AddSql(newColumn.FireBeforeColumnChangeEvent(this));
			AddSql(m_generator.AlterColumnDefinition(newColumn, oldColumn));
			AddSql(newColumn.FireAfterColumnChangeEvent(this));
		}

		private void DropLiveReferentialConstraints(string columnName, string tableName)
		{
			log.DebugFormat("Dropping FK constraints on column: {0} in table: {1}", columnName, tableName);
            // A column id of 0 is taken to mean the column is not in the live table, so nothing is
            // dropped. Each foreign key found is dropped on its own table, which may be another
            // table.
            int columnId = m_importer.ColumnId(tableName, columnName);
			if(columnId != 0)
			{
				Collection<Comparator.Core.ReferentialConstraint> constraints = m_importer.ColumnForeignKeys(tableName, columnId);
				for(int i = 0; i < constraints.Count; i++)
				{
					Comparator.Core.ReferentialConstraint constraint = constraints.ElementAt(i);
					RemoveConstraint(constraint.ForeignKeyTable, constraint.ConstraintName);
				}
			}
		}
		
		private void DropLiveColumnIndexes(Comparator.Core.DbTable table)
		{
			// Gathers from the importer the indexes and index-backed constraints of every updated
			// or removed column, not only the one being processed. It then drops all indexes,
			// followed by all constraints. Names already dropped are skipped by the helpers, so
			// repeat calls emit nothing new.
			Collection<string> indexNames = new Collection<string>();
			Collection<string> constraintNames = new Collection<string>();
			for(int i = 0; i < m_columnsToModify.Count; i++)
			{
				Comparator.Core.ModifyColumn modification = m_columnsToModify.Column(i);
				if(modification.ModificationType != Comparator.Core.DbModification.Add)
                {
					m_importer.ColumnIndexes(table, modification.Column, ref indexNames, ref constraintNames);
                }
			}
			
			for(int i = 0; i < indexNames.Count; i++)
                RemoveIndex(table.TableName, indexNames.ElementAt(i));
            for (int i = 0; i < constraintNames.Count; i++ )
                RemoveConstraint(table.TableName, constraintNames.ElementAt(i));
		}
		
		private bool AreCompatibleTypes(Core.DbColumn column1, Core.DbColumn column2)
		{
			// Two types are compatible when the dictionary puts their XType values in the same
			// group; only then does a shorter length lead to trimming.
			var dictionary = Core.DbDictionaryFactory.Dictionary();
			return dictionary.XTypeGroup(column1.XType) == dictionary.XTypeGroup(column2.XType);
		}
		
		private void TruncationSql(Core.DbColumn column)
		{
			// Picks clamp bounds from the new column's type. The text types get a LEFT trim to the
			// new length and leave hiValue empty, so the range clamp below is skipped. A SMALLINT
			// column gets two updates: values below -32768 are set to -32768 and values above
			// 32767 are set to 32767. Types not listed here emit nothing.
			string lowValue = string.Empty;
			string hiValue = string.Empty;
			string tableName = column.ParentTable;
			string cName = column.ColumnName;
			string datatype = column.DataType.ToUpper();
			
			if(datatype.Equals("SMALLDATETIME"))
			{
				lowValue = "'19000101'";
				hiValue = "'20790606'";
			}
			else if(datatype.Equals("SMALLINT"))
			{
				lowValue = "-32768";
				hiValue = "32767";
			}
			else if(datatype.Equals("TINYINT"))
			{
				lowValue = "0";
				hiValue = "255";
			}
			else if(datatype.Equals("SMALLMONEY"))
			{
				lowValue = "-214748.36";
				hiValue = "214748.36";
			}
			else if(datatype.Equals("VARCHAR") || datatype.Equals("NVARCHAR"))
			{
				lowValue = column.Length.ToString();
                string clause = "UPDATE {0} SET {1} = LEFT({2}, {3}) WHERE LEN({4}) > {5}";

                AddSql(string.Format(clause, tableName, cName, cName, lowValue, cName, lowValue));
			}
			
			// Both bounds are needed; this is true only for the four range types above.
			if(lowValue.Length > 0 && hiValue.Length > 0)
			{
                string clause1 = "UPDATE {0} SET {1} = {2} WHERE {3} < {4}";
                string clause2 = "UPDATE {0} SET {1} = {2} WHERE {3} > {4}";
					
                AddSql(string.Format(clause1, tableName, cName, lowValue, cName, lowValue));
				AddSql(string.Format(clause2, tableName, cName, hiValue, cName, hiValue));
			}
		}
		
		private void ProcessRemoveIdentity(Core.DbTable newTable, Comparator.Core.ModifyColumn modification)
		{
			// Runs only when the importer reports an empty table. With rows present, nothing is
			// emitted for this change, even though the caller still marks it processed.
			if(m_importer.RecordCount(newTable.TableName) == 0)
			{
				AddSql(modification.Column.FireBeforeColumnChangeEvent(this));
                DropLiveColumnIndexes(newTable);
                DropLiveColumnConstraints(modification.Column, false);
				RemoveColumn(newTable, modification.Column);
				AddColumn(modification.Column);
				AddSql(modification.Column.FireAfterColumnChangeEvent(this));
			}
		}
		
		private void RemoveFromConstraintList(string constraintName)
		{
			// Removes the first name that matches ignoring case; a name that is not listed is a
			// no-op.
			string value = m_droppedConstraints.FirstOrDefault(o => o.Equals(constraintName,StringComparison.InvariantCultureIgnoreCase));
			if(value != null)
				m_droppedConstraints.Remove(value);
		}
		
		private void RemoveFromIndexList(string indexName)
		{
			string value = m_droppedIndexes.FirstOrDefault(o => o.Equals(indexName,StringComparison.InvariantCultureIgnoreCase));
			if(value != null)
				m_droppedIndexes.Remove(value);
		}
		
		private void RemoveConstraint(string tableName, string constraintName)
		{
			// Each constraint name is dropped at most once per run. The test is on the name alone,
			// whatever table is given.
			if(m_droppedConstraints.FirstOrDefault(o => o.Equals(constraintName,StringComparison.InvariantCultureIgnoreCase)) == null)
			{
				m_droppedConstraints.Add(constraintName);
				AddSql(m_generator.DropConstraintDefinition(tableName,constraintName));
			}
		}
		
		private void RemoveIndex(string tableName, string indexName)
		{
			// Same one-drop-per-name rule for indexes.
			if(m_droppedIndexes.FirstOrDefault(o => o.Equals(indexName,StringComparison.InvariantCultureIgnoreCase)) == null)
			{
				m_droppedIndexes.Add(indexName);
				AddSql(m_generator.DropIndexDefinition(tableName, indexName));
			}
		}
		
		private void AddUniqueConstraint(Core.DbTable table, Core.UniqueKeyConstraint constraint)
		{
			// The name comes off the dropped list after the definition, so ReAddUKConstraints will
			// not add it again.
			AddSql(constraint.FireBeforeAddConstraintEvent(this));
			AddSql(m_generator.AddUniqueConstraintDefinition(table, constraint));
			RemoveFromConstraintList(constraint.ConstraintName);
			AddSql(constraint.FireAfterAddConstraintEvent(this));
		}
		
		private void AddIndex(Core.DbTable table, Core.DbIndex index)
		{
			// The name is cleared first so ReAddIndexes does not emit a second create for this
			// index.
			RemoveFromIndexList(index.IndexName);
			AddSql(index.FireBeforeAddIndexEvent(this));
			AddSql(m_generator.AddIndexConstraintDefinition(table, index));
			AddSql(index.FireAfterAddIndexEvent(this));
		}
		
		private void AddCheckConstraint(string tableName, Core.DbCheckConstraint constraint)
		{
			AddSql(constraint.FireBeforeAddConstraintEvent(this));
			RemoveFromConstraintList(constraint.ConstraintName);
			AddSql(m_generator.AddCheckConstraintDefinition(tableName, constraint));
			AddSql(constraint.FireAfterAddConstraintEvent(this));
		}
		
		private void AddReferentialConstraint(Core.ReferentialConstraint constraint)
		{
			AddSql(constraint.FireBeforeAddConstraintEvent(this));
			RemoveFromConstraintList(constraint.ConstraintName);
			AddSql(m_generator.AddReferentialConstraintDefinition(constraint));
			AddSql(constraint.FireAfterAddConstraintEvent(this));
		}
		
		private bool TableExists(Comparator.Core.DbTable table)
		{
			// An empty column list is the only sign of a missing table.
			return table.Columns.Count != 0;		
		}
		
		private void CompareColumns(Comparator.Core.DbTable newTable, Comparator.Core.DbTable oldTable)
		{
            // Builds the work list in three passes. Removed columns carry the old column as both
            // Column and OldColumn, so the remove pass can read OldColumn.IsPrimaryKey. Added
            // columns carry a null OldColumn, which the add pass never reads. Updated columns are
            // those that ColumnsMatch rejects. Each pass rewraps its failure with its own message
            // prefix before ProcessColumnModifications runs with key changes deferred.
            try
			{
				// Removed columns
				for(int i = 0; i < oldTable.Columns.Count; i++)
                {
					Comparator.Core.DbColumn oldColumn = oldTable.Columns.Column(i);
					if(newTable.Columns.FirstOrDefault(o => o.ColumnName.Equals(oldColumn.ColumnName, StringComparison.InvariantCultureIgnoreCase)) == null)
					{
						log.DebugFormat("Removing column {0}", oldColumn.ColumnName);
						m_columnsToModify.AddColumn(oldColumn, oldColumn, Comparator.Core.DbModification.Remove);
					}
				}
			}
			catch(Exception e)
			{
                log.Error("CompareColumns, delete column error", e);
                throw new Exception(string.Format("deleteColumn: {0}", e.Message));
			}
			try
			{
				// New column
				for(int i = 0; i < newTable.Columns.Count; i++)
				{
					Comparator.Core.DbColumn newColumn = newTable.Columns.Column(i);
					if(oldTable.Columns.FirstOrDefault(o => o.ColumnName.Equals(newColumn.ColumnName, StringComparison.InvariantCultureIgnoreCase)) == null)
					{
                        log.DebugFormat("Adding column {0}", newColumn.ColumnName);
						m_columnsToModify.AddColumn(newColumn, null, Comparator.Core.DbModification.Add);
					}
				}
			}
			catch(Exception e)
			{
                log.Error("CompareColumns, new column error", e);
                throw new Exception(string.Format("newColumn: {0}", e.Message));
			}
			
			try
			{
				// Altered columns
				for(int i = 0; i < newTable.Columns.Count; i++)
				{
					Comparator.Core.DbColumn newColumn = newTable.Columns.Column(i);
					Comparator.Core.DbColumn oldColumn = oldTable.Columns.FirstOrDefault(o => o.ColumnName.Equals(newColumn.ColumnName, StringComparison.InvariantCultureIgnoreCase));
					if(oldColumn != null)
                    {
						if(!ColumnsMatch(newColumn, oldColumn))
							m_columnsToModify.AddColumn(newColumn, oldColumn, Comparator.Core.DbModification.Update);
					}
				}
			}
			catch(Exception e)
			{
                log.Error("CompareColumns, alter column error", e);
                throw new Exception(string.Format("Column Alteration: {0}", e.Message));
			}
			
			// Now process any modifications
			ProcessColumnModifications(newTable, oldTable, true);
		}
		
		private void ReAddIndexes(Comparator.Core.DbTable table)
		{
			// Indexes removed from the new definition are not in this list, so they stay dropped;
			// only those still present and still marked dropped are created again.
			for(int i = 0; i < table.Indexes.Count; i++)
			{
				Comparator.Core.DbIndex index = table.Indexes.ElementAt(i);
				if(m_droppedIndexes.FirstOrDefault(o => o.Equals(index.IndexName,StringComparison.InvariantCultureIgnoreCase)) != null)
					AddIndex(table, index);
			}
		}
		
		private void ReAddUKConstraints(Comparator.Core.DbTable table)
		{
			// Same rule as ReAddIndexes, applied to unique constraints.
			for(int i = 0; i < table.UniqueConstraints.Count; i++)
			{
				Comparator.Core.UniqueKeyConstraint constraint = table.UniqueConstraints.ElementAt(i);
				if(m_droppedConstraints.FirstOrDefault(o => o.Equals(constraint.ConstraintName,StringComparison.InvariantCultureIgnoreCase)) != null)
					AddUniqueConstraint(table, constraint);
			}
		}
		
		private void DisableTriggers(Core.DbTable table)
		{
			// Only when there is output and the table asks for it: the disable statement goes to
			// the front and the enable statement to the end, so every statement runs with triggers
			// off.
			if(AlterationSql.Any() && table.RequiresTriggerDisabling)
			{
                log.DebugFormat("Disabling triggers for updates to {0}", table.TableName);
				m_alterationSql.Insert(0, m_generator.DisableAllTriggerDefinition(table.TableName));
				AddSql(m_generator.EnableAllTriggerDefinition(table.TableName));
			}
		}

        private bool ColumnsMatch(Core.DbColumn newColumn, Core.DbColumn oldColumn)
        {
            // A computed column is compared only by its text, taken from the old column's computed
            // extended property. For other columns, data type, identity, collation, length or
            // precision and scale, nullability and default are each checked; any mismatch gives
            // false, and every mismatch is logged.
            bool matches = true;
            if (newColumn.IsComputed)
            {
                if (!newColumn.ComputedText.Equals(oldColumn.GetExtendedPropertyValue(Core.DbColumn.ExtendedPropertyComputed)))
                {
                    log.DebugFormat("Column [{0}] computed text was changed", newColumn.ColumnName);
                    matches = false;
                }
            }
            else
            {
                if (!newColumn.DataType.Equals(oldColumn.DataType, StringComparison.InvariantCultureIgnoreCase))
                {
                    // Differently written type names still match when the dictionary maps both
                    // XType values to the same data name.
                    if (!Core.DbDictionaryFactory.Dictionary().DataName(newColumn.XType).Equals(Core.DbDictionaryFactory.Dictionary().DataName(oldColumn.XType), StringComparison.InvariantCultureIgnoreCase))
                    {
                        log.DebugFormat("Column [{0}] data type has changed was [{1}] now [{2}]", newColumn.ColumnName, oldColumn.DataType, newColumn.DataType);
                        matches = false;
                    }
                }

                // If the old column has a default and the new one
                //  does not, the existing default must be dropped.
                if (oldColumn.HasDefault())
                {
                    // This has a side effect during the compare: the live default is dropped at
                    // once, even if the column otherwise matches and gets no ALTER.
                    if (!newColumn.HasDefault())
                        DropLiveColumnConstraints(newColumn, true);
                }

                if (oldColumn.IsIdentity != newColumn.IsIdentity)
                {
                    log.DebugFormat("Column [{0}] identity field has changed", newColumn.ColumnName);
                    matches = false;
                }

                if (Core.DbDictionaryFactory.Dictionary().RequiresCollation(newColumn.DataType))
                {
                    // The collation strings are compared exactly, case included.
                    if (oldColumn.Collation != newColumn.Collation)
                    {
                        log.DebugFormat("Column [{0}] collation has changed", newColumn.ColumnName);
                        matches = false;
                    }
                }

                // Length and precision are exclusive here, so a type that requires a length never
                // has its precision or scale compared.
                if (Core.DbDictionaryFactory.Dictionary().RequiresLength(newColumn.DataType))
                {
                    if (newColumn.Length != oldColumn.Length)
                    {
                        log.DebugFormat("Column [{0}] length has changed", newColumn.ColumnName);
                        matches = false;
                    }
                }
                else if (Core.DbDictionaryFactory.Dictionary().RequiresPrecision(newColumn.DataType))
                {
                    if (newColumn.NumericPrecision != oldColumn.NumericPrecision || newColumn.NumericScale != oldColumn.NumericScale)
                    {
                        log.DebugFormat("Column [{0}] precision/scale has changed", newColumn.ColumnName);
                        matches = false;
                    }
                }

                if (newColumn.IsNullable != oldColumn.IsNullable)
                {
                    log.DebugFormat("Column [{0}] nullable has changed", newColumn.ColumnName);
                    matches = false;
                }

                // A new default counts as a change when its text differs ignoring case or when the
                // old column had none.
                if (newColumn.HasDefault())
                {
                    // Removal of a default is handled above
                    if (!newColumn.ColumnDefault.Equals(oldColumn.ColumnDefault, StringComparison.InvariantCultureIgnoreCase)
                        || !oldColumn.HasDefault())
                    {
                        log.DebugFormat("Column [{0}] default value has changed", newColumn.ColumnName);
                        matches = false;
                    }
                }
            }

            return matches;
        }

		private void DropLiveColumnConstraints(Comparator.Core.DbColumn column, bool defaultOnly)
		{
            // The importer returns the live constraint names for the column; the flag is passed
            // through and is set by ColumnsMatch when only a dropped default is wanted. Each name
            // is dropped against the column's ParentTable.
            Collection<string> constraintNames = m_importer.DropLiveColumnConstraints(column, defaultOnly);
			for(int i = 0; i < constraintNames.Count; i++)
            {
				string name = constraintNames.ElementAt(i);
				RemoveConstraint(column.ParentTable,name);
			}
		}
		
		private void DropLiveTableCheckConstraints(string tableName)
		{
			// Each live check constraint name on the table is dropped through RemoveConstraint,
			// which skips names already dropped.
			Collection<string> constraintNames = m_importer.DropLiveTableCheckConstraints(tableName);
			for(int i = 0; i < constraintNames.Count; i++)
			{
				string name = constraintNames.ElementAt(i);
				RemoveConstraint(tableName, name);
			}
		}
		
		#endregion
		
		#region Interfaces.IDbComparisonProducer
		
		public string DbName
		{
			// Returns the default database name from the last DoComparison call, or empty before
			// the first call.
			get {return m_dbName;}
		}
		
		public IEnumerable<string> AlterationSql
		{
			// The same list that DoComparison returns.
			get {return m_alterationSql;}
		}
		
		public void Clear()
		{
			// Resets the output, the work list and the dropped constraint and index names.
			// DoComparison calls it at the start of every run.
			ClearAlterationSql();
			m_columnsToModify.Clear();
			m_droppedConstraints.Clear();
			m_droppedIndexes.Clear();
		}
		
		public void ClearAlterationSql()
		{
			m_alterationSql.Clear();
		}

		public void AddSql(string sql)
		{
			// Null or empty text is ignored, so event hooks that return nothing add no lines.
			if(!string.IsNullOrEmpty(sql))
				m_alterationSql.Add(sql);
		}
		#endregion
	}
}
