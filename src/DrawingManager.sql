-- The job database (T01_Job: jobs, T02_KeyWords: their keywords), in the column order the grids use.
CREATE TABLE T01_Job (
    F_ID INTEGER PRIMARY KEY AUTOINCREMENT,
    F_Date DATETIME,
    F_JobCode TEXT,
    F_JobTitle TEXT,
    F_Design TEXT,
    F_Construct TEXT,
    F_SalesStaff TEXT,
    F_DesignStaff TEXT,
    F_DrawingStaff TEXT,
    F_Folder TEXT,
    F_Comments TEXT
);
CREATE TABLE T02_KeyWords (
    F_CID INTEGER,
    F_KeyWord TEXT,
    F_Order INTEGER
);
