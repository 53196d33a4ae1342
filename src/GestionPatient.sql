-- Base des patients (GestionPatient.mdb): sqlite3 GestionPatient.mdb < GestionPatient.sql
CREATE TABLE Patient (ID INTEGER PRIMARY KEY, Nom TEXT, Prenom TEXT, DateNaissance TEXT, Sexe TEXT);
CREATE TABLE RendezVous (ID INTEGER PRIMARY KEY, PatientID INTEGER REFERENCES Patient (ID), DateRendezVous TEXT, Motif TEXT);
CREATE TABLE Honoraire (ID INTEGER PRIMARY KEY, PatientID INTEGER REFERENCES Patient (ID), DateHonoraire TEXT, Montant REAL);
CREATE TABLE Prescription (ID INTEGER PRIMARY KEY, PatientID INTEGER REFERENCES Patient (ID), DatePrescription TEXT, Texte TEXT);
CREATE TABLE Photo (ID INTEGER PRIMARY KEY, PatientID INTEGER REFERENCES Patient (ID), Fichier TEXT);
