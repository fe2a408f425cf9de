CREATE TABLE Inspectorate (Id INTEGER PRIMARY KEY, Code TEXT, Name TEXT, BossPost TEXT, BossName TEXT);
CREATE TABLE Inspector (Id INTEGER PRIMARY KEY, Inspectorate_Id INTEGER REFERENCES Inspectorate (Id), Post TEXT,
    InitialsName TEXT, Rights TEXT);
CREATE TABLE PersonCommon (Id INTEGER PRIMARY KEY, Number INTEGER, Name TEXT, PersonGroupName TEXT, INN TEXT, OGRN TEXT,
    Address TEXT, IdentityDocumentTypeName TEXT, IdentityDocumentNumber TEXT, IdentityDocumentIssueDate DATETIME,
    IdentityDocumentIssued TEXT, PhoneNumber TEXT);
CREATE TABLE Taxi (Id INTEGER PRIMARY KEY, Person_Id INTEGER REFERENCES PersonCommon (Id), OperationType_Id INTEGER,
    OperationDate DATETIME, DateIncludeInRegister DATETIME, EndDateCertificate DATETIME, GRZ TEXT, Mark TEXT, Model TEXT,
    SuspenseDate DATETIME, SuspensePeriod INTEGER, CancellationDate DATETIME, ReasonCancelling TEXT, SpecialNote TEXT,
    RouteType TEXT, Note TEXT, Inspector_Id INTEGER REFERENCES Inspector (Id),
    Inspectorate_Id INTEGER REFERENCES Inspectorate (Id));
CREATE TABLE SpecialDocumentBlock (Id INTEGER PRIMARY KEY, Serie TEXT);
CREATE TABLE SpecialDocument (Id INTEGER PRIMARY KEY, Operation_Id INTEGER REFERENCES Taxi (Id) ON DELETE CASCADE,
    SpecialDocumentType_Id INTEGER, SpecialDocumentBlock_Id INTEGER REFERENCES SpecialDocumentBlock (Id), Number INTEGER);
CREATE TABLE PaidAction (Id INTEGER PRIMARY KEY, Operation_Id INTEGER REFERENCES Taxi (Id), Name TEXT);
CREATE TABLE GuardControl (Id INTEGER PRIMARY KEY, Person_Id INTEGER REFERENCES PersonCommon (Id));
CREATE TABLE AutoComplete (Id INTEGER PRIMARY KEY, Inspector_Id INTEGER, TypeCode TEXT, Value TEXT);

CREATE VIEW TaxiView AS
SELECT t.Id, t.Person_Id, p.Number AS PersonNumber, t.Inspectorate_Id, t.DateIncludeInRegister,
       b.Serie AS ResolutionSerie, d.Number AS ResolutionNumber, t.OperationDate AS StartDate, t.EndDateCertificate,
       p.PersonGroupName, p.Name AS PersonName, p.INN, p.OGRN, p.Address AS PersonAddress, p.IdentityDocumentTypeName,
       p.IdentityDocumentNumber, p.IdentityDocumentIssueDate, p.IdentityDocumentIssued, p.PhoneNumber,
       i.Code AS InspectorateCode, i.Name AS InspectorateName, t.Mark, t.Model, t.GRZ, t.SuspenseDate, t.SuspensePeriod,
       t.CancellationDate, t.ReasonCancelling, t.SpecialNote, t.RouteType, t.Note
FROM Taxi t
JOIN PersonCommon p ON p.Id = t.Person_Id
JOIN Inspectorate i ON i.Id = t.Inspectorate_Id
LEFT JOIN SpecialDocument d ON d.Operation_Id = t.Id AND d.SpecialDocumentType_Id = 1
LEFT JOIN SpecialDocumentBlock b ON b.Id = d.SpecialDocumentBlock_Id;

-- The inspectorate and the inspector that the program starts with; rights: ED edit, IN import.
INSERT INTO Inspectorate (Id, Code, Name, BossPost, BossName)
VALUES (1, '8601', 'ОГИБДД ОМВД России по г. Ханты-Мансийску', 'Начальник ОГИБДД', 'А. В. Смирнов');
INSERT INTO Inspector (Id, Inspectorate_Id, Post, InitialsName, Rights)
VALUES (1, 1, 'Старший инспектор', 'И. П. Петров', 'ED,IN');
