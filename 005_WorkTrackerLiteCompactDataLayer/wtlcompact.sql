-- Schema of the WorkTracker Lite compact database (CompactDb/wtlcompact.sdf).
-- The file keeps its SQL Server Compact name but is a SQLite database: the System.Data.SqlServerCe
-- stand-in (stubs/) opens it through Mono.Data.Sqlite. Tables and columns are those the SQL in
-- this part reads and writes. Create it with:  sqlite3 wtlcompact.sdf < wtlcompact.sql
--
-- Types are declared as BIT / INT / FLOAT / DATETIME / NVARCHAR / BINARY(8) so the reader hands
-- out Boolean / Int32 / Double / DateTime / String / byte[]. Identity keys are
-- INTEGER PRIMARY KEY AUTOINCREMENT (ids are never reused, as with IDENTITY), read back through
-- @@IDENTITY, which the stand-in turns into last_insert_rowid().
--
-- [Timestamp] stands for the SQL CE rowversion: 8 bytes set on insert and changed by a trigger
-- on every update (the UPDATE/DELETE statements match on it). The trigger's own UPDATE does not
-- fire it again: recursive triggers are off (the SQLite default), and its WHEN clause is false
-- once the value has changed.

PRAGMA recursive_triggers = OFF;

CREATE TABLE Clienti (
    IdCliente INTEGER PRIMARY KEY AUTOINCREMENT,
    RagioneSociale NVARCHAR(255),
    Telefono NVARCHAR(255),
    Fax NVARCHAR(255),
    Mail NVARCHAR(255),
    Indirizzo NVARCHAR(255),
    [Timestamp] BINARY(8) NOT NULL DEFAULT (randomblob(8))
);

CREATE TABLE Gruppi (
    IdGruppo INTEGER PRIMARY KEY AUTOINCREMENT,
    Descrizione NVARCHAR(255),
    [Timestamp] BINARY(8) NOT NULL DEFAULT (randomblob(8))
);

CREATE TABLE Sviluppatori (
    IdSviluppatore INTEGER PRIMARY KEY AUTOINCREMENT,
    Nome NVARCHAR(255),
    Cognome NVARCHAR(255),
    UtenteWindows NVARCHAR(255),
    IdGruppo INT,
    IsWTLAdmin BIT NOT NULL DEFAULT 0,
    IsAnonimo BIT NOT NULL DEFAULT 0,
    WtlUserId NVARCHAR(255),
    WtlPassword NVARCHAR(500),
    [Timestamp] BINARY(8) NOT NULL DEFAULT (randomblob(8))
);

CREATE TABLE Retribuzioni (
    IdRetribuzione INTEGER PRIMARY KEY AUTOINCREMENT,
    RetribuzioneOraria FLOAT,
    IdSviluppatore INT,
    DataInizio DATETIME,
    DataFine DATETIME,
    IsRetribuzioneAttuale BIT NOT NULL DEFAULT 0,
    [Timestamp] BINARY(8) NOT NULL DEFAULT (randomblob(8))
);

CREATE TABLE Commesse (
    IdCommessa INTEGER PRIMARY KEY AUTOINCREMENT,
    IdCliente INT,
    CodiceCommessa NVARCHAR(255),
    DataInizio DATETIME,
    DataFine DATETIME,
    ImportoCommessa FLOAT,
    CostiFissi FLOAT,
    Spese FLOAT,
    [Timestamp] BINARY(8) NOT NULL DEFAULT (randomblob(8))
);

CREATE TABLE Progetti (
    IdProgetto INTEGER PRIMARY KEY AUTOINCREMENT,
    IdCommessa INT,
    CodiceProgetto NVARCHAR(255),
    Descrizione NVARCHAR(255),
    [Timestamp] BINARY(8) NOT NULL DEFAULT (randomblob(8))
);

CREATE TABLE Attivita (
    IdAttivita INTEGER PRIMARY KEY AUTOINCREMENT,
    Descrizione NVARCHAR(255),
    MinutiPrevisti INT,
    IdProgetto INT,
    IsChiusa BIT NOT NULL DEFAULT 0,
    HasCostoPrevisto BIT NOT NULL DEFAULT 0,
    CostoPrevisto FLOAT,
    [Timestamp] BINARY(8) NOT NULL DEFAULT (randomblob(8))
);

-- A developer assigned to an activity at a pay rate.
CREATE TABLE AttivitaSviluppatori (
    IdAttivitaSviluppatori INTEGER PRIMARY KEY AUTOINCREMENT,
    IdSviluppatore INT,
    IdAttivita INT,
    IdRetribuzione INT,
    MinutiImpiegati INT NOT NULL DEFAULT 0,
    [Timestamp] BINARY(8) NOT NULL DEFAULT (randomblob(8))
);

CREATE TABLE TimeRecords (
    IdTimeRecord INTEGER PRIMARY KEY AUTOINCREMENT,
    Data DATETIME,
    MinutiImpiegati INT,
    IdAttivitaSviluppatori INT,
    Descrizione NVARCHAR(255),
    [Timestamp] BINARY(8) NOT NULL DEFAULT (randomblob(8))
);

-- IdParametro is written by the INSERT itself, and read back by that id.
CREATE TABLE Parametri (
    IdParametro INTEGER PRIMARY KEY,
    NomeParametro NVARCHAR(255),
    DescrizioneParametro NVARCHAR(255),
    ValoreString NVARCHAR(1000),
    ValoreDouble FLOAT,
    ValoreInt INT,
    [Timestamp] BINARY(8) NOT NULL DEFAULT (randomblob(8))
);

-- Rowversion: a new [Timestamp] after every update that did not set it.
CREATE TRIGGER Clienti_Timestamp AFTER UPDATE ON Clienti FOR EACH ROW WHEN NEW.[Timestamp] IS OLD.[Timestamp]
BEGIN UPDATE Clienti SET [Timestamp] = randomblob(8) WHERE rowid = NEW.rowid; END;

CREATE TRIGGER Gruppi_Timestamp AFTER UPDATE ON Gruppi FOR EACH ROW WHEN NEW.[Timestamp] IS OLD.[Timestamp]
BEGIN UPDATE Gruppi SET [Timestamp] = randomblob(8) WHERE rowid = NEW.rowid; END;

CREATE TRIGGER Sviluppatori_Timestamp AFTER UPDATE ON Sviluppatori FOR EACH ROW WHEN NEW.[Timestamp] IS OLD.[Timestamp]
BEGIN UPDATE Sviluppatori SET [Timestamp] = randomblob(8) WHERE rowid = NEW.rowid; END;

CREATE TRIGGER Retribuzioni_Timestamp AFTER UPDATE ON Retribuzioni FOR EACH ROW WHEN NEW.[Timestamp] IS OLD.[Timestamp]
BEGIN UPDATE Retribuzioni SET [Timestamp] = randomblob(8) WHERE rowid = NEW.rowid; END;

CREATE TRIGGER Commesse_Timestamp AFTER UPDATE ON Commesse FOR EACH ROW WHEN NEW.[Timestamp] IS OLD.[Timestamp]
BEGIN UPDATE Commesse SET [Timestamp] = randomblob(8) WHERE rowid = NEW.rowid; END;

CREATE TRIGGER Progetti_Timestamp AFTER UPDATE ON Progetti FOR EACH ROW WHEN NEW.[Timestamp] IS OLD.[Timestamp]
BEGIN UPDATE Progetti SET [Timestamp] = randomblob(8) WHERE rowid = NEW.rowid; END;

CREATE TRIGGER Attivita_Timestamp AFTER UPDATE ON Attivita FOR EACH ROW WHEN NEW.[Timestamp] IS OLD.[Timestamp]
BEGIN UPDATE Attivita SET [Timestamp] = randomblob(8) WHERE rowid = NEW.rowid; END;

CREATE TRIGGER AttivitaSviluppatori_Timestamp AFTER UPDATE ON AttivitaSviluppatori FOR EACH ROW WHEN NEW.[Timestamp] IS OLD.[Timestamp]
BEGIN UPDATE AttivitaSviluppatori SET [Timestamp] = randomblob(8) WHERE rowid = NEW.rowid; END;

CREATE TRIGGER TimeRecords_Timestamp AFTER UPDATE ON TimeRecords FOR EACH ROW WHEN NEW.[Timestamp] IS OLD.[Timestamp]
BEGIN UPDATE TimeRecords SET [Timestamp] = randomblob(8) WHERE rowid = NEW.rowid; END;

CREATE TRIGGER Parametri_Timestamp AFTER UPDATE ON Parametri FOR EACH ROW WHEN NEW.[Timestamp] IS OLD.[Timestamp]
BEGIN UPDATE Parametri SET [Timestamp] = randomblob(8) WHERE rowid = NEW.rowid; END;
