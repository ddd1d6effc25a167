-- The ClearTrace database: run this script against a SQL Server database.
CREATE TABLE dbo.CTTextData (
    TextDataHashCode BIGINT NOT NULL PRIMARY KEY,
    NormalizedTextData NVARCHAR(MAX) NOT NULL,
    SampleTextData NVARCHAR(MAX) NOT NULL,
    SqlStatementName VARCHAR(100) NULL
);

CREATE TABLE dbo.CTTraceSummary (
    TraceName NVARCHAR(128) NOT NULL,
    TextDataHashCode BIGINT NOT NULL,
    CalendarDate DATE NOT NULL,
    EventClass INT NOT NULL,
    HostName NVARCHAR(128) NULL,
    LoginName NVARCHAR(128) NULL,
    ApplicationName NVARCHAR(128) NULL,
    ExecutionCount BIGINT NOT NULL,
    CPU BIGINT NOT NULL,
    Reads BIGINT NOT NULL,
    Writes BIGINT NOT NULL,
    Duration BIGINT NOT NULL
);
GO

CREATE VIEW dbo.CTTraceSummaryView AS
SELECT
    TraceName, TextDataHashCode, CalendarDate, EventClass, HostName, LoginName, ApplicationName,
    ExecutionCount, CPU, Reads, Writes, Duration
FROM
    dbo.CTTraceSummary;
GO
