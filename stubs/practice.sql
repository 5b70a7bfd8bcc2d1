-- The practice database (a stand-in for the practice system's Access file): the tables and
-- columns that MeldaRix reads, and one patient, one dentist and one staff member.
CREATE TABLE Systeem (SysOms TEXT, MemoSysVal TEXT);
CREATE TABLE Patient (Unieknr INTEGER, BSN TEXT, voornaam TEXT, voorlet TEXT, voorvoeg TEXT, achtnaam TEXT, MofV TEXT, straat TEXT, huisnr TEXT, postkd TEXT, plaats TEXT, gebdat DATETIME, Email TEXT, telnr TEXT, telnr2 TEXT);
CREATE TABLE Tandarts (TNummer TEXT, AGB TEXT, PraktCode TEXT, TNaam TEXT, TTitul TEXT, Persnaam TEXT, TAdres TEXT, TPostkd TEXT, TPlaats TEXT, TTelef TEXT, TBanknr TEXT, TGironr TEXT);
CREATE TABLE MedeW (VolgNr INTEGER, PersAGB TEXT, MwNaam TEXT);
INSERT INTO Patient VALUES (1, '123456782', 'Jan', 'J.', 'de', 'Vries', 'M', 'Dorpsstraat', '12', '1234 AB', 'Utrecht', '1985-03-07', 'jan@example.org', '030-1234567', '06-12345678');
INSERT INTO Tandarts VALUES ('1', '12345678', '87654321', 'Tandartspraktijk Centrum', 'Tandarts', 'A. Jansen', 'Kerkplein 1', '1234 CD', 'Utrecht', '030-7654321', 'NL00BANK0123456789', '');
INSERT INTO MedeW VALUES (1, '11223344', 'M. Bakker');
