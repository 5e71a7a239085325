/*
 * Builds the ordered list of SQL Server statements that turns a live table definition (oldTable)
 * into a desired one (newTable). DoComparison resets per-run state, then either emits a create
 * script when the live table has no columns, or runs the column, primary key, index, unique,
 * check, referential and extended property comparisons in that order, each appending to
 * m_alterationSql through AddSql. Column differences are queued in m_columnsToModify and applied
 * by ProcessColumnModifications, which asks the importer for live dependants and drops them first.
 * Drops are recorded in m_droppedConstraints and m_droppedIndexes so a recorded name is not
 * dropped twice, and later passes re-add objects dropped only as side effects.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RENDALOR.Database.Comparator.Interfaces;
using RENDALOR.Database.Comparator.Core;
using log4net;

namespace RENDALOR.Database.Comparator.Engines.MSSQL
{
    /// <summary>
    /// Implementation of IDbComparisonProducer specialized 
    /// for Microsoft SQL Server support.
    /// </summary>
    public class MSSQLComparisonProducer : IDbComparisonProducer
    {
        #region Fields

	    /// <summary>
	    /// Class-wide log4net logger; the Debug calls record which specific difference triggered
	    /// each statement, which is the main way to trace why a given statement was emitted.
	    /// </summary>
	    private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(MSSQLComparisonProducer));

        /// <summary>
        /// Database name given to the latest DoComparison call and exposed through DbName; it
        /// starts empty, and the importer is handed the same value on every run.
        /// </summary>
        private string m_dbName;

        /// <summary>
        /// Running output of the current comparison, in execution order. Everything is appended
        /// through AddSql except the trigger-disable statement, which DisableTriggers inserts at
        /// the front. DoComparison returns this same list object, so a later run's Clear empties
        /// and refills what an earlier caller is holding.
        /// </summary>
        private List<string> m_alterationSql;
        /// <summary>
        /// Columns whose drop is deferred: ProcessColumnModifications moves a removed column here
        /// when the new table lists it in MarkedForDeath, stamping its ParentTable, and
        /// ProcessMarkedForDeath later drops the column's live constraints and then the column
        /// itself.
        /// </summary>
        private DbColumnList m_markedForDeath;
        /// <summary>
        /// Columns held back by the first column pass (ignorePK true) because they are, or were,
        /// part of the primary key. A non-empty list makes ComparePrimaryConstraint rebuild the key
        /// even when both key definitions match; that method clears it once it gets past its early
        /// returns.
        /// </summary>
        private DbColumnList m_alteredPrimaryKeys;

        /// <summary>
        /// table producer engine
        /// </summary>
        private MSSQLTxtProducer m_producer;

        /// <summary>
        /// sql generator engine
        /// </summary>
        private MSSQLGenerator m_generator;

        /// <summary>
        /// table importer engine
        /// </summary>
        private MSSQLTableImporter m_importer;
        
        /// <summary>
        /// Work queue of column differences found by CompareColumns, each entry tagged Add, Update
        /// or Remove and carrying a Processed flag. ProcessColumnModifications consumes it,
        /// HasAlteredColumn reads its Update entries, and DropLiveColumnIndexes reads every non-Add
        /// entry.
        /// </summary>
        private ColumnWorkList m_columnsToModify;
        
        /// <summary>
        /// list of dropped constraints, ot be used to determine which constraints should be added
        /// </summary>
        private Collection<string> m_droppedConstraints;

        /// <summary>
        /// list of dropped indexes, to be used to determine which indexes should be added
        /// </summary>
        private Collection<string> m_droppedIndexes;

        /// <summary>
        /// Keep track of columns that are being dropped to prevent application of extended properties
        /// </summary>
        private Collection<string> m_droppedColumns;

        #endregion

        /// <summary>
        /// standard constructor
        /// </summary>
        /// <param name="connectionString">connection to use to get current definitions</param>
        public MSSQLComparisonProducer( String connectionString )
        {
            // Every collection starts empty. The importer is the only engine given the connection
            // string, and every live lookup in this class (foreign keys, column ids, column
            // indexes, record counts, live constraint names) goes through it.
            log.Debug( "MSSQLComparisonProducer constructor" );
            m_dbName = String.Empty;
            m_alterationSql = new List<string>();
            m_markedForDeath = new DbColumnList();
            m_alteredPrimaryKeys = new DbColumnList();

            m_producer = new MSSQLTxtProducer();
            m_generator = new MSSQLGenerator();
            m_importer = new MSSQLTableImporter( connectionString );
            m_columnsToModify = new ColumnWorkList();
            m_alterationSql.Clear();
            m_droppedConstraints = new Collection<string>();
            m_droppedIndexes = new Collection<string>();
            m_droppedColumns = new Collection<string>();
        }

        /// <summary>
        /// compares the primary key to the table.  Changes are noted in the alteration statement.
        /// </summary>
        /// <param name="newTable">desired (new) table</param>
        /// <param name="oldTable">current/live database table</param>
        /// <returns>number of differences</returns>
        public int ComparePrimaryConstraint( DbTable newTable, DbTable oldTable )
        {
            // hits counts only the re-add of a key, so a key that is dropped and not replaced
            // reports zero.
            int hits = 0;

            // Tables with different names are never compared; zero is returned, no statements are
            // added and m_alteredPrimaryKeys keeps its contents.
            if ( !String.Equals( newTable.TableName, oldTable.TableName, StringComparison.InvariantCultureIgnoreCase ) )
            {
                return hits;
            }
            
            // When neither side has key columns there is nothing to drop or add, even if the first
            // column pass held entries back.
            if ( newTable.PrimaryKey.Columns.Count == 0 && oldTable.PrimaryKey.Columns.Count == 0 )
            {
                return hits;
            }
            
            // Enters when a key column change was held back, or when ConstraintsDiffer finds a
            // difference in name, column count, clustering, fill factor, or column order and
            // direction. Example: old key (Id ASC), new key (Id ASC, Seq ASC) differ by count, so
            // the foreign keys pointing at the old key, then the old key itself, are dropped.
            if ( m_alteredPrimaryKeys.Count != 0 || ConstraintsDiffer( newTable.PrimaryKey, oldTable.PrimaryKey ) )
            {
                PrepareRemovePK( newTable, oldTable );
                // The second pass, with ignorePK false, applies the held-back entries and any
                // others still unprocessed, now that the key and the foreign keys referencing it
                // have been dropped.
                ProcessColumnModifications( newTable, oldTable, false );
                // A key is added back only if the new definition has both a name and at least one
                // column; otherwise the old key is dropped and nothing replaces it.
                if ( !String.IsNullOrEmpty( newTable.PrimaryKey.ConstraintName ) &&
                    newTable.PrimaryKey.Columns.Count != 0 )
                {
                    AddPrimaryConstraint( newTable );
                    hits++;
                }
            }
            // Reset so the next table does not inherit held-back key columns.
            m_alteredPrimaryKeys.Clear();
            return hits;
        }

        /// <summary>
        /// compares the unique constraints to the table.  Changes are noted in the alteration statement.
        /// </summary>
        /// <param name="newTable">desired (new) table</param>
        /// <param name="oldTable">current/live database table</param>
        /// <returns>number of differences</returns>
        public int CompareUniqueConstraints( DbTable newTable, DbTable oldTable )
        {
            int hits = 0;
            int constraintIndex;

            // find any constraint that was deleted
            constraintIndex = 0;
            // Three passes, each matching by case-insensitive constraint name: drop names missing
            // from the new table, add names missing from the live table, then drop and re-add
            // names present in both whose definitions differ. Every drop is issued against
            // newTable.TableName.
            while ( constraintIndex < oldTable.UniqueConstraints.Count )
            {
                UniqueKeyConstraint constraint = 
                    oldTable.UniqueConstraints.ElementAt( constraintIndex );

                // FirstOrDefault returns null when no new constraint has this name, which is the
                // signal that the constraint was removed.
                if ( newTable.UniqueConstraints.FirstOrDefault( x => x.ConstraintName.Equals(
                    constraint.ConstraintName, StringComparison.InvariantCultureIgnoreCase ) ) == null )
                {
                    hits++;
                    RemoveConstraint( newTable.TableName, constraint.ConstraintName );
                }
                constraintIndex++;
            }

            // find any constraint that was added
            constraintIndex = 0;
            while ( constraintIndex < newTable.UniqueConstraints.Count )
            {
                UniqueKeyConstraint constraint = 
                    newTable.UniqueConstraints.ElementAt( constraintIndex );

                // ignore the bad one
                if ( constraint.Columns.Count != 0 &&
                    oldTable.UniqueConstraints.FirstOrDefault( x => x.ConstraintName.Equals(
                    constraint.ConstraintName, StringComparison.InvariantCultureIgnoreCase ) ) == null )
                {
                    hits++;
                    AddUniqueConstraint( newTable, constraint );
                }

                constraintIndex++;
            }

            // find any constraint that was altered
            constraintIndex = 0;
            while ( constraintIndex < newTable.UniqueConstraints.Count )
            {
                UniqueKeyConstraint constraint = 
                    newTable.UniqueConstraints.ElementAt( constraintIndex );

                UniqueKeyConstraint tempConstraint =
                    oldTable.UniqueConstraints.FirstOrDefault( x => x.ConstraintName.Equals(
                    constraint.ConstraintName, StringComparison.InvariantCultureIgnoreCase ) );

                // Names found only in the new table were already added by the previous pass; this
                // pass only handles names present on both sides.
                if ( tempConstraint != null )
                {
                    if ( ConstraintsDiffer( constraint, tempConstraint ) )
                    {
                        hits++;
                        log.DebugFormat( "Unique key constraint [{0}] has changed", constraint.ConstraintName );

                        // drop any foreign keys that reference this field
                        for ( int index = 0; index < constraint.Columns.Count; index++ )
                        {
                            DropLiveReferentialConstraints( constraint.Columns.Column( index ).ColumnName, newTable.TableName );
                        }

                        // RemoveConstraint emits nothing if this name was already dropped during
                        // column processing. AddUniqueConstraint then takes the name out of
                        // m_droppedConstraints, so ReAddUKConstraints does not add it a second
                        // time.
                        RemoveConstraint( newTable.TableName, constraint.ConstraintName );
                        AddUniqueConstraint( newTable, constraint );
                    }
                }
                constraintIndex++;
            }
            return hits;
        }

        /// <summary>
        /// compares the indexes to the table.  Changes are noted in the alteration statement.
        /// </summary>
        /// <param name="newTable">desired (new) table</param>
        /// <param name="oldTable">current/live database table</param>
        /// <returns>number of differences</returns>
        public int CompareIndexes( DbTable newTable, DbTable oldTable )
        {
            int hits = 0;
            int indexIndex;

            // find any indexes that have been deleted
            indexIndex = 0;
            // Same three-pass structure as the unique constraints: indexes missing from the new
            // table are dropped, indexes missing from the live table are added, and indexes on
            // both sides are compared. Matching is by case-insensitive index name.
            while ( indexIndex < oldTable.Indexes.Count )
            {
                DbIndex index = oldTable.Indexes.ElementAt( indexIndex );

                if ( newTable.Indexes.FirstOrDefault( x => x.IndexName.Equals(
                    index.IndexName, StringComparison.InvariantCultureIgnoreCase ) ) == null )
                {
                    hits++;
                    RemoveIndex( newTable.TableName, index.IndexName );
                }
                indexIndex++;
            }

            // enumerate indexes looking for indexes that did not exist
            indexIndex = 0;
            while ( indexIndex < newTable.Indexes.Count )
            {
                DbIndex index = newTable.Indexes.ElementAt( indexIndex );

                //ignore the zero-length indexes
                if ( index.Columns.Count != 0 &&
                    oldTable.Indexes.FirstOrDefault( x => x.IndexName.Equals(
                    index.IndexName, StringComparison.InvariantCultureIgnoreCase ) ) == null )
                {
                    hits++;
                    // AddIndex first removes the name from m_droppedIndexes, so ReAddIndexes will
                    // not re-create it at the end of the run.
                    AddIndex( newTable, index );

                }
                indexIndex++;
            }

            // now discover which indexes require modification
            indexIndex = 0;
            while ( indexIndex < newTable.Indexes.Count )
            {
                DbIndex index = newTable.Indexes.ElementAt( indexIndex );

                DbIndex tempIndex =
                    oldTable.Indexes.FirstOrDefault( x => x.IndexName.Equals(
                    index.IndexName, StringComparison.InvariantCultureIgnoreCase ) );

                if ( tempIndex != null )
                {
                    // IndexesDiffer stops at the first difference, in this order: name, column
                    // count, uniqueness, clustering, fill factor, column list.
                    if ( IndexesDiffer( index, tempIndex ) )
                    {
                        hits++;
                        // If DropLiveColumnIndexes already dropped this index during column work,
                        // RemoveIndex emits nothing here and only the add follows.
                        RemoveIndex( newTable.TableName, tempIndex.IndexName );
                        AddIndex( newTable, index );
                    }
                    else
                    {
                        // it's the same but one of the columns may have changed
                        if ( HasAlteredColumn( index ) )
                        {
                            AddIndex( newTable, index );
                        }
                    }
                }

                indexIndex++;
            }
            return hits;
        }

        /// <summary>
        /// compares the checks constraints to the table.  Changes are noted in the alteration statement.
        /// </summary>
        /// <param name="newTable">desired (new) table</param>
        /// <param name="oldTable">current/live database table</param>
        /// <returns>number of differences</returns>
        public int CompareCheckConstraints( DbTable newTable, DbTable oldTable )
        {
            int hits = 0;
            int index;

            // find any constraint that was deleted
            index = 0;
            // Three passes keyed on case-insensitive constraint name: drop names missing from the
            // new table, add names missing from the live table, then re-check names present on
            // both sides.
            while ( index < oldTable.CheckConstraints.Count )
            {
                DbCheckConstraint constraint = 
                    oldTable.CheckConstraints.ElementAt( index );

                if ( newTable.CheckConstraints.FirstOrDefault( x => x.ConstraintName.Equals(
                    constraint.ConstraintName, StringComparison.InvariantCultureIgnoreCase ) ) == null )
                {
                    hits++;
                    RemoveConstraint( newTable.TableName, constraint.ConstraintName );
                }
                index++;
            }

            // find any constraint that was added
            index = 0;
            // Unlike unique constraints and indexes, a new check constraint is added with no
            // empty-definition filter.
            while ( index < newTable.CheckConstraints.Count )
            {
                DbCheckConstraint constraint = 
                    newTable.CheckConstraints.ElementAt( index );

                if ( oldTable.CheckConstraints.FirstOrDefault( x => x.ConstraintName.Equals(
                    constraint.ConstraintName, StringComparison.InvariantCultureIgnoreCase ) ) == null )
                {
                    hits++;
                    AddCheckConstraint( newTable.TableName, constraint );
                }
                index++;
            }

            // find any constraint that was altered
            index = 0;
            while ( index < newTable.CheckConstraints.Count )
            {
                DbCheckConstraint constraint = 
                    newTable.CheckConstraints.ElementAt( index );

                DbCheckConstraint tempConstraint =
                    oldTable.CheckConstraints.FirstOrDefault( x => x.ConstraintName.Equals(
                    constraint.ConstraintName, StringComparison.InvariantCultureIgnoreCase ) );

                if ( tempConstraint != null )
                {
                    // CheckConstraintsDiffer compares the clause text with a plain case-sensitive
                    // Equals, so "([Qty]>(0))" against "([qty]>(0))" counts as changed and
                    // produces a drop and a re-add.
                    if ( CheckConstraintsDiffer( constraint, tempConstraint ) )
                    {
                        hits++;
                        log.DebugFormat( "Check constraint [{0}] has changed", constraint.ConstraintName );
                        // The drop is skipped if the column pass already removed this name with
                        // the table's live check constraints; the add then goes ahead regardless.
                        RemoveConstraint( newTable.TableName, constraint.ConstraintName );
                        AddCheckConstraint( newTable.TableName, constraint );
                    }
                    else
                    {
                        // An unchanged check constraint is still re-added when it refers to an
                        // altered column, or when the column update path dropped it with the
                        // table's check constraints.
                        if ( HasAlteredColumn( constraint ) ||
                            m_droppedConstraints.FirstOrDefault( x => x.Equals( constraint.ConstraintName, StringComparison.InvariantCultureIgnoreCase ) ) != null )
                        {
                            // This re-add is not counted in hits. AddCheckConstraint removes the
                            // name from m_droppedConstraints, so a later check of that list no
                            // longer sees it.
                            AddCheckConstraint( newTable.TableName, constraint );
                        }
                    }
                }
                index++;
            }

            return hits;
        }

        /// <summary>
        /// compares the referential constraints to the table.  Changes are noted in the alteration statement.
        /// </summary>
        /// <param name="newTable">desired (new) table</param>
        /// <param name="oldTable">current/live database table</param>
        /// <returns>number of differences</returns>
        public int CompareReferentialConstraints( DbTable newTable, DbTable oldTable )
        {
            int hits = 0;
            int index;

            // find any constraint that was deleted
            index = 0;
            // Order here is delete, change, add, and all drops are issued against
            // newTable.TableName; when a referencing foreign key is re-added, the generator is
            // given only the constraint object.
            while ( index < oldTable.ReferentialConstraints.Count )
            {
                ReferentialConstraint constraint = 
                    oldTable.ReferentialConstraints.ElementAt( index );

                if ( newTable.ReferentialConstraints.FirstOrDefault( x => x.ConstraintName.Equals(
                    constraint.ConstraintName, StringComparison.InvariantCultureIgnoreCase ) ) == null )
                {
                    hits++;
                    log.DebugFormat("Constraint [{0}] not found in new table specification", constraint.ConstraintName);
                    RemoveConstraint( newTable.TableName, constraint.ConstraintName );
                }
                index++;
            }

            // find any constraint that was changed
            index = 0;
            while ( index < newTable.ReferentialConstraints.Count )
            {
                ReferentialConstraint constraint = 
                    newTable.ReferentialConstraints.ElementAt( index );

                ReferentialConstraint tempConstraint =
                    oldTable.ReferentialConstraints.FirstOrDefault( x => x.ConstraintName.Equals(
                    constraint.ConstraintName, StringComparison.InvariantCultureIgnoreCase ) );

                if ( tempConstraint != null )
                {
                    // ReferentialConstraintsDiffer stops at the first difference: name,
                    // primary-key table, foreign-key table, update rule, delete rule, primary
                    // columns, then foreign columns.
                    if ( ReferentialConstraintsDiffer( constraint, tempConstraint ) )
                    {
                        hits++;
                        log.DebugFormat( "Referential constraint [{0}] has changed", constraint.ConstraintName );
                        RemoveConstraint( newTable.TableName, constraint.ConstraintName );
                        AddReferentialConstraint( constraint );
                    }
                }
                index++;
            }

            // find any constraint that was added
            index = 0;
            while ( index < newTable.ReferentialConstraints.Count )
            {
                ReferentialConstraint constraint =
                    newTable.ReferentialConstraints.ElementAt( index );

                // A new foreign key is added only when both its primary and its foreign column
                // lists are non-empty; otherwise it is neither added nor counted.
                if ( constraint.PrimaryColumns.Count != 0 &&
                    constraint.ForeignColumns.Count != 0 )
                {
                    if ( oldTable.ReferentialConstraints.FirstOrDefault( x => x.ConstraintName.Equals(
                        constraint.ConstraintName, StringComparison.InvariantCultureIgnoreCase ) ) == null )
                    {
                        hits++;
                        AddReferentialConstraint( constraint );
                    }
                }
                index++;
            }

            return hits;
        }

        /// <summary>
        /// Walks only the columns of the new table, so columns that exist only in the live table
        /// are never visited. For each column: a property with no matching name on the live column,
        /// or on a column absent from the live table, is added; a changed value is updated; a
        /// property only on the live column is dropped, unless that column was dropped earlier in
        /// this run. Returns the number of differences.
        /// </summary>
        public int CompareExtendedProperties( DbTable newTable, DbTable oldTable )
        {
            int hits = 0;
            int index;
            for ( int columnIndex = 0; columnIndex < newTable.Columns.Count; columnIndex++ )
            {
                DbColumn fromColumn = newTable.Columns.Column( columnIndex );

                // A null toColumn means no live counterpart was found; every property of
                // fromColumn is then treated as new, and the deletion scan below is skipped.
                DbColumn toColumn = oldTable.Columns.Extract( fromColumn.ColumnName );

                // find new extended properties
                for ( index = 0; index < fromColumn.ExtendedPropertyCount(); index++ )
                {
                    ExtendedProperty prop = fromColumn.ExtendedProperties.ElementAt( index );
                    if ( toColumn == null || 
                        toColumn.ExtendedProperties.FirstOrDefault( x => x.Name.Equals(
                        prop.Name, StringComparison.InvariantCultureIgnoreCase ) ) == null )
                    {
                        hits++;
                        AddSql( m_generator.AddExtendedProperty( fromColumn, prop ) );
                    }
                    else
                    {
                        string value = toColumn.GetExtendedPropertyValue( prop.Name );
                        // The stored live value and the desired value are compared with an exact
                        // Equals, so any textual difference counts as a change.
                        if ( !value.Equals( prop.Value ) )
                        {
                            hits++;
                            // For computed columns the add form is emitted instead of the update
                            // form; the column pass drops and re-adds an updated computed column
                            // rather than altering it.
                            if ( fromColumn.IsComputed )
                            {
                                AddSql( m_generator.AddExtendedProperty( fromColumn, prop ) );
                            }
                            else
                            {
                                AddSql( m_generator.UpdateExtendedProperty( fromColumn, prop ) );
                            }
                        }
                    }
                }

                // find deleted extended properties
                // but, not if the column itself is being dropped
                if ( toColumn != null )
                {
                    for ( index = 0; index < toColumn.ExtendedPropertyCount(); index++ )
                    {
                        ExtendedProperty prop = toColumn.ExtendedProperties.ElementAt( index );

                        if ( fromColumn.ExtendedProperties.FirstOrDefault( x => x.Name.Equals(
                            prop.Name, StringComparison.InvariantCultureIgnoreCase ) ) == null )
                        {
                            // m_droppedColumns is filled by both RemoveColumn overloads, including
                            // the drop-and-re-add of computed and identity columns, so properties
                            // of those columns are not dropped here either.
                            if ( m_droppedColumns.FirstOrDefault( 
                                x => x.Equals( toColumn.ColumnName, StringComparison.InvariantCultureIgnoreCase ) ) == null )
                            {
                                hits++;
                                // The drop is generated with the new column object and the old
                                // property, since the property's name is all that is needed to
                                // remove it.
                                AddSql( m_generator.DropExtendedProperty( fromColumn, prop ) );
                            }
                        }
                    }
                }
            }

            return hits;
        }

        /// <summary>
        /// Mutates the table in place: every column whose XType requires a collation and which has
        /// none gets the table's collation. DoComparison runs this before CompareColumns so
        /// collations are compared with an explicit value rather than an empty one.
        /// </summary>
        private void SetCollation( DbTable table )
        {
            foreach ( DbColumn column in table.Columns )
            {
                if ( DbDictionaryFactory.Dictionary().RequiresCollation( column.XType ) )
                {
                    if ( String.IsNullOrEmpty( column.Collation ) )
                    {
                        column.Collation = table.Collation;
                    }
                }
            }
        }

        /// <summary>
        /// compares the newTable to the oldTable and returns an alteration string suitable for updating
        /// the oldTable to reflect the newTable.
        /// </summary>
        /// <param name="newTable">desired (new) table</param>
        /// <param name="oldTable">current/live database table</param>
        public IEnumerable<string> DoComparison( DbTable newTable, DbTable oldTable )
        {
            // Convenience overload that compares with an empty default database name.
            return DoComparison( newTable, oldTable, String.Empty );
        }

        public IEnumerable<string> DoComparison( DbTable newTable, DbTable oldTable, string defaultDatabase )
        {
            // The name is set on the importer before any comparison, because live lookups happen
            // during the column and constraint passes.
            m_dbName = defaultDatabase;
            m_importer.DbName = defaultDatabase;

            // Resets the output and the dropped-name lists; without this, statements and drop
            // records from the previous table would carry into this one.
            Clear();

            // Must run before CompareColumns, because ColumnsMatch compares collations.
            SetCollation( newTable );

            // A live table with zero columns is treated as nonexistent, so the full create script,
            // the indexes and the extended properties are emitted instead of alterations.
            if ( !TableExists( oldTable ) )
            {
                log.DebugFormat( "{0} does not exist, creating table", oldTable );
                // The before-event's return value is discarded; only the after-event's return
                // value is added to the script.
                newTable.FireBeforeTableAddEvent( this );
                AddSql( m_producer.CreateTable( newTable ) );
                AddSql( m_producer.CreateIndexes( newTable ) );
                AddSql( m_producer.CreateExtendedProperties( newTable ) );
                AddSql( newTable.FireAfterTableAddEvent( this ) );
            }
            else
            {
                log.DebugFormat( "{0} exists, checking table for changes", oldTable );

                try
                {
                    // Order matters: the column pass fills m_columnsToModify, which the key, index
                    // and check passes read, and the primary key pass runs the deferred second
                    // column pass. Each failure is logged and rethrown as a plain Exception that
                    // carries the table name and the inner message.
                    CompareColumns( newTable, oldTable );
                }
                catch ( Exception e )
                {
                    log.Error( String.Format( "Error loading column definitions ({0})", oldTable.TableName ), e );
                    throw new Exception( String.Format( "Error loading column definitions ({0}):  {1}", oldTable.TableName, e.Message ) );
                }

                try
                {
                    ComparePrimaryConstraint( newTable, oldTable );
                }
                catch ( PrimaryKeyConversionException pkce )
                {
                    log.Error( String.Format( "Error loading PK constraints ({0})", oldTable.TableName ), pkce );
                    throw pkce;
                }
                catch ( Exception e )
                {
                    log.Error( String.Format( "Error loading PK constraints ({0})", oldTable.TableName ), e );
                    throw new Exception( String.Format( "Error loading PK constraints ({0}):  {1}", oldTable.TableName, e.Message ) );
                }

                try
                {
                    CompareIndexes( newTable, oldTable );
                }
                catch ( Exception e )
                {
                    log.Error( String.Format( "Error loading index definitions ({0})", oldTable.TableName ), e );
                    throw new Exception( String.Format( "Error loading index definitions ({0}):  {1}", oldTable.TableName, e.Message ) );
                }

                try
                {
                    CompareUniqueConstraints( newTable, oldTable );
                }
                catch ( Exception e )
                {
                    log.Error( String.Format( "Error loading UK constraints ({0})", oldTable.TableName ), e );
                    throw new Exception( String.Format( "Error loading UK constraints ({0}):  {1}", oldTable.TableName, e.Message ) );
                }

                try
                {
                    CompareCheckConstraints( newTable, oldTable );
                }
                catch ( Exception e )
                {
                    log.Error( String.Format( "Error loading CHK constraints ({0})", oldTable.TableName ), e );
                    throw new Exception( String.Format( "Error loading CHK constraints ({0}):  {1}", oldTable.TableName, e.Message ) );
                }

                try
                {
                    CompareReferentialConstraints( newTable, oldTable );
                }
                catch ( Exception e )
                {
                    log.Error( String.Format( "Error loading FK constraints ({0})", oldTable.TableName ), e );
                    throw new Exception( String.Format( "Error loading FK constraints ({0}):  {1}", oldTable.TableName, e.Message ) );
                }

                try
                {
                    CompareExtendedProperties( newTable, oldTable );
                }
                catch ( Exception e )
                {
                    log.Error( String.Format( "Error checking extended properties ({0})", oldTable.TableName ), e );
                    throw new Exception( String.Format( "Error checking extended properties ({0}):  {1}", oldTable.TableName, e.Message ) );
                }

                // Indexes and unique constraints still in the dropped lists were removed as side
                // effects of column or key work and were not re-created by the comparison passes,
                // which clear names from the lists when they add them.
                ReAddIndexes( newTable );
                ReAddUKConstraints( newTable );

                // Runs last so the disable and enable statements surround the complete script.
                DisableTriggers( newTable );
            }

            return m_alterationSql;
        }

        /// <summary>
        /// Process any columns that are marked for death
        /// </summary>
        public void ProcessMarkedForDeath()
        {
            // Nothing in this class calls this method. Its statements are appended to the current
            // m_alterationSql, and the next DoComparison's Clear discards them.
            if ( m_markedForDeath.Count > 0 )
            {
                log.InfoFormat( "Processing {0} columns marked for removal", m_markedForDeath.Count.ToString() );
                for ( int index = 0; index < m_markedForDeath.Count; index++ )
                {
                    DbColumn column = m_markedForDeath.Column( index );
                    // The column's ParentTable, stamped when it was queued, tells the live
                    // constraint drops which table to use; the table-less RemoveColumn overload
                    // then raises the column's own events.
                    DropLiveColumnConstraints( column, false );
                    RemoveColumn( column );
                }
            }
        }

        #region Properties
        /// <summary>
        /// Returns the value given to the latest DoComparison call, or an empty string before the
        /// first call.
        /// </summary>
        public string DbName
        {
            get { return m_dbName; }
        }
        /// <summary>
        /// Exposes the live output list itself; DisableTriggers uses it to test whether any
        /// statement was produced.
        /// </summary>
        public IEnumerable<string> AlterationSql
        {
            get { return m_alterationSql; }

        }
        #endregion

        #region Private Methods
        /// <summary>
        /// resets this object to initial state
        /// </summary>
        public void Clear()
        {
            // Leaves m_markedForDeath, m_alteredPrimaryKeys and m_droppedColumns untouched; those
            // keep their contents across calls.
            ClearAlterationSql();
            m_columnsToModify.Clear();
            m_droppedConstraints.Clear();
            m_droppedIndexes.Clear();
        }

        /// <summary>
        /// resets the sql list
        /// </summary>
        public void ClearAlterationSql()
        {
            m_alterationSql.Clear();
        }

        /// <summary>
        /// adds sql to the running list
        /// </summary>
        /// <param name="sql">sql to add</param>
        public void AddSql( string sql )
        {
            // Null or empty strings are skipped, so event handlers and generator methods that
            // return nothing add no blank entries.
            if (!String.IsNullOrEmpty(sql))
                m_alterationSql.Add( sql );
        }

        /// <summary>
        /// compares the constraints and notes any changes
        /// </summary>
        /// <param name="newConstraint">object defining modified table constraint</param>
        /// <param name="oldConstraint">object defining original table constraint</param>
        private bool ConstraintsDiffer( UniqueKeyConstraint newConstraint, UniqueKeyConstraint oldConstraint )
        {
            // The first difference wins, checked in the order name, column count, clustering, fill
            // factor, column list, and only that reason is logged. Example: same name, two columns
            // each, both clustered, fill factor 80 against 90: the fill factor is logged and true
            // is returned without comparing columns.
            bool changed = false;

            string constraintName = newConstraint.ConstraintName;

            if ( !String.Equals( newConstraint.ConstraintName, oldConstraint.ConstraintName, StringComparison.InvariantCultureIgnoreCase ) )
            {
                log.DebugFormat( "Constraint [{0}] name has changed.", constraintName );
                changed = true;
            }
            else if ( newConstraint.Columns.Count != oldConstraint.Columns.Count )
            {
                log.DebugFormat( "Constraint [{0}] column count has changed.", constraintName );
                changed = true;
            }
            else if ( !newConstraint.IsClustered.Equals( oldConstraint.IsClustered ) )
            {
                log.DebugFormat( "Constraint [{0}] clustering has changed.", constraintName );
                changed = true;
            }
            else if ( !newConstraint.FillFactor.Equals( oldConstraint.FillFactor ) )
            {
                log.DebugFormat( "Constraint [{0}] fill factor has changed.", constraintName );
                changed = true;
            }
            else if ( ColumnListDiffer( newConstraint.Columns, oldConstraint.Columns ) )
            {
                log.DebugFormat( "Constraint [{0}] column list has changed.", constraintName );
                changed = true;
            }

            return changed;
        }

        /// <summary>
        /// determines existing references to existing pk constraint and removes them
        /// </summary>
        /// <param name="oldTable">The table with the matching pk constraint dependencies</param>
        private void PrepareRemovePK( DbTable newTable, DbTable oldTable )
        {
            // Every foreign key the importer reports against the live key is dropped on its own
            // ForeignKeyTable, then the key itself if the live key has a name. All drops go
            // through RemoveConstraint, so calling this twice in one run (from a column removal
            // and again from ComparePrimaryConstraint) emits each drop once.
            log.DebugFormat( "Preparing removal of PK {0}", oldTable.PrimaryKey.ConstraintName );
            Collection<ReferentialConstraint> constraints =
                m_importer.ConstraintForeignKeys( newTable.TableName, oldTable.PrimaryKey );

            for ( int constraintIndex = 0; constraintIndex < constraints.Count; constraintIndex++ )
            {
                ReferentialConstraint constraint = constraints.ElementAt<ReferentialConstraint>( constraintIndex );
                RemoveConstraint( constraint.ForeignKeyTable, constraint.ConstraintName );
            }
            
            if ( !String.IsNullOrEmpty( oldTable.PrimaryKey.ConstraintName ) )
            {
                RemoveConstraint( newTable.TableName, oldTable.PrimaryKey.ConstraintName );
            }
        }

        /// <summary>
        /// run through any column modifications taking care of the details
        /// </summary>
        private void ProcessColumnModifications( DbTable newTable, DbTable oldTable, bool ignorePK )
        {
            // Three passes over m_columnsToModify, in the order adds, updates, removals, each
            // skipping entries already marked Processed. With ignorePK true, entries touching a
            // key column stay unprocessed and go into m_alteredPrimaryKeys; with false, all
            // remaining entries are applied. Processed is set only after statements are emitted or
            // the drop is deferred, which is what lets the second call pick up the held-back
            // entries.
            log.Debug( "Processing column modifications" );
            // add columns to table first
            for ( int index = 0; index < m_columnsToModify.Count; index++ )
            {
                ModifyColumn modification = m_columnsToModify.Column( index );
                if ( !modification.Processed )
                {
                    if ( modification.ModificationType == DbModification.Add )
                    {
                        // For Add entries OldColumn is null (CompareColumns queues them that way),
                        // so only the new column's key flag is read.
                        if ( ignorePK && modification.Column.IsPrimaryKey )
                        {
                            m_alteredPrimaryKeys.Add( modification.Column );
                        }
                        else
                        {
                            AddColumn( modification.Column );
                            modification.Processed = true;
                        }
                    }
                }
            }

            // drop any table-level check constraints
            // (even though we don't intend on altering the columns...)
            if ( m_columnsToModify.UnprocessedAlterationCount() != 0 )
            {
                DropLiveTableCheckConstraints( newTable.TableName );
            }

            // update any columns that exist but are different
            for ( int index = 0; index < m_columnsToModify.Count; index++ )
            {
                ModifyColumn modification = m_columnsToModify.Column( index );
                if ( !modification.Processed )
                {
                    if ( modification.ModificationType == DbModification.Update )
                    {
                        // Both flags are checked, so a column joining or leaving the key is held
                        // back, not just one that stays a key column.
                        if ( ignorePK && ( modification.Column.IsPrimaryKey || modification.OldColumn.IsPrimaryKey ) )
                        {
                            m_alteredPrimaryKeys.Add( modification.Column );
                        }
                        else
                        {
                            // Before the column is touched: foreign keys tied to it, then indexes
                            // over every non-Add column in the queue, then its own live
                            // constraints. Each helper dedupes through the dropped lists, so
                            // repeating this for several updated columns emits each drop once.
                            DropLiveReferentialConstraints( modification.Column.ColumnName, newTable.TableName );
                            DropLiveColumnIndexes( newTable );
                            DropLiveColumnConstraints( modification.Column, false );
                            // A computed column on either side is never altered in place; it is
                            // dropped and added again from the new definition.
                            if ( modification.Column.IsComputed == true ||
                                modification.OldColumn.IsComputed == true )
                            {
                                RemoveColumn( newTable, modification.Column );
                                AddColumn( modification.Column );
                            }
                            else
                            {
                                if ( modification.Column.IsIdentity && !modification.OldColumn.IsIdentity )
                                {
                                    // Aborts the whole run, leaving any statements already in
                                    // m_alterationSql with no caller receiving them from this
                                    // call.
                                    throw new PrimaryKeyConversionException( "Cannot change an existing column to an identity type" );
                                }
                                else
                                {
                                    // Example: VARCHAR(50) becoming VARCHAR(20) on a non-key,
                                    // non-identity column in the same type group emits UPDATE t
                                    // SET c = LEFT(c, 20) WHERE LEN(c) > 20 before the ALTER.
                                    if ( !modification.Column.IsPrimaryKey &&
                                        !modification.Column.IsIdentity &&
                                        modification.Column.Length < modification.OldColumn.Length &&
                                        AreCompatibleTypes( modification.Column, modification.OldColumn ) )
                                    {
                                        TruncationSql( modification.Column );
                                    }
                                    if ( modification.OldColumn.IsIdentity && !modification.Column.IsIdentity )
                                    {
                                        // Dropping the identity property takes the drop-and-re-add
                                        // route instead of an ALTER.
                                        ProcessRemoveIdentity( newTable, modification );
                                    }
                                    else
                                    {
                                        AlterColumn( modification.Column, modification.OldColumn );
                                    }
                                }
                            }
                            modification.Processed = true;
                        }
                    }
                }
            }

            // now remove any columns that need removal
            for ( int index = 0; index < m_columnsToModify.Count; index++ )
            {
                ModifyColumn modification = m_columnsToModify.Column( index );
                if ( !modification.Processed )
                {
                    if ( modification.ModificationType == DbModification.Remove )
                    {
                        if ( ignorePK && ( modification.Column.IsPrimaryKey || modification.OldColumn.IsPrimaryKey ) )
                        {
                            m_alteredPrimaryKeys.Add( modification.Column );
                        }
                        else
                        {
                            // Null unless the new table lists this column in MarkedForDeath; that
                            // list decides between deferring the drop and dropping it now.
                            DbColumn deadColumn = 
                                newTable.MarkedForDeath.FirstOrDefault( 
                                x => x.ColumnName.Equals(
                                modification.Column.ColumnName,
                                StringComparison.InvariantCultureIgnoreCase ) );

                            DropLiveColumnIndexes( newTable );
                            DropLiveColumnConstraints( modification.Column, false );

                            if ( deadColumn != null )
                            {
                                // A queued PK column, or an identity column in the PK, first has its
                                // PK and referencing FKs dropped, so that the later drop of the column
                                // can succeed.
                                if ( deadColumn.IsPrimaryKey || ( deadColumn.IsIdentity &&
                                    oldTable.PrimaryKey.Columns.FirstOrDefault( x => x.ColumnName.Equals( deadColumn.ColumnName, StringComparison.InvariantCultureIgnoreCase ) ) != null ) )
                                {
                                    PrepareRemovePK( newTable, oldTable );
                                }
                                // ParentTable is stamped here because ProcessMarkedForDeath
                                // receives bare columns and needs the table name for the live
                                // constraint drops.
                                deadColumn.ParentTable = newTable.TableName;
                                m_markedForDeath.Add( deadColumn );
                            }
                            else
                            {
                                // Unmarked columns are dropped immediately, after the index and
                                // constraint drops above.
                                RemoveColumn( newTable, modification.Column );
                            }
                            modification.Processed = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// adds the alteration statement to the running list
        /// </summary>
        /// <param name="table">table receiving the primary key constraint</param>
        private void AddPrimaryConstraint( DbTable table )
        {
            // The key name leaves m_droppedConstraints after its add statement is emitted, so the
            // dropped-name list keeps only constraints still missing.
            log.DebugFormat( "Adding PK constraint to table: {0}", table.TableName );
            AddSql( table.PrimaryKey.FireBeforeAddConstraintEvent( this ) );
            AddSql( m_generator.AddPrimaryConstraintDefinition( table ) );
            RemoveFromConstraintList( table.PrimaryKey.ConstraintName );
            AddSql( table.PrimaryKey.FireAfterAddConstraintEvent( this ) );
        }

        /// <summary>
        /// checks for list differences and notes the necessary alterations
        /// </summary>
        private bool ColumnListDiffer( DbColumnList list1, DbColumnList list2 )
        {
            // Positional comparison: lists match only when their counts are equal and each
            // position has the same column name (case-insensitive) and sort direction. Example:
            // (A, B) against (B, A) differs at position 0. The break at the top of the loop stops
            // after the first differing position, but both checks at that position may log.
            bool changed = false;

            if ( list1.Count != list2.Count )
            {
                changed = true;
            }
            else
            {
                for ( int index = 0; index < list1.Count; index++ )
                {
                    if ( changed )
                    {
                        break;
                    }
                    DbColumn column1 = list1.Column( index );
                    DbColumn column2 = list2.Column( index );
                    if ( !String.Equals( column1.ColumnName, column2.ColumnName, StringComparison.InvariantCultureIgnoreCase ) )
                    {
                        log.DebugFormat( "Column order has changed; expected {0} but got {1}", column1.ColumnName, column2.ColumnName );
                        changed = true;
                    }
                    if ( column1.IsAscending != column2.IsAscending )
                    {
                        log.DebugFormat( "Column key {0} direction property has changed", column2.ColumnName );
                        changed = true;
                    }
                }
            }
            return changed;
        }

        private void AddColumn( DbColumn column )
        {
            // The generated ADD is wrapped by the column's before and after event output, each
            // skipped by AddSql when empty.
            log.DebugFormat( "Adding column {0}", column.ColumnName );
            AddSql( column.FireBeforeAddColumnEvent( this ) );
            AddSql( m_generator.AddColumnDefinition( column ) );
            AddSql( column.FireAfterAddColumnEvent( this ) );
        }

        /// <summary>
        /// An empty column name emits nothing. Otherwise the name is recorded once
        /// (case-insensitively) in m_droppedColumns so CompareExtendedProperties does not emit
        /// property drops for it. This overload raises the table's remove events; the overload
        /// below raises the column's own.
        /// </summary>
        private void RemoveColumn( DbTable table, DbColumn column )
        {
            log.DebugFormat( "Removing column {0} from table {1}", column.ColumnName, table.TableName );

            if ( !String.IsNullOrEmpty( column.ColumnName ) )
            {
                if ( m_droppedColumns.FirstOrDefault( x => x.Equals( column.ColumnName, StringComparison.InvariantCultureIgnoreCase ) ) == null )
                    m_droppedColumns.Add( column.ColumnName );
                AddSql( table.FireBeforeColumnRemoveEvent( this, column ) );
                AddSql( m_generator.DropColumnDefinition( column ) );
                AddSql( table.FireAfterColumnRemoveEvent( this, column ) );
            }
        }

        /// <summary>
        /// Same as the overload above, but the events come from the column itself, which is what
        /// ProcessMarkedForDeath needs when it holds only the column.
        /// </summary>
        private void RemoveColumn( DbColumn column )
        {
            if ( !String.IsNullOrEmpty( column.ColumnName ) )
            {
                if ( m_droppedColumns.FirstOrDefault( x => x.Equals( column.ColumnName, StringComparison.InvariantCultureIgnoreCase ) ) == null )
                    m_droppedColumns.Add( column.ColumnName );
                AddSql( column.FireBeforeColumnRemoveEvent( this ) );
                AddSql( m_generator.DropColumnDefinition( column ) );
                AddSql( column.FireAfterColumnRemoveEvent( this ) );
            }
        }

        /// <summary>
        /// The generator receives both definitions, so it can build the ALTER from the new column
        /// with the old one available for comparison.
        /// </summary>
        private void AlterColumn( DbColumn newColumn, DbColumn oldColumn )
        {
            log.DebugFormat( "Altering column {0}", newColumn.ColumnName );
            AddSql( newColumn.FireBeforeColumnChangeEvent( this ) );
            AddSql( m_generator.AlterColumnDefinition( newColumn, oldColumn ) );
            AddSql( newColumn.FireAfterColumnChangeEvent( this ) );
        }

        private void DropLiveTableReferentialConstraints( string columnName, string tableName )
        {
            // Each foreign key the importer's TableForeignKeys returns for this table and column
            // is dropped on its own ForeignKeyTable.
            Collection<ReferentialConstraint> constraints =
                m_importer.TableForeignKeys( tableName, columnName );

            for ( int constraintIndex = 0; constraintIndex < constraints.Count; constraintIndex++ )
            {
                ReferentialConstraint constraint = constraints.ElementAt<ReferentialConstraint>( constraintIndex );
                RemoveConstraint( constraint.ForeignKeyTable, constraint.ConstraintName );
            }
        }

        private void DropLiveReferentialConstraints( string columnName, string tableName )
        {
            log.DebugFormat( "Dropping FK constraints on column: {0} in table: {1}", columnName, tableName );
            // A column id of 0 skips the column-level lookup, but the table-level lookup below
            // still runs.
            int columnId = m_importer.ColumnId( tableName, columnName );
            if ( columnId != 0 )
            {
                Collection<ReferentialConstraint> constraints =
                    m_importer.ColumnForeignKeys( tableName, columnId );

                for ( int constraintIndex = 0; constraintIndex < constraints.Count; constraintIndex++ )
                {
                    ReferentialConstraint constraint = constraints.ElementAt<ReferentialConstraint>( constraintIndex );
                    RemoveConstraint( constraint.ForeignKeyTable, constraint.ConstraintName );
                }
            }

            // The arguments are passed in the order (columnName, tableName), matching this
            // method's own parameter order.
            DropLiveTableReferentialConstraints( columnName, tableName );
        }

        /// <summary>
        /// Collects, through the importer, the indexes and index-backed constraints on every
        /// non-Add column in the work queue, not just the column being changed, then drops them.
        /// Add entries are skipped because those columns exist only in the new definition. The two
        /// collections are passed by reference and accumulate across columns.
        /// </summary>
        private void DropLiveColumnIndexes( DbTable table )
        {
            Collection<string> indexes = new Collection<string>();
            Collection<string> constraints = new Collection<string>();

            for ( int index = 0; index < m_columnsToModify.Count; index++ )
            {
                ModifyColumn modification = m_columnsToModify.Column( index );
                if ( modification.ModificationType != DbModification.Add )
                {
                    m_importer.ColumnIndexes( table, modification.Column, ref indexes, ref constraints );
                }
            }
            for ( int index = 0; index < indexes.Count; index++ )
            {
                RemoveIndex( table.TableName, indexes.ElementAt<string>( index ) );
            }
            for ( int index = 0; index < constraints.Count; index++ )
            {
                RemoveConstraint( table.TableName, constraints.ElementAt<string>( index ) );
            }
        }

        /// <summary>
        /// checks if the two columns are of compatible types (both character or both numeric)
        /// </summary>
        private bool AreCompatibleTypes( DbColumn column1, DbColumn column2 )
        {
            // Equality of the data dictionary's groups for the two XTypes is the whole test; it
            // decides whether TruncationSql runs before a narrowing ALTER.
            return DbDictionaryFactory.Dictionary().XTypeGroup( column1.XType )
                == DbDictionaryFactory.Dictionary().XTypeGroup( column2.XType );
        }

        /// <summary>
        /// adds sql to check for data that will be lost due to truncation
        /// on a table alteration
        /// </summary>
        /// <param name="column">modified column to examine</param>
        private void TruncationSql( DbColumn column )
        {
            /* truncation SQL would consist of (for CHAR):
             *  UPDATE [tablename] SET [columnname] = left([columnname],[newlength])
             *      WHERE len([columnname]) > [newlength]
             * (for numeric)
             *  UPDATE [tablename] SET [columnname] = [minvalue] WHERE [columnname] < [minvalue]
             *  UPDATE [tablename] SET [columnname] = [maxvalue] WHERE [columnname] > [maxvalue]
             */

            string minString = String.Empty;
            // The min and max strings are both set only for the fixed-range types; the VARCHAR
            // branch sets only minString (to the new length), so the clamping block below is
            // skipped for it.
            string maxString = String.Empty;
            string parentTable = column.ParentTable;
            string columnName = column.ColumnName;
            // Upper-cased so the type comparisons below ignore case; any type not listed here
            // produces no statement.
            string dataType = column.DataType.ToUpper();

            // build/get the various values
            if ( dataType.Equals( "SMALLDATETIME" ) )
            {
                minString = "'19000101'";
                maxString = "'20790606'";
            }
            else if ( dataType.Equals( "SMALLINT" ) )
            {
                minString = "-32768";
                maxString = "32767";
            }
            else if ( dataType.Equals( "TINYINT" ) )
            {
                minString = "0";
                maxString = "255";
            }
            else if ( dataType.Equals( "SMALLMONEY" ) )
            {
                minString = "-214748.36";
                maxString = "214748.36";
            }
            else if ( dataType.Equals( "VARCHAR" ) || dataType.Equals( "NVARCHAR" ) )
            {
                minString = column.Length.ToString();
                // Example: a column with the new length 20 gives UPDATE t SET c = LEFT(c, 20)
                // WHERE LEN(c) > 20.
                AddSql( string.Format( "UPDATE {0} SET {1} = LEFT({2}, {3}) WHERE LEN({4}) > {5}",
                    parentTable, columnName, columnName, minString, columnName, minString ) );
            }

            // build the min/max value sql
            if ( minString.Length > 0 && maxString.Length > 0 )
            {
                // Example for SMALLINT: UPDATE t SET c = -32768 WHERE c < -32768, then UPDATE t
                // SET c = 32767 WHERE c > 32767.
                AddSql( String.Format( "UPDATE {0} SET {1} = {2} WHERE {3} < {4}",
                    parentTable, columnName, minString, columnName, minString ) );
                AddSql( String.Format( "UPDATE {0} SET {1} = {2} WHERE {3} > {4}",
                    parentTable, columnName, maxString, columnName, maxString ) );
            }
        }

        /// <summary>
        /// removes an identity from a column which is (supposedly) safe to be null
        /// </summary>
        /// <param name="modification">Modification to use</param>
        private void ProcessRemoveIdentity( DbTable newTable, ModifyColumn modification )
        {
            // Only when the importer reports zero rows is the column dropped and re-added without
            // identity, with indexes and constraints dropped first and the column change events
            // around it. With rows present, no statement is emitted for the column.
            if ( m_importer.RecordCount( newTable.TableName ) == 0 )
            {
                AddSql( modification.Column.FireBeforeColumnChangeEvent( this ) );
                DropLiveColumnIndexes( newTable );
                DropLiveColumnConstraints( modification.Column, false );
                RemoveColumn( newTable, modification.Column );
                AddColumn( modification.Column );
                AddSql( modification.Column.FireAfterColumnChangeEvent( this ) );
            }
        }

        private void RemoveFromConstraintList( string constraintName )
        {
            // Removes the stored spelling that matches case-insensitively; a name not in the list
            // is ignored. Each constraint add calls this, so a re-created constraint no longer
            // counts as dropped.
            string existing = m_droppedConstraints.FirstOrDefault( x => x.Equals( constraintName, StringComparison.InvariantCultureIgnoreCase ) );
            if ( existing != null )
                m_droppedConstraints.Remove( existing );
        }

        private void RemoveFromIndexList( string indexName )
        {
            // Index counterpart of the constraint-list removal; AddIndex calls it so ReAddIndexes
            // skips indexes that were already re-created.
            string existing = m_droppedIndexes.FirstOrDefault( x => x.Equals( indexName, StringComparison.InvariantCultureIgnoreCase ) );
            if ( existing != null )
                m_droppedIndexes.Remove( existing );
        }

        /// <summary>
        /// adds the alteration statement to the running list and records the constraint
        /// to identify other instances that record both as a named constraint and as an
        /// index instead of indexes
        /// </summary>
        /// <param name="tableName">Name of the table with the constraint to drop</param>
        /// <param name="constraintName">name of the constraint belonging to the table to drop</param>
        private void RemoveConstraint( string tableName, string constraintName )
        {
            // Drops are deduplicated by case-insensitive name. Example: a foreign key returned by
            // both ColumnForeignKeys and TableForeignKeys is dropped once. A name taken out of the
            // list by a later add can be dropped again.
            if ( m_droppedConstraints.FirstOrDefault( x => x.Equals( constraintName, StringComparison.InvariantCultureIgnoreCase ) ) == null )
            {
                m_droppedConstraints.Add( constraintName );
                AddSql( m_generator.DropConstraintDefinition( tableName, constraintName ) );
            }
        }

        /// <summary>
        /// adds the alteration statement to the running list and records the index
        /// to identify other instances that record both as a named constraint and as an
        /// index instead of indexes
        /// </summary>
        /// <param name="tableName">Name of the table with the index to drop</param>
        /// <param name="indexName">name of the index belonging to the table to drop</param>
        private void RemoveIndex( string tableName, string indexName )
        {
            // Same deduplication as RemoveConstraint, but tracked in m_droppedIndexes, which
            // ReAddIndexes reads at the end of the run.
            if ( m_droppedIndexes.FirstOrDefault( x => x.Equals( indexName, StringComparison.InvariantCultureIgnoreCase ) ) == null )
            {
                m_droppedIndexes.Add( indexName );
                AddSql( m_generator.DropIndexDefinition( tableName, indexName ) );
            }
        }

        /// <summary>
        /// adds the alteration statement to the running list
        /// </summary>
        /// <param name="table">table that is going to receive the new constraint</param>
        /// <param name="constraint">object defining table constraint</param>
        private void AddUniqueConstraint( DbTable table, UniqueKeyConstraint constraint )
        {
            // The name leaves m_droppedConstraints once the add is emitted, so ReAddUKConstraints
            // will not add it again.
            AddSql( constraint.FireBeforeAddConstraintEvent( this ) );
            AddSql( m_generator.AddUniqueConstraintDefinition( table, constraint ) );
            RemoveFromConstraintList( constraint.ConstraintName );
            AddSql( constraint.FireAfterAddConstraintEvent( this ) );
        }

        /// <summary>
        /// adds the alteration statement to the running list
        /// </summary>
        /// <param name="index">object defining table index</param>
        private void AddIndex( DbTable table, DbIndex index )
        {
            // Clearing the dropped record first keeps ReAddIndexes from adding the same index a
            // second time.
            RemoveFromIndexList( index.IndexName );
            AddSql( index.FireBeforeAddIndexEvent( this ) );
            AddSql( m_generator.AddIndexConstraintDefinition( table, index ) );
            AddSql( index.FireAfterAddIndexEvent( this ) );
        }

        /// <summary>
        /// compares the indexes and notes any changes
        /// </summary>
        /// <param name="newIndex">object defining modified table index</param>
        /// <param name="oldIndex">object defining original table index</param>
        private bool IndexesDiffer( DbIndex newIndex, DbIndex oldIndex )
        {
            // Same first-difference approach as ConstraintsDiffer, with uniqueness added; the
            // column list is compared only when every scalar property matches.
            bool changed = false;

            if ( !String.Equals( newIndex.IndexName, oldIndex.IndexName, StringComparison.InvariantCultureIgnoreCase ) )
            {
                log.DebugFormat( "Index [{0}] name has changed", newIndex.IndexName );
                changed = true;
            }
            else if ( newIndex.Columns.Count != oldIndex.Columns.Count )
            {
                log.DebugFormat( "Index [{0}] column count has changed", newIndex.IndexName );
                changed = true;
            }
            else if ( newIndex.IsUnique != oldIndex.IsUnique )
            {
                log.DebugFormat( "Index [{0}] uniqueness has changed", newIndex.IndexName );
                changed = true;
            }
            else if ( newIndex.IsClustered != oldIndex.IsClustered )
            {
                log.DebugFormat( "Index [{0}] clustering has changed", newIndex.IndexName );
                changed = true;
            }
            else if ( newIndex.FillFactor != oldIndex.FillFactor )
            {
                log.DebugFormat( "Index [{0}] fill factor has changed", newIndex.IndexName );
                changed = true;
            }
            else
            {
                if ( ColumnListDiffer( newIndex.Columns, oldIndex.Columns ) )
                {
                    log.DebugFormat( "Index [{0}] column list has changed", newIndex.IndexName );
                    changed = true;
                }
            }

            return changed;
        }

        /// <summary>
        /// checks if the index uses any columns that have been altered
        /// </summary>
        /// <param name="index">object defining table index</param>
        private bool HasAlteredColumn( DbIndex index )
        {
            // True as soon as any column of the index has an Update entry in the work queue.
            bool altered = false;
            for ( int columnIndex = 0; columnIndex < index.Columns.Count; columnIndex++ )
            {
                if ( HasAlteredColumn( index.Columns.Column( columnIndex ).ColumnName ) )
                {
                    altered = true;
                    break;
                }
            }
            return altered;
        }

        /// <summary>
        /// checks if the column is an altered column
        /// </summary>
        /// <param name="columnName">name of column to check</param>
        private bool HasAlteredColumn( string columnName )
        {
            // Only Update entries count: a newly added or removed column does not mark an index or
            // check constraint as altered. Example: queue [Add X, Update Y]; "y" returns true, "X"
            // returns false.
            bool altered = false;
            
            for ( int columnIndex = 0; columnIndex < m_columnsToModify.Count; columnIndex++ )
            {
                if ( m_columnsToModify.Column( columnIndex ).ModificationType == DbModification.Update )
                {
                    DbColumn column = m_columnsToModify.Column( columnIndex ).Column;
                    if ( column.ColumnName.Equals(
                        columnName, StringComparison.InvariantCultureIgnoreCase ) )
                    {
                        altered = true;
                        break;
                    }
                }
            }
            return altered;
        }

        /// <summary>
        /// checks if a check constraint references an altered column
        /// </summary>
        /// <param name="constraint">constraint definition to examine</param>
        private bool HasAlteredColumn( DbCheckConstraint constraint )
        {
            // Splits the clause into runs of letters, digits and underscores and checks each run
            // as a possible column name. Example: "([Qty]>(0) AND [Unit_Price]>=[Cost])" yields
            // Qty, 0, AND, Unit_Price and Cost; a keyword or number matches only if a column with
            // that name is being updated.
            bool altered = false;
            Collection<string> columns = new Collection<string>();
            string temp = String.Empty;

            // scan the check clause and copy any sets of characters into the 
            // columns collection
            foreach ( char ch in constraint.CheckClause.ToCharArray() )
            {
                if ( Char.IsLetterOrDigit( ch ) || ch == '_' )
                {
                    temp = temp + ch.ToString();
                }
                else
                {
                    if ( temp.Length > 0 )
                    {
                        columns.Add( temp );
                    }
                    temp = String.Empty;
                }
            }

            for ( int index = 0; index < columns.Count; index++ )
            {
                if ( HasAlteredColumn( columns.ElementAt<string>( index ) ) )
                {
                    altered = true;
                    break;
                }
            }

            return altered;
        }

        /// <summary>
        /// adds the alteration statement to the running list
        /// </summary>
        /// <param name="tableName">Name of RDBMS table to receive the new check constraint</param>
        /// <param name="constraint">object defining table check constraint</param>
        private void AddCheckConstraint( string tableName, DbCheckConstraint constraint )
        {
            // The dropped record is cleared before the add is emitted, so a later
            // CompareCheckConstraints test of m_droppedConstraints no longer sees this name.
            AddSql( constraint.FireBeforeAddConstraintEvent( this ) );
            RemoveFromConstraintList( constraint.ConstraintName );
            AddSql( m_generator.AddCheckConstraintDefinition( tableName, constraint ) );
            AddSql( constraint.FireAfterAddConstraintEvent( this ) );
        }

        /// <summary>
        /// compares the constraints and notes any changes
        /// </summary>
        /// <param name="newConstraint">object defining modified table constraint</param>
        /// <param name="oldConstraint">object defining original table constraint</param>
        private bool CheckConstraintsDiffer( DbCheckConstraint newConstraint, DbCheckConstraint oldConstraint )
        {
            // Only the name (case-insensitive) and the exact clause text are compared; the clause
            // check is case-sensitive and whitespace-sensitive.
            bool changed = false;

            if ( !String.Equals( newConstraint.ConstraintName, oldConstraint.ConstraintName, StringComparison.InvariantCultureIgnoreCase ) )
            {
                log.Debug( "Constraint name has changed" );
                changed = true;
            }
            else if ( !newConstraint.CheckClause.Equals( oldConstraint.CheckClause ) )
            {
                log.DebugFormat( "Constraint check clause has changed Old [{0}] New [{1}]", oldConstraint.CheckClause, newConstraint.CheckClause );
                changed = true;
            }

            return changed;
        }

        /// <summary>
        /// compares the constraints and notes any changes
        /// </summary>
        /// <param name="newConstraint">object defining modified referential constraint</param>
        /// <param name="oldConstraint">object defining original referential constraint</param>
        private bool ReferentialConstraintsDiffer( ReferentialConstraint newConstraint, ReferentialConstraint oldConstraint )
        {
            // Table names are compared case-insensitively, and the rules by simple inequality;
            // column lists go through ColumnListDiffer, so order and sort direction matter.
            bool changed = false;

            if ( !String.Equals( newConstraint.ConstraintName, oldConstraint.ConstraintName, StringComparison.InvariantCultureIgnoreCase ) )
            {
                log.DebugFormat( "Constraint [{0}] name has changed", newConstraint.ConstraintName );
                changed = true;
            }
            else if ( !String.Equals( newConstraint.PrimaryKeyTable, oldConstraint.PrimaryKeyTable, StringComparison.InvariantCultureIgnoreCase ) )
            {
                log.DebugFormat( "Constraint [{0}] primary key table has changed", newConstraint.ConstraintName );
                changed = true;
            }
            else if ( !String.Equals( newConstraint.ForeignKeyTable, oldConstraint.ForeignKeyTable, StringComparison.InvariantCultureIgnoreCase ) )
            {
                log.DebugFormat( "Constraint [{0}] foreign key table has changed", newConstraint.ConstraintName );
                changed = true;
            }
            else if ( newConstraint.UpdateRule != oldConstraint.UpdateRule )
            {
                log.DebugFormat( "Constraint [{0}] update rule has changed", newConstraint.ConstraintName );
                changed = true;
            }
            else if ( newConstraint.DeleteRule != oldConstraint.DeleteRule )
            {
                log.DebugFormat( "Constraint [{0}] delete rule has changed", newConstraint.ConstraintName );
                changed = true;
            }
            else if ( ColumnListDiffer( newConstraint.PrimaryColumns, oldConstraint.PrimaryColumns ) )
            {
                log.DebugFormat( "Constraint [{0}] primary columns have changed", newConstraint.ConstraintName );
                changed = true;
            }
            else if ( ColumnListDiffer( newConstraint.ForeignColumns, oldConstraint.ForeignColumns ) )
            {
                log.DebugFormat( "Constraint [{0}] foreign columns have changed", newConstraint.ConstraintName );
                changed = true;
            }

            return changed;
        }

        /// <summary>
        /// adds the alteration statement to the running list
        /// </summary>
        /// <param name="constraint">object defining table constraint</param>
        private void AddReferentialConstraint( ReferentialConstraint constraint )
        {
            // The generator works from the constraint alone, which carries both table names, so no
            // table argument is needed here.
            AddSql( constraint.FireBeforeAddConstraintEvent( this ) );
            RemoveFromConstraintList( constraint.ConstraintName );
            AddSql( m_generator.AddReferentialConstraintDefinition( constraint ) );
            AddSql( constraint.FireAfterAddConstraintEvent( this ) );
        }

        private bool TableExists( DbTable table )
        {
            // A live table with zero columns counts as nonexistent; DoComparison then emits a
            // create script instead of alterations.
            return table.Columns.Count != 0;
        }

        /// <summary>
        /// compares the columns to the table.  Changes are noted in the alteration statement.
        /// </summary>
        /// <param name="newTable">desired table</param>
        /// <param name="oldTable">live table as pulled from database</param>
        private void CompareColumns( DbTable newTable, DbTable oldTable )
        {
            // Three passes build the work queue, matching by case-insensitive name: live columns
            // missing from the new table become Remove entries (old column in both slots), new
            // columns missing live become Add entries (no old column), and columns on both sides
            // that fail ColumnsMatch become Update entries. A renamed column therefore shows up as
            // one Remove plus one Add. Each pass rethrows its failure with a pass-specific prefix.
            int index;
            // delete any columns that are no longer existent
            try
            {
                index = 0;
                while ( index < oldTable.Columns.Count )
                {
                    DbColumn column = oldTable.Columns.Column( index );

                    if ( newTable.Columns.FirstOrDefault( x => x.ColumnName.Equals(
                        column.ColumnName, StringComparison.InvariantCultureIgnoreCase ) ) == null )
                    {
                        log.DebugFormat( "Removing column {0}", column.ColumnName );
                        m_columnsToModify.AddColumn( column, column, DbModification.Remove );
                    }
                    index++;
                }
            }
            catch ( Exception e )
            {
                log.Error( "CompareColumns, delete column error", e );
                throw new Exception( String.Format( "deleteColumn: {0}", e.Message ) );
            }

            // add any columns that exist in the new while they don't exist in the old
            try
            {
                index = 0;
                while ( index < newTable.Columns.Count )
                {
                    DbColumn column = newTable.Columns.Column( index );

                    if ( oldTable.Columns.FirstOrDefault( x => x.ColumnName.Equals(
                        column.ColumnName, StringComparison.InvariantCultureIgnoreCase ) ) == null )
                    {
                        log.DebugFormat( "Adding column {0}", column.ColumnName );
                        m_columnsToModify.AddColumn( column, null, DbModification.Add );
                    }
                    index++;
                }
            }
            catch ( Exception e )
            {
                log.Error( "CompareColumns, new column error", e );
                throw new Exception( String.Format( "newColumn: {0}", e.Message ) );
            }

            // modify any columns that don't match
            try
            {
                index = 0;
                while ( index < newTable.Columns.Count )
                {
                    DbColumn column = newTable.Columns.Column( index );

                    DbColumn tempColumn =
                        oldTable.Columns.FirstOrDefault( x => x.ColumnName.Equals(
                        column.ColumnName, StringComparison.InvariantCultureIgnoreCase ) );

                    if ( tempColumn != null )
                    {
                        if ( !ColumnsMatch( column, tempColumn ) )
                            m_columnsToModify.AddColumn( column, tempColumn, DbModification.Update );
                    }
                    index++;
                }
            }
            catch ( Exception e )
            {
                log.Error( "CompareColumns, alter column error", e );
                throw new Exception( String.Format( "Column Alteration: {0}", e.Message ) );
            }

            // First application pass with key columns held back; ComparePrimaryConstraint applies
            // the rest after dropping the key.
            ProcessColumnModifications( newTable, oldTable, true );
        }

        /// <summary>
        /// re-creates indexes that have been dropped as their fields were altered
        /// </summary>
        /// <param name="table">Table with the original definition for the indexes</param>
        private void ReAddIndexes( DbTable table )
        {
            // Re-adds each index of the new table that is still recorded as dropped, meaning it
            // was dropped during column work and not re-created by CompareIndexes.
            for ( int index = 0; index < table.Indexes.Count; index++ )
            {
                DbIndex indexItem = table.Indexes.ElementAt( index );
                if ( m_droppedIndexes.FirstOrDefault( x => x.Equals(
                    indexItem.IndexName, StringComparison.InvariantCultureIgnoreCase ) ) != null )
                {
                    AddIndex( table, indexItem );
                }
            }
        }

        private void ReAddUKConstraints( DbTable table )
        {
            // Re-adds each unique constraint of the new table whose name is still in
            // m_droppedConstraints; this must run after CompareUniqueConstraints, which clears the
            // names it already added.
            for ( int index = 0; index < table.UniqueConstraints.Count; index++ )
            {
                UniqueKeyConstraint constraintItem = table.UniqueConstraints.ElementAt( index );
                if ( m_droppedConstraints.FirstOrDefault( x => x.Equals(
                    constraintItem.ConstraintName, StringComparison.InvariantCultureIgnoreCase ) ) != null )
                {
                    AddUniqueConstraint( table, constraintItem );
                }
            }
        }

        private void DisableTriggers( DbTable table )
        {
            // Applies only when the script is non-empty and the table requests it. Example: [ALTER
            // a, ALTER b] becomes [DISABLE, ALTER a, ALTER b, ENABLE].
            if ( AlterationSql.Any() && table.RequiresTriggerDisabling )
            {
                log.DebugFormat( "Disabling triggers for updates to {0}", table.TableName );
                m_alterationSql.Insert( 0, m_generator.DisableAllTriggerDefinition( table.TableName ) );
                AddSql( m_generator.EnableAllTriggerDefinition( table.TableName ) );
            }
        }

        /// <summary>
        /// if columns are different determines different alter sql
        /// </summary>
        /// <param name="newColumn">new table's column</param>
        /// <param name="oldColumn">old table's column</param>
        private bool ColumnsMatch( DbColumn newColumn, DbColumn oldColumn )
        {
            // Unlike the constraint comparisons, every check runs so all mismatches are logged,
            // and any single mismatch returns false.
            bool matches = true;

            if ( newColumn.IsComputed )
            {
                // For a computed column only the expression is compared, and it is compared
                // against the live column's extended property named by
                // DbColumn.ExtendedPropertyComputed, not against the live definition.
                if ( !newColumn.ComputedText.Equals( 
                    oldColumn.GetExtendedPropertyValue( DbColumn.ExtendedPropertyComputed ) ) )
                {
                    log.DebugFormat( "Column [{0}] computed text was changed", newColumn.ColumnName );
                    matches = false;
                }
            }
            else
            {
                if ( !String.Equals( newColumn.DataType, oldColumn.DataType, StringComparison.InvariantCultureIgnoreCase ) )
                {
                    // Differing DataType strings still match when the data dictionary maps both
                    // XTypes to the same data name.
                    if ( !String.Equals( DbDictionaryFactory.Dictionary().DataName( newColumn.XType ),
                        DbDictionaryFactory.Dictionary().DataName( oldColumn.XType ), StringComparison.InvariantCultureIgnoreCase ) )
                    {
                        log.DebugFormat( "Column [{0}] data type has changed was [{1}] now [{2}]", newColumn.ColumnName, oldColumn.DataType, newColumn.DataType );
                        matches = false;
                    }
                }
                // Side effect during comparison: when the live column has a default and the new
                // one does not, its live default constraint is dropped here (defaultOnly true),
                // even if the column otherwise matches.
                if ( oldColumn.HasDefault() )
                {
                    if ( !newColumn.HasDefault() )
                        DropLiveColumnConstraints( newColumn, true );
                }
                if ( oldColumn.IsIdentity != newColumn.IsIdentity )
                {
                    log.DebugFormat( "Column [{0}] identity field has changed", newColumn.ColumnName );
                    matches = false;
                }
                if ( DbDictionaryFactory.Dictionary().RequiresCollation( newColumn.DataType ) )
                {
                    // Compared with the string != operator, so collation names must match exactly,
                    // including case.
                    if ( oldColumn.Collation != newColumn.Collation )
                    {
                        log.DebugFormat( "Column [{0}] collation has changed", newColumn.ColumnName );
                        matches = false;
                    }
                }
                // Length and precision are exclusive: a type needing a length never has its
                // precision or scale compared.
                if ( DbDictionaryFactory.Dictionary().RequiresLength( newColumn.DataType ) )
                {
                    if ( newColumn.Length != oldColumn.Length )
                    {
                        log.DebugFormat( "Column [{0}] length has changed", newColumn.ColumnName );
                        matches = false;
                    }
                }
                else if ( DbDictionaryFactory.Dictionary().RequiresPrecision( newColumn.DataType ) )
                {
                    // match precision
                    if ( newColumn.NumericPrecision != oldColumn.NumericPrecision ||
                        newColumn.NumericScale != oldColumn.NumericScale )
                    {
                        log.DebugFormat( "Column [{0}] precision/scale has changed", newColumn.ColumnName );
                        matches = false;
                    }
                }
                if ( newColumn.IsNullable != oldColumn.IsNullable )
                {
                    log.DebugFormat( "Column [{0}] nullable has changed", newColumn.ColumnName );
                    matches = false;
                }
                if ( newColumn.HasDefault() )
                {
                    // The default text is compared case-insensitively; a new default where the
                    // live column has none also counts as a change.
                    if ( !newColumn.ColumnDefault.Equals( oldColumn.ColumnDefault, StringComparison.InvariantCultureIgnoreCase ) || !oldColumn.HasDefault() )
                    {
                        log.DebugFormat( "Column [{0}] default value has changed", newColumn.ColumnName );
                        matches = false;
                    }
                }
            }
            return matches;
        }

        /// <summary>
        /// drops check constraints, default constraints and fk constraints on a column
        /// </summary>
        private void DropLiveColumnConstraints( DbColumn column, bool defaultOnly )
        {
            // The importer returns the constraint names on the column, limited to the default when
            // defaultOnly is true; each is dropped against the column's ParentTable through the
            // deduplicating RemoveConstraint.
            Collection<string> constraints = m_importer.DropLiveColumnConstraints( column, defaultOnly );
            for ( int index = 0; index < constraints.Count; index++ )
            {
                string constraintName = constraints.ElementAt( index );
                RemoveConstraint( column.ParentTable, constraintName );
            }
        }

        /// <summary>
        /// drops check constraints on a table
        /// </summary>
        /// <param name="tableName">table to drop check constraints from</param>
        private void DropLiveTableCheckConstraints( string tableName )
        {
            // Every check constraint name the importer returns for the table is dropped;
            // CompareCheckConstraints later re-adds the unchanged ones still recorded in
            // m_droppedConstraints.
            Collection<string> constraints = m_importer.DropLiveTableCheckConstraints( tableName );
            for ( int index = 0; index < constraints.Count; index++ )
            {
                string constraintName = constraints.ElementAt( index );
                RemoveConstraint( tableName, constraintName );
            }
        }
        #endregion
    }
}
