-- Die Demo-Datenbank WorldWideWings (SQLite), aus der der SQL-Server-Ersatz (stubs/SqlServer)
-- beim ersten Öffnen bin/Debug/WorldWideWings.db anlegt.

CREATE TABLE FL_Fluege (
  FL_FlugNr int PRIMARY KEY,
  FL_Abflugort nvarchar(30),
  FL_Zielort nvarchar(30),
  FL_Plaetze int,
  FL_FreiePlaetze int,
  FL_AnzahlStarts int,
  FL_EingerichtetAm datetime
);

CREATE TABLE FLB_Fluege_Backup (
  FL_FlugNr int,
  FL_Abflugort nvarchar(30),
  FL_Zielort nvarchar(30),
  FL_Plaetze int,
  FL_FreiePlaetze int,
  FL_AnzahlStarts int,
  FL_EingerichtetAm datetime
);

CREATE TABLE PS_Passagiere (
  PS_ID int PRIMARY KEY,
  PS_Name nvarchar(30),
  PS_Vorname nvarchar(30),
  PS_Status nvarchar(1)
);

CREATE TABLE GF_GebuchteFluege (
  GF_PS_ID int,
  GF_FL_FlugNr int,
  GF_Preis decimal,
  GF_Klasse nvarchar(1),
  PRIMARY KEY (GF_FL_FlugNr, GF_PS_ID)
);

CREATE VIEW AllePassagiere AS SELECT * FROM PS_Passagiere;
CREATE VIEW FL_Fluege1 AS SELECT * FROM FL_Fluege;
CREATE VIEW FL_Fluege_Backup1 AS SELECT * FROM FLB_Fluege_Backup;

INSERT INTO FL_Fluege VALUES (100, 'Frankfurt', 'Berlin', 250, 100, 10, '2007-01-15 08:00:00');
INSERT INTO FL_Fluege VALUES (101, 'Frankfurt', 'Rom', 180, 20, 12, '2007-01-15 09:30:00');
INSERT INTO FL_Fluege VALUES (102, 'Frankfurt', 'New York', 300, 150, 5, '2007-02-01 11:00:00');
INSERT INTO FL_Fluege VALUES (200, 'Berlin', 'Frankfurt', 250, 80, 9, '2007-01-16 07:45:00');
INSERT INTO FL_Fluege VALUES (201, 'Berlin', 'London', 150, 30, 20, '2007-03-01 12:15:00');
INSERT INTO FL_Fluege VALUES (202, 'Berlin', 'Paris', 160, 60, 14, '2007-03-02 16:20:00');
INSERT INTO FL_Fluege VALUES (300, 'Essen/Mülheim', 'Berlin', 50, 10, 3, '2007-04-01 06:30:00');
INSERT INTO FL_Fluege VALUES (301, 'Essen/Mülheim', 'Sylt', 40, 40, 1, '2007-04-02 10:00:00');
INSERT INTO FL_Fluege VALUES (400, 'Hamburg', 'Berlin', 120, 50, 7, '2007-05-01 14:00:00');
INSERT INTO FL_Fluege VALUES (401, 'München', 'Berlin', 200, 90, 8, '2007-05-02 18:10:00');

INSERT INTO PS_Passagiere VALUES (1, 'Müller', 'Hans', 'A');
INSERT INTO PS_Passagiere VALUES (2, 'Meier', 'Anna', 'B');
INSERT INTO PS_Passagiere VALUES (3, 'Schulze', 'Karl', 'C');
INSERT INTO PS_Passagiere VALUES (4, 'Schmidt', 'Eva', 'A');

INSERT INTO GF_GebuchteFluege VALUES (2, 100, 299, 'Y');
INSERT INTO GF_GebuchteFluege VALUES (3, 100, 899, 'C');
INSERT INTO GF_GebuchteFluege VALUES (4, 101, 199, 'Y');
INSERT INTO GF_GebuchteFluege VALUES (2, 200, 279, 'Y');
INSERT INTO GF_GebuchteFluege VALUES (3, 201, 159, 'Y');
