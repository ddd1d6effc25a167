-- Two traces; hash 101 has batches (EventClass 10, 12) and statements (45, 41) on several dates.
INSERT INTO dbo.CTTextData (TextDataHashCode, NormalizedTextData, SampleTextData, SqlStatementName) VALUES
(101, 'SELECT * FROM Orders WHERE Id = {##}', 'SELECT * FROM Orders WHERE Id = 42', NULL),
(102, 'EXEC dbo.GetCustomers', 'EXEC dbo.GetCustomers', 'Customers'),
(103, 'UPDATE Orders SET Shipped = {##}', 'UPDATE Orders SET Shipped = 1', NULL);

INSERT INTO dbo.CTTraceSummary (TraceName, TextDataHashCode, CalendarDate, EventClass, HostName, LoginName, ApplicationName, ExecutionCount, CPU, Reads, Writes, Duration) VALUES
('Nightly', 101, '2026-01-01', 10, 'HostA', 'sa', 'App', 2, 10, 100, 1, 1000),
('Nightly', 101, '2026-01-01', 12, 'HostB', 'sa', 'App', 1, 5, 50, 0, 500),
('Nightly', 101, '2026-01-02', 10, 'HostA', 'sa', 'App', 3, 7, 30, 2, 301),
('Nightly', 101, '2026-01-02', 12, 'HostB', 'web', 'Web', 1, 3, 1, 0, 1),
('Nightly', 101, '2026-01-03', 45, 'HostC', 'sa', 'App', 4, 8, 40, 4, 400),
('Nightly', 101, '2026-01-01', 41, 'HostD', 'sa', 'App', 1, 1, 1, 1, 1),
('Nightly', 102, '2026-01-02', 12, 'HostA', 'sa', 'App', 5, 100, 500, 5, 5000),
('Nightly', 103, '2026-01-03', 41, 'HostC', 'sa', 'App', 1, 200, 10, 10, 100),
('Weekly', 101, '2026-01-04', 10, 'HostZ', 'sa', 'App', 9, 900, 900, 9, 9000);
