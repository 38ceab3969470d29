/*
 * Runs the application's queries against SQLite through Db, with adapter classes grouped by table
 * and each method binding its arguments in order as @p0, @p1 and so on. Lookups return plain
 * DataTables or typed tables from DS_Applicazione, and writes return the affected row count; in
 * this file only AnagPazienti's Insert returns the new row's key. The visit forms share
 * FormTableAdapter, which keys each row by patient and visit date and builds its INSERT and UPDATE
 * text from a field list. VisiteTableAdapter and RepVisTableAdapter join those form tables back on
 * that same key.
 */
using System;
using System.Data;

namespace ScheMe_Data.DS_ApplicazioneTableAdapters
{
    public class AnagPazientiTableAdapter
    {
        public DS_Applicazione.AnagPazientiDataTable getByKey(int IdxPaziente)
        {
            // The typed table is empty when the key does not exist, so callers must check
            // Rows.Count before indexing row 0.
            return Db.Fill<DS_Applicazione.AnagPazientiDataTable>("SELECT * FROM AnagPazienti WHERE IdxPaziente=@p0", IdxPaziente);
        }

        /// <summary>
        /// pazienti con le etichette scelte ("*" = tutte) il cui cognome/nome contiene il testo cercato
        /// </summary>
        public DataTable getByFilters(string FiltUno, string FiltDue, string Search)
        {
            // A null or "*" label filter is ignored; otherwise the patient must carry that label,
            // and both filters must hold. For example, FiltUno "*" with FiltDue "X" keeps only
            // patients labelled X. A null Search keeps everyone and an empty one matches every
            // non-null name. Because SQLite concatenation with NULL gives NULL, a patient whose
            // Cognome or Nome is NULL matches only when Search is null.
            return Db.Fill("SELECT * FROM AnagPazienti p WHERE "
                + "(IFNULL(@p0,'*')='*' OR EXISTS(SELECT 1 FROM Pazienti2Labels l WHERE l.IdxPaziente=p.IdxPaziente AND l.CodLabel=@p0)) AND "
                + "(IFNULL(@p1,'*')='*' OR EXISTS(SELECT 1 FROM Pazienti2Labels l WHERE l.IdxPaziente=p.IdxPaziente AND l.CodLabel=@p1)) AND "
                + "(@p2 IS NULL OR p.Cognome || ' ' || p.Nome LIKE '%' || @p2 || '%') ORDER BY p.Cognome, p.Nome", FiltUno, FiltDue, Search);
        }

        public int Insert(string Cognome, string Nome, DateTime DataNasc, string Sesso, decimal Altezza, decimal Peso, string Note)
        {
            // This goes through Db.Insert, so the result is the new row's rowid from
            // last_insert_rowid, not a row count.
            return Db.Insert("INSERT INTO AnagPazienti (Cognome,Nome,DataNasc,Sesso,Altezza,Peso,Note) VALUES (@p0,@p1,@p2,@p3,@p4,@p5,@p6)", Cognome, Nome, DataNasc, Sesso, Altezza, Peso, Note);
        }

        public int Update(string Cognome, string Nome, DateTime DataNasc, string Sesso, decimal Altezza, decimal Peso, string Note, int IdxPaziente)
        {
            // The key comes last, as @p7, after the seven values. Returns 0 when no patient has
            // that key.
            return Db.Exec("UPDATE AnagPazienti SET Cognome=@p0,Nome=@p1,DataNasc=@p2,Sesso=@p3,Altezza=@p4,Peso=@p5,Note=@p6 WHERE IdxPaziente=@p7", Cognome, Nome, DataNasc, Sesso, Altezza, Peso, Note, IdxPaziente);
        }
    }

    public class LabelsTableAdapter
    {
        /// <summary>
        /// "*" seguito dalle etichette figlie di CodParent
        /// </summary>
        public DataTable getByParent(string CodParent)
        {
            // The constant o puts the "*" row first whatever its description, followed by the
            // children sorted by Descrizione. An unknown or null CodParent still returns the "*"
            // row alone, since CodParent=NULL matches nothing.
            return Db.Fill("SELECT CodLabel, Descrizione FROM (SELECT 0 AS o, '*' AS CodLabel, '*' AS Descrizione "
                + "UNION ALL SELECT 1, CodLabel, Descrizione FROM Labels WHERE CodParent=@p0) ORDER BY o, Descrizione", CodParent);
        }
    }

    public class Pazienti2LabelsTableAdapter
    {
        public DS_Applicazione.Pazienti2LabelsDataTable getByIdxPaz(int IdxPaziente, string CodParent)
        {
            // The join keeps only labels whose parent is CodParent, so a patient's labels can be
            // read one group at a time.
            return Db.Fill<DS_Applicazione.Pazienti2LabelsDataTable>("SELECT p.* FROM Pazienti2Labels p JOIN Labels l ON l.CodLabel=p.CodLabel WHERE p.IdxPaziente=@p0 AND l.CodParent=@p1", IdxPaziente, CodParent);
        }

        public int deleteByIdxPaz(int IdxPaziente)
        {
            // Removes the patient's labels from every group. Each Db call opens its own
            // connection, so a delete followed by Inserts is not one transaction.
            return Db.Exec("DELETE FROM Pazienti2Labels WHERE IdxPaziente=@p0", IdxPaziente);
        }

        public int Insert(int IdxPaziente, string CodLabel)
        {
            return Db.Exec("INSERT INTO Pazienti2Labels (IdxPaziente,CodLabel) VALUES (@p0,@p1)", IdxPaziente, CodLabel);
        }
    }

    public class ListeTableAdapter
    {
        public DataTable GetData(string CodLista)
        {
            // Values come back ordered by SQLite rowid, so a list keeps the order of its rows' ids
            // rather than an alphabetical one.
            return Db.Fill("SELECT Valore, Descrizione FROM Liste WHERE CodLista=@p0 ORDER BY rowid", CodLista);
        }
    }

    public class VisiteTableAdapter
    {
        /// <summary>
        /// la UNION non ha tipo dichiarato: la colonna DataVisita è fissata a data
        /// </summary>
        public class VisiteDataTable : DataTable
        {
            public VisiteDataTable()
            {
                Columns.Add("IdxPaziente", typeof(int));
                // IdxPaziente is preset too, because it is the echoed @p0 parameter and also has
                // no declared column type.
                Columns.Add("DataVisita", typeof(DateTime));
            }
        }

        /// <summary>
        /// date delle visite del paziente e data odierna (per iniziare una nuova visita)
        /// </summary>
        public DataTable getByIdxPaz(int IdxPaziente)
        {
            // UNION drops repeated dates, so a date present in several forms appears once. Adding
            // @p1 puts today in the list, so even a patient with no visits gets at least one row;
            // rows come newest first. @p0 is bound once but used in every branch.
            return Db.Fill<VisiteDataTable>("SELECT @p0 AS IdxPaziente, DataVisita FROM (SELECT DataVisita FROM VVSP_12 WHERE IdxPaziente=@p0 "
                + "UNION SELECT DataVisita FROM VVSP_345 WHERE IdxPaziente=@p0 UNION SELECT DataVisita FROM VBMA WHERE IdxPaziente=@p0 "
                + "UNION SELECT DataVisita FROM VL WHERE IdxPaziente=@p0 UNION SELECT DataVisita FROM VRF WHERE IdxPaziente=@p0 "
                + "UNION SELECT @p1) ORDER BY DataVisita DESC", IdxPaziente, DateTime.Today);
        }
    }

    public class RepVisTableAdapter
    {
        /// <summary>
        /// il paziente con i valori della visita del giorno indicato
        /// </summary>
        public DataTable GetData(int IdxPaziente, DateTime DataVisita)
        {
            // The LEFT JOINs return the patient row even when some or all forms lack a visit on
            // that date, leaving those columns null; an unknown patient gives an empty table.
            // VVSP_345 columns get a 345 suffix because their names clash with VVSP_12's, and
            // DataVisita is the echoed @p1.
            return Db.Fill("SELECT p.Cognome, p.Nome, p.DataNasc, p.Sesso, @p1 AS DataVisita, a.Altezza, a.Peso, a.CD, a.SP, a.GL, a.SA, a.RP, "
                + "b.Altezza AS Altezza345, b.Peso AS Peso345, b.CD AS CD345, b.ES, b.EB, b.FT, c.FukudaIpot, d.Note AS NoteVL, e.Note AS NoteVRF "
                + "FROM AnagPazienti p LEFT JOIN VVSP_12 a ON a.IdxPaziente=p.IdxPaziente AND a.DataVisita=@p1 "
                + "LEFT JOIN VVSP_345 b ON b.IdxPaziente=p.IdxPaziente AND b.DataVisita=@p1 LEFT JOIN VBMA c ON c.IdxPaziente=p.IdxPaziente AND c.DataVisita=@p1 "
                + "LEFT JOIN VL d ON d.IdxPaziente=p.IdxPaziente AND d.DataVisita=@p1 LEFT JOIN VRF e ON e.IdxPaziente=p.IdxPaziente AND e.DataVisita=@p1 "
                + "WHERE p.IdxPaziente=@p0", IdxPaziente, DataVisita);
        }
    }

    public class tblFilesTableAdapter
    {
        public DataTable getByIdxPaz(int IdxPaziente)
        {
            // Leaves out Data, so listing a patient's files does not read their contents; getByKey
            // loads the bytes of a single file.
            return Db.Fill("SELECT IdxFile, Gruppo, FileName, ContentType FROM tblFiles WHERE IdxPaziente=@p0 ORDER BY IdxFile", IdxPaziente);
        }

        public DS_Utility.tblFilesDataTable getByKey(int IdxFile)
        {
            return Db.Fill<DS_Utility.tblFilesDataTable>("SELECT * FROM tblFiles WHERE IdxFile=@p0", IdxFile);
        }

        public int InsertQuery(string Gruppo, int IdxPaziente, string FileName, string ContentType, byte[] Data)
        {
            // Returns the affected row count through Db.Exec, not the new IdxFile.
            return Db.Exec("INSERT INTO tblFiles (Gruppo,IdxPaziente,FileName,ContentType,Data) VALUES (@p0,@p1,@p2,@p3,@p4)", Gruppo, IdxPaziente, FileName, ContentType, Data);
        }

        public int UpdateQuery(string Gruppo, int IdxPaziente, string FileName, string ContentType, byte[] Data, int IdxFile)
        {
            // Rewrites every column, including Data and IdxPaziente, so callers must also pass the
            // current values of the columns they want to keep.
            return Db.Exec("UPDATE tblFiles SET Gruppo=@p0,IdxPaziente=@p1,FileName=@p2,ContentType=@p3,Data=@p4 WHERE IdxFile=@p5", Gruppo, IdxPaziente, FileName, ContentType, Data, IdxFile);
        }
    }

    /// <summary>
    /// scheda di una visita: una riga per (IdxPaziente, DataVisita) con i campi della scheda
    /// </summary>
    public abstract class FormTableAdapter
    {
        private readonly string tabella;
        private readonly string[] campi;

        protected FormTableAdapter(string tabella, string campi)
        {
            this.tabella = tabella;
            // The field names go into the SQL text unchanged, so the list must hold bare column
            // names with no spaces around the commas.
            this.campi = campi.Split(',');
        }

        public DataTable getByKey(int IdxPaziente, DateTime DataVisita)
        {
            return Db.Fill("SELECT * FROM " + tabella + " WHERE IdxPaziente=@p0 AND DataVisita=@p1", IdxPaziente, DataVisita);
        }

        public int Delete(int IdxPaziente, DateTime DataVisita)
        {
            return Db.Exec("DELETE FROM " + tabella + " WHERE IdxPaziente=@p0 AND DataVisita=@p1", IdxPaziente, DataVisita);
        }

        /// <summary>
        /// valori: IdxPaziente, DataVisita e i campi nell'ordine del costruttore
        /// </summary>
        protected int insert(params object[] valori)
        {
            // Builds one placeholder per field after the two key placeholders. With fields
            // Altezza,Peso the text becomes INSERT INTO VVFAnz
            // (IdxPaziente,DataVisita,Altezza,Peso) VALUES (@p0,@p1,@p2,@p3). The caller must pass
            // exactly the two key values, then one value per field in the same order.
            string par = "@p0,@p1";
            for (int i = 0; i < campi.Length; i++) par += ",@p" + (i + 2);
            return Db.Exec(string.Format("INSERT INTO {0} (IdxPaziente,DataVisita,{1}) VALUES ({2})", tabella, string.Join(",", campi), par), valori);
        }

        protected int update(params object[] valori)
        {
            string[] set = new string[campi.Length];
            // Field i is bound to @p(i+2), since the first two parameters are the key used in the
            // WHERE. For VVFAnz this gives UPDATE VVFAnz SET Altezza=@p2,Peso=@p3 WHERE
            // IdxPaziente=@p0 AND DataVisita=@p1, which changes 0 rows when no form exists for
            // that key.
            for (int i = 0; i < campi.Length; i++) set[i] = campi[i] + "=@p" + (i + 2);
            return Db.Exec(string.Format("UPDATE {0} SET {1} WHERE IdxPaziente=@p0 AND DataVisita=@p1", tabella, string.Join(",", set)), valori);
        }
    }

    public class VVSP_12TableAdapter : FormTableAdapter
    {
        public VVSP_12TableAdapter() : base("VVSP_12", "Altezza,Peso,CD,SP,GL,SA,RP") { }
        public int Insert(int IdxPaziente, DateTime DataVisita, decimal Altezza, decimal Peso, decimal CD, string SP, string GL, string SA, string RP) { return insert(IdxPaziente, DataVisita, Altezza, Peso, CD, SP, GL, SA, RP); }
        public int Update(int IdxPaziente, DateTime DataVisita, decimal Altezza, decimal Peso, decimal CD, string SP, string GL, string SA, string RP) { return update(IdxPaziente, DataVisita, Altezza, Peso, CD, SP, GL, SA, RP); }
    }

    public class VVSP_345TableAdapter : FormTableAdapter
    {
        public VVSP_345TableAdapter() : base("VVSP_345", "Altezza,Peso,CD,ES,EB,FT") { }
        public int Insert(int IdxPaziente, DateTime DataVisita, decimal Altezza, decimal Peso, decimal CD, decimal ES, decimal EB, decimal FT) { return insert(IdxPaziente, DataVisita, Altezza, Peso, CD, ES, EB, FT); }
        public int Update(int IdxPaziente, DateTime DataVisita, decimal Altezza, decimal Peso, decimal CD, decimal ES, decimal EB, decimal FT) { return update(IdxPaziente, DataVisita, Altezza, Peso, CD, ES, EB, FT); }
    }

    public class VBMATableAdapter : FormTableAdapter
    {
        public VBMATableAdapter() : base("VBMA", "FukudaIpot") { }
        public int Insert(int IdxPaziente, DateTime DataVisita, string FukudaIpot) { return insert(IdxPaziente, DataVisita, FukudaIpot); }
        public int Update(int IdxPaziente, DateTime DataVisita, string FukudaIpot) { return update(IdxPaziente, DataVisita, FukudaIpot); }
    }

    /// <summary>
    /// schede con le sole note (VL, VRF, VVFGT)
    /// </summary>
    public class NoteTableAdapter : FormTableAdapter
    {
        /// <summary>
        /// The constructor is protected, so a Note-only form can exist only through a subclass that
        /// names its table.
        /// </summary>
        protected NoteTableAdapter(string tabella) : base(tabella, "Note") { }
        public int Insert(int IdxPaziente, DateTime DataVisita, string Note) { return insert(IdxPaziente, DataVisita, Note); }
        public int Update(int IdxPaziente, DateTime DataVisita, string Note) { return update(IdxPaziente, DataVisita, Note); }
    }

    public class VLTableAdapter : NoteTableAdapter
    {
        public VLTableAdapter() : base("VL") { }
    }

    public class VRFTableAdapter : NoteTableAdapter
    {
        public VRFTableAdapter() : base("VRF") { }
    }

    public class VVFTableAdapter : FormTableAdapter
    {
        public VVFTableAdapter() : base("VVF", "FAI,FP,GA,E,FT,FS,Rischio") { }
        public int Insert(int IdxPaziente, DateTime DataVisita, string FAI, string FP, string GA, string E, string FT, string FS, string Rischio) { return insert(IdxPaziente, DataVisita, FAI, FP, GA, E, FT, FS, Rischio); }
        public int Update(int IdxPaziente, DateTime DataVisita, string FAI, string FP, string GA, string E, string FT, string FS, string Rischio) { return update(IdxPaziente, DataVisita, FAI, FP, GA, E, FT, FS, Rischio); }
    }

    public class VVFAnzTableAdapter : FormTableAdapter
    {
        public VVFAnzTableAdapter() : base("VVFAnz", "Altezza,Peso") { }
        public int Insert(int IdxPaziente, DateTime DataVisita, decimal Altezza, decimal Peso) { return insert(IdxPaziente, DataVisita, Altezza, Peso); }
        public int Update(int IdxPaziente, DateTime DataVisita, decimal Altezza, decimal Peso) { return update(IdxPaziente, DataVisita, Altezza, Peso); }
    }
}
