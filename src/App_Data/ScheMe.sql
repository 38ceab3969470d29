-- ScheMe: schema e dati iniziali del database SQLite (App_Data/ScheMe.db)

-- utenti, device iscritti e diritti dei gruppi
CREATE TABLE Utenti (USER_NAME TEXT PRIMARY KEY, Cognome TEXT, Nome TEXT, CodGruppo TEXT NOT NULL, authKey TEXT NOT NULL,
    numAuth INTEGER NOT NULL DEFAULT 0, Attivo INTEGER NOT NULL DEFAULT 1, ReqReset INTEGER NOT NULL DEFAULT 0);
CREATE TABLE AnagDevices (IdxDevice INTEGER PRIMARY KEY AUTOINCREMENT, USER_NAME TEXT NOT NULL, DeviceSecret TEXT NOT NULL UNIQUE,
    lastIPv4 TEXT, Description TEXT, lastAccess DATETIME);
CREATE TABLE Diritti (CodGruppo TEXT NOT NULL, Diritto TEXT NOT NULL, PRIMARY KEY (CodGruppo, Diritto));

-- pazienti ed etichette
CREATE TABLE AnagPazienti (IdxPaziente INTEGER PRIMARY KEY AUTOINCREMENT, Cognome TEXT NOT NULL, Nome TEXT NOT NULL, DataNasc DATETIME,
    Sesso TEXT, Altezza DECIMAL, Peso DECIMAL, Note TEXT);
CREATE TABLE Labels (CodLabel TEXT PRIMARY KEY, Descrizione TEXT NOT NULL, CodParent TEXT);
CREATE TABLE Pazienti2Labels (IdxPaziente INTEGER NOT NULL, CodLabel TEXT NOT NULL, PRIMARY KEY (IdxPaziente, CodLabel));

-- file per paziente
CREATE TABLE tblFiles (IdxFile INTEGER PRIMARY KEY AUTOINCREMENT, Gruppo TEXT, IdxPaziente INTEGER NOT NULL, FileName TEXT,
    ContentType TEXT, Data BLOB);

-- voci delle liste a discesa delle schede
CREATE TABLE Liste (CodLista TEXT NOT NULL, Valore TEXT NOT NULL, Descrizione TEXT NOT NULL, PRIMARY KEY (CodLista, Valore));

-- schede di una visita (IdxPaziente, DataVisita)
CREATE TABLE VVSP_12 (IdxPaziente INTEGER NOT NULL, DataVisita DATETIME NOT NULL, Altezza DECIMAL, Peso DECIMAL, CD DECIMAL,
    SP TEXT, GL TEXT, SA TEXT, RP TEXT, PRIMARY KEY (IdxPaziente, DataVisita));
CREATE TABLE VVSP_345 (IdxPaziente INTEGER NOT NULL, DataVisita DATETIME NOT NULL, Altezza DECIMAL, Peso DECIMAL, CD DECIMAL,
    ES DECIMAL, EB DECIMAL, FT DECIMAL, PRIMARY KEY (IdxPaziente, DataVisita));
CREATE TABLE VBMA (IdxPaziente INTEGER NOT NULL, DataVisita DATETIME NOT NULL, FukudaIpot TEXT, PRIMARY KEY (IdxPaziente, DataVisita));
CREATE TABLE VL (IdxPaziente INTEGER NOT NULL, DataVisita DATETIME NOT NULL, Note TEXT, PRIMARY KEY (IdxPaziente, DataVisita));
CREATE TABLE VRF (IdxPaziente INTEGER NOT NULL, DataVisita DATETIME NOT NULL, Note TEXT, PRIMARY KEY (IdxPaziente, DataVisita));
CREATE TABLE VAC (IdxPaziente INTEGER NOT NULL, DataVisita DATETIME NOT NULL, FamMCCV TEXT, Ipertens TEXT, IpertensYtd TEXT,
    Diabete TEXT, DiabeteYtd TEXT, Ipercolest TEXT, IpercolestYtd TEXT, Fumo TEXT, FumoYtd TEXT, Alcool TEXT, AlcoolYtd TEXT,
    Sovrapp TEXT, SovrappYtd TEXT, Sedent TEXT, AdesTerap TEXT, PRIMARY KEY (IdxPaziente, DataVisita));
CREATE TABLE VCP (IdxPaziente INTEGER NOT NULL, DataVisita DATETIME NOT NULL, PlaccheVas TEXT, PRIMARY KEY (IdxPaziente, DataVisita));
CREATE TABLE VSV (IdxPaziente INTEGER NOT NULL, DataVisita DATETIME NOT NULL, Lavoro TEXT, Pesce TEXT, Cereali TEXT, StileVita TEXT,
    FreqAll TEXT, MezzoTrasp TEXT, Verdure TEXT, Legumi TEXT, Frutta TEXT, Noci TEXT, Grassi TEXT, Vino TEXT, CarneLatt TEXT,
    PRIMARY KEY (IdxPaziente, DataVisita));
CREATE TABLE VVF (IdxPaziente INTEGER NOT NULL, DataVisita DATETIME NOT NULL, FAI TEXT, FP TEXT, GA TEXT, E TEXT, FT TEXT, FS TEXT,
    Rischio TEXT, PRIMARY KEY (IdxPaziente, DataVisita));
CREATE TABLE VVFAnz (IdxPaziente INTEGER NOT NULL, DataVisita DATETIME NOT NULL, Altezza DECIMAL, Peso DECIMAL, PRIMARY KEY (IdxPaziente, DataVisita));
CREATE TABLE VVFGT (IdxPaziente INTEGER NOT NULL, DataVisita DATETIME NOT NULL, Note TEXT, PRIMARY KEY (IdxPaziente, DataVisita));

-- amministratore iniziale: iscrive un browser con la sua email e la sua auth key
INSERT INTO Utenti VALUES ('admin@scheme.local', 'Amministratore', 'ScheMe', 'ADMIN', 'ScheMeAdmin2026', 5, 1, 0);
INSERT INTO Diritti (CodGruppo, Diritto) VALUES ('ADMIN', 'SuperAdmin'), ('ADMIN', 'Write'), ('ADMIN', 'Accettazione'),
    ('ADMIN', 'AccettazioneEdit'), ('ADMIN', 'Attivita'), ('ADMIN', 'Visite'), ('ADMIN', 'Valutazioni'), ('ADMIN', 'Prova'),
    ('ADMIN', 'VVSP_12'), ('ADMIN', 'VVSP_345'), ('ADMIN', 'VBMA'), ('ADMIN', 'VL'), ('ADMIN', 'VRF'), ('ADMIN', 'VAC'),
    ('ADMIN', 'VCP'), ('ADMIN', 'VSV'), ('ADMIN', 'VVF'), ('ADMIN', 'VVFAnz'), ('ADMIN', 'VVFGT');

-- etichette: il primo livello sotto BaseLabel (ROOT), il secondo sotto il primo
INSERT INTO Labels VALUES ('AMB', 'Ambulatorio', 'ROOT'), ('DOM', 'Domicilio', 'ROOT'),
    ('AMB-CAR', 'Cardiologia', 'AMB'), ('AMB-NEU', 'Neurologia', 'AMB'), ('DOM-ADI', 'Assistenza domiciliare', 'DOM');

INSERT INTO Liste (CodLista, Valore, Descrizione) VALUES
    ('SiNo', 'N', 'No'), ('SiNo', 'S', 'Si'),
    ('Anni', '0', 'Mai'), ('Anni', '1', 'Meno di 5 anni'), ('Anni', '2', 'Da 5 a 10 anni'), ('Anni', '3', 'Oltre 10 anni'),
    ('Livello', '0', 'Assente'), ('Livello', '1', 'Lieve'), ('Livello', '2', 'Moderato'), ('Livello', '3', 'Grave'),
    ('Esito', 'N', 'Negativo'), ('Esito', 'P', 'Positivo'), ('Esito', 'D', 'Dubbio'),
    ('Ades', 'B', 'Buona'), ('Ades', 'S', 'Scarsa'), ('Ades', 'X', 'Nessuna terapia'),
    ('Freq', '0', 'Mai'), ('Freq', '1', 'Meno di 1 volta a settimana'), ('Freq', '2', '1-3 volte a settimana'), ('Freq', '3', 'Tutti i giorni'),
    ('Lavoro', 'S', 'Sedentario'), ('Lavoro', 'M', 'Moderatamente attivo'), ('Lavoro', 'P', 'Pesante'),
    ('StileVita', 'S', 'Sedentario'), ('StileVita', 'A', 'Attivo'), ('StileVita', 'S+', 'Sportivo'),
    ('Mezzo', 'A', 'Auto/moto'), ('Mezzo', 'P', 'Mezzi pubblici'), ('Mezzo', 'B', 'Bicicletta/a piedi'),
    ('Punti', '0', '0'), ('Punti', '1', '1'), ('Punti', '2', '2'), ('Punti', '3', '3'),
    ('Rischio', 'B', 'Basso'), ('Rischio', 'M', 'Medio'), ('Rischio', 'A', 'Alto');
