/*
 * Carries the batch, memory-cache and application-transaction sizes for a sync run, with defaults
 * of 0, 10000 and 5000.
 */
using System;

namespace Sync.Library
{
    public class SyncOptions
    {
        public SyncOptions()
        {
            this.BatchSize = 0;
            // The 10000 and 5000 defaults match the static MemorySize and
            // ApplicationTransactionSize fields in SyncService.
            this.MemorySize = 10000;
            /* Adjust the application transaction size according to your data set to achieve the optimal 
            * performance.
            */
            this.ApplicationTransactionSize = 5000;
        }

        public UInt32 BatchSize { get; set; }

        public UInt32 MemorySize { get; set; }

        /* Adjust the application transaction size according to your data set to achieve the optimal 
        * performance.
        */
        public UInt32 ApplicationTransactionSize { get; set; }
    }
}
