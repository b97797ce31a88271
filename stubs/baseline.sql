-- Stand-in for the database as the earlier migrations, outside this assembly, left it:
-- the tables that these migrations extend, with a few rows each.
CREATE TABLE Terminals (TerminalId INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT, Name TEXT NOT NULL, TerminalTypeId INTEGER NULL);
INSERT INTO Terminals VALUES (1, 'Gate', NULL), (2, 'Grader', 2);

CREATE TABLE Products (ProductId INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT, Name TEXT NOT NULL);
INSERT INTO Products VALUES (1, 'Eggs Large'), (2, 'Eggs Medium');

CREATE TABLE DocumentStatuses (Id INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT, Name TEXT NOT NULL);
INSERT INTO DocumentStatuses VALUES (1, 'Draft'), (2, 'Submitted'), (3, 'Approved');

CREATE TABLE RMDocumentTypeMappings (RMDocumentTypeMappingId INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT, CreatedBy INTEGER NOT NULL,
    CreatedOnLocal TEXT NOT NULL, CreatedOnUtc TEXT NOT NULL, DocumentTypeId INTEGER NOT NULL, InwardType TEXT NOT NULL,
    IsAccountingMandatory INTEGER NOT NULL, IsAddHocMapping INTEGER NOT NULL, IsDeleted INTEGER NOT NULL, IsQualityControl INTEGER NOT NULL,
    Sequence INTEGER NOT NULL, UpdatedBy INTEGER NULL, UpdatedOnLocal TEXT NOT NULL, UpdatedOnUtc TEXT NOT NULL);
INSERT INTO RMDocumentTypeMappings VALUES
    (1, 0, '2025-01-10 09:00:00', '2025-01-10 03:30:00', 5, '', 1, 0, 0, 0, 2, NULL, '2025-01-10 09:00:00', '2025-01-10 03:30:00'),
    (2, 0, '2025-01-10 09:00:00', '2025-01-10 03:30:00', 4, '', 1, 0, 0, 0, 3, NULL, '2025-01-10 09:00:00', '2025-01-10 03:30:00'),
    (3, 0, '2025-01-10 09:00:00', '2025-01-10 03:30:00', 3, '', 1, 0, 0, 0, 4, NULL, '2025-01-10 09:00:00', '2025-01-10 03:30:00');

CREATE TABLE ProductionRuns (ProductionRunId INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT, RunNumber TEXT NULL, ProductId INTEGER NULL);
INSERT INTO ProductionRuns VALUES (1, NULL, NULL), (2, 'PR-0002', 1);

CREATE TABLE ProductionRunProductions (ProductionRunProductionId INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT, ProductionRunId INTEGER NOT NULL);
INSERT INTO ProductionRunProductions VALUES (1, 2);

CREATE TABLE Suppliers (SupplierId INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT, Name TEXT NOT NULL, SuppliesEggs INTEGER NOT NULL);
INSERT INTO Suppliers VALUES (1, 'Hillside Farm', 1), (2, 'Feed Mill', 0);

CREATE TABLE document_i_document_type (id INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT, name TEXT NOT NULL);
INSERT INTO document_i_document_type VALUES (1, 'Invoice'), (2, 'Delivery Note');

CREATE TABLE farm_flock (id TEXT NOT NULL PRIMARY KEY, farm_id TEXT NOT NULL, flock_name TEXT NULL, is_deleted INTEGER NOT NULL);
CREATE TABLE farm_flocks (entity_id TEXT NOT NULL PRIMARY KEY, have_eggs INTEGER NOT NULL);
CREATE TABLE farm_farm_flock_house (farm_flock_house_id TEXT NOT NULL PRIMARY KEY, farm_flock_id TEXT NOT NULL, farm_house_id TEXT NOT NULL,
    floor_space_m2 REAL NULL, min_population INTEGER NOT NULL, max_population INTEGER NOT NULL, birds_per_meter2 REAL NOT NULL,
    biosecurity_level INTEGER NOT NULL, gas_exchange_method INTEGER NOT NULL, creation_time TEXT NOT NULL, is_active INTEGER NOT NULL,
    is_deleted INTEGER NOT NULL);
CREATE TABLE farm_virtual_location (entity_id TEXT NOT NULL PRIMARY KEY, farm_id TEXT NOT NULL, farm_flock_id TEXT NOT NULL,
    farm_flock_house_id TEXT NOT NULL, is_deleted INTEGER NOT NULL);
INSERT INTO farm_flock VALUES
    ('f1000000-0000-0000-0000-0000000000a1', 'fa000000-0000-0000-0000-0000000000fa', 'B1-east', 0),
    ('f2000000-0000-0000-0000-0000000000b2', 'fa000000-0000-0000-0000-0000000000fa', 'b1-north', 0),
    ('f3000000-0000-0000-0000-0000000000c3', 'fa000000-0000-0000-0000-0000000000fa', 'C2-south', 0),
    ('f4000000-0000-0000-0000-0000000000d4', 'fa000000-0000-0000-0000-0000000000fa', 'B1-old', 1);
INSERT INTO farm_flocks VALUES
    ('f1000000-0000-0000-0000-0000000000a1', 0), ('f2000000-0000-0000-0000-0000000000b2', 0),
    ('f3000000-0000-0000-0000-0000000000c3', 0), ('f4000000-0000-0000-0000-0000000000d4', 0);
INSERT INTO farm_farm_flock_house VALUES ('ee000000-0000-0000-0000-0000000000e1', 'f1000000-0000-0000-0000-0000000000a1',
    'ab000000-0000-0000-0000-0000000000ab', 120.5, 100, 900, 7.5, 2, 1, '2025-09-01 08:00:00', 1, 0);
