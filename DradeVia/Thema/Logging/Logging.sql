-- The log database that the Access kind of the Logging wizard copies into its output folder
-- (LoggingAccess.xml). The build turns this script into bin/Thema/Logging/Logging.mdb, a database of the
-- Jet stand-in (an SQLite file, stubs/Jet). One row is added every minute, with the columns of
-- Logging.csv: the date and time, and the node's five values.

CREATE TABLE Logging (
	ID INTEGER PRIMARY KEY AUTOINCREMENT,
	"Date" TEXT,
	"Time" TEXT,
	Value1 INT,
	Value2 INT,
	Value3 INT,
	Value4 INT,
	Value5 INT
);
