/*
 * Holds a schema's tables and collation, and orders the tables so that each table reached through
 * a foreign key comes before the tables that reference it. OrderedTableList walks Tables in order.
 * For each table not yet placed, it keeps asking OrderedTable for the next table until that table
 * itself comes back. OrderedTable climbs the foreign-key chain to the nearest unplaced parent.
 * m_extractedTables is the record of placed tables that both members share.
 */
using System;
using System.Linq;
using System.Collections.ObjectModel;

namespace RENDALOR.Database.Comparator.Core
{
    public class Database
    {
        /// <summary>
        /// Tables already placed in the ordering being built, compared by name ignoring case; every
        /// read of OrderedTableList clears it first.
        /// </summary>
        Collection<DbTable> m_extractedTables;

        public Database()
        {
            this.Collation = string.Empty;
            this.Tables = new Collection<DbTable>();
            this.m_extractedTables = new Collection<DbTable>();
        }

        public virtual void ExtractResources()
        {
            
        }

        /// <summary>
        /// The base returns a default Version; DatabaseInstaller stores whatever this returns as
        /// the "Version" install property.
        /// </summary>
        public virtual Version SchemaVersion()
        {
            return new Version();
        }

        public virtual Guid SchemaGuid()
        {
            return Guid.Empty;
        }
        
        public Collection<DbTable> Tables { get; private set; }
        public string Collation { get; set; }
        /// <summary>
        /// Example: Tables = [Orders, Customers], where Orders has a foreign key to Customers.
        /// OrderedTable(Orders) climbs to Customers and returns it, and it is placed; the next call
        /// returns Orders. Customers is then skipped as placed, giving [Customers, Orders].
        /// </summary>
        public ReadOnlyCollection<DbTable> OrderedTableList
        {
            get
            {
                this.m_extractedTables.Clear();
                Collection<DbTable> orderedTables = new Collection<DbTable>();

                foreach (DbTable table in this.Tables)
                {
                    if (this.m_extractedTables.Any(o => o.TableName.Equals(table.TableName, StringComparison.InvariantCultureIgnoreCase)))
                    {
                        continue;
                    }

                    DbTable newtable = this.OrderedTable(table);
                    orderedTables.Add(newtable);
                    this.m_extractedTables.Add(newtable);

                    // Each pass places one more ancestor and placed tables are not followed again,
                    // so the chain shortens until OrderedTable returns the table itself.
                    while (!newtable.TableName.Equals(table.TableName, StringComparison.InvariantCultureIgnoreCase))
                    {
                        newtable = this.OrderedTable(table);
                        orderedTables.Add(newtable);
                        this.m_extractedTables.Add(newtable);
                    }
                }

                return new ReadOnlyCollection<DbTable>(orderedTables);
            }
        }

        /// <summary>
        /// Follows the first foreign key whose parent is in Tables and not yet extracted, and
        /// recurses to that parent. Returns the table itself once no such parent is left. Parents
        /// missing from Tables, self-references and parents already on the current chain are skipped.
        /// </summary>
        private DbTable OrderedTable(DbTable table)
        {
            return this.OrderedTable(table, new Collection<DbTable>());
        }

        private DbTable OrderedTable(DbTable table, Collection<DbTable> path)
        {
            DbTable nextTable = table;
            // path is the chain climbed so far; a parent already on it is not followed, which ends
            // recursion on foreign-key cycles.
            path.Add(table);

            for (int i = 0; i < table.ReferentialConstraints.Count; i++)
            {
                // Table not already extracted
                if (!this.m_extractedTables.Any(o => o.TableName.Equals(table.ReferentialConstraints.ElementAt(i).PrimaryKeyTable, StringComparison.InvariantCultureIgnoreCase)))
                {
                    DbTable fkTable = this.Tables.FirstOrDefault(o => o.TableName.Equals(table.ReferentialConstraints.ElementAt(i).PrimaryKeyTable, StringComparison.InvariantCultureIgnoreCase));
                    if (fkTable != null)
                    {
                        if (!fkTable.TableName.Equals(table.TableName, StringComparison.InvariantCultureIgnoreCase) && !path.Contains(fkTable))
                        {
                            // Only the first qualifying constraint is followed; the others come up
                            // again on later calls once this parent is placed.
                            return this.OrderedTable(fkTable, path);
                        }
                    }
                }
            }

            return nextTable; 
        }
    }
}
