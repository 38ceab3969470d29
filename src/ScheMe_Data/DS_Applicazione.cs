/*
 * Declares typed row and table classes over DataRow and DataTable, plus one shared holder of table
 * adapters. Each row property reads its column by name through the base indexer, so a column
 * missing from the query result throws only when that property is read. The table classes inherit
 * from TypedTable, which makes DataTable build rows of these classes through their internal
 * constructors. Db.Fill<T> then fills these tables.
 */
using System;
using System.Data;

namespace ScheMe_Data
{
    /// <summary>
    /// tabelle tipizzate dei dati clinici
    /// </summary>
    public class DS_Applicazione
    {
        public class AnagPazientiRow : DataRow
        {
            internal AnagPazientiRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// A DBNull value reads as an empty string through Convert.ToString, while the DateTime
            /// and decimal properties below throw InvalidCastException on DBNull.
            /// </summary>
            public string Cognome { get { return Convert.ToString(this["Cognome"]); } }
            public string Nome { get { return Convert.ToString(this["Nome"]); } }
            public DateTime DataNasc { get { return Convert.ToDateTime(this["DataNasc"]); } }
            public decimal Altezza { get { return Convert.ToDecimal(this["Altezza"]); } }
            public decimal Peso { get { return Convert.ToDecimal(this["Peso"]); } }
        }

        public class AnagPazientiDataTable : TypedTable<AnagPazientiRow> { }

        public class Pazienti2LabelsRow : DataRow
        {
            internal Pazienti2LabelsRow(DataRowBuilder rb) : base(rb) { }
            public string CodLabel { get { return Convert.ToString(this["CodLabel"]); } }
        }

        public class Pazienti2LabelsDataTable : TypedTable<Pazienti2LabelsRow> { }
    }

    /// <summary>
    /// tabelle tipizzate di servizio
    /// </summary>
    public class DS_Utility
    {
        public class tblFilesRow : DataRow
        {
            internal tblFilesRow(DataRowBuilder rb) : base(rb) { }
            public string FileName { get { return Convert.ToString(this["FileName"]); } }
            public string ContentType { get { return Convert.ToString(this["ContentType"]); } }
            /// <summary>
            /// The cast throws InvalidCastException when Data is DBNull.
            /// </summary>
            public byte[] Data { get { return (byte[])this["Data"]; } }
        }

        public class tblFilesDataTable : TypedTable<tblFilesRow> { }
    }

    /// <summary>
    /// punto unico di accesso ai table adapter usati dal codice delle pagine
    /// </summary>
    public class DtProxy
    {
        /// <summary>
        /// A single instance per AppDomain, shared by every request. That sharing works because
        /// these four adapters keep no fields and Db opens a new connection on each call.
        /// </summary>
        public static readonly DtProxy man = new DtProxy();

        public DS_ApplicazioneTableAdapters.AnagPazientiTableAdapter taAP = new DS_ApplicazioneTableAdapters.AnagPazientiTableAdapter();
        public DS_ApplicazioneTableAdapters.Pazienti2LabelsTableAdapter taP2L = new DS_ApplicazioneTableAdapters.Pazienti2LabelsTableAdapter();
        public DS_ApplicazioneTableAdapters.RepVisTableAdapter taRepVis = new DS_ApplicazioneTableAdapters.RepVisTableAdapter();
        public DS_ApplicazioneTableAdapters.tblFilesTableAdapter taFile = new DS_ApplicazioneTableAdapters.tblFilesTableAdapter();
    }
}
