using System;

namespace PelsaRix.ClearTrace
{
    public enum TraceEvent
    {
        /// <summary>
        /// Query is coming in as one batch.
        /// </summary>
        Batches = 1,
        /// <summary>
        /// Query is split into smaller bits.
        /// </summary>
        Statements = 2
    }

    public enum TraceProcessMode
    {
        /// <summary>
        /// All files are processed as one input files.
        /// </summary>
        ProcessAll = 1,

        /// <summary>
        /// Each file is processed individiually and sequenctially.
        /// </summary>
        ProcessEach
    }
    /// <summary>
    /// Which default column is used to retrieve the DateTime value of the event
    /// </summary>
    public enum DateValueUsed
    {
        /// <summary>
        /// Endtime column is used - Sortorder == 3 since 
        /// Starttime can be null/NA
        /// </summary>
        EndTime = 0,
        /// <summary>
        /// Starttime column is used - Sortorder == 2 
        /// </summary>
        StartTime = 1,
        /// <summary>
        /// File Creation time is used
        /// </summary>
        FileTimestamp = 2,
        /// <summary>
        /// An arbitrary date value is used
        /// </summary>
        DefaultValue = 3,
    }

    /// <summary>
    /// Possible SMO (SQLManagementObjects) versions installed
    /// </summary>
    public enum SmoVersionInstalled
    {
        /// <summary>
        /// 2008 R2 installed.
        /// </summary>
        SqlServer2008R2, // = 0 so only need to check >0 elsewhere
        /// <summary>
        /// 2008 RTM (R1) installed.
        /// </summary>
        SqlServer2008,
        /// <summary>
        /// 2005 installed.
        /// </summary>
        SqlServer2005,
        /// <summary>
        /// Nothing installed
        /// </summary>
        None,

        /// <summary>
        /// Values are implicit: None is 3, SqlServer2012 is 4 and SqlServer2014 is 5. Numeric
        /// comparisons therefore do not follow release order, and inserting a member earlier shifts
        /// these values.
        /// </summary>
        SqlServer2012,

        SqlServer2014
    }

    /// <summary>
    /// Indicates index in dimension array of specific values. Numbers are fixed
    /// and should not be changed.
    /// </summary>
    public enum TraceDimensionIndexValues
    {
        /// <summary>
        /// ImportName
        /// </summary>
        TraceName = 0,
        /// <summary>
        /// ImportGroup
        /// </summary>
        FileName = 1
    }
}
