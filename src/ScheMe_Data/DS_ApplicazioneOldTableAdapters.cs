/*
 * Adds more visit forms built on FormTableAdapter. Each constructor names the table and its
 * comma-separated field list. Insert and Update pass the patient key, the visit date and then the
 * field values to the base helpers, which bind them as @p0, @p1, @p2 and onward. The order of the
 * method arguments must therefore match the order of the field list, because nothing maps values
 * to names.
 */
using System;
using ScheMe_Data.DS_ApplicazioneTableAdapters;

namespace ScheMe_Data.DS_ApplicazioneOldTableAdapters
{
    public class VACTableAdapter : FormTableAdapter
    {
        public VACTableAdapter() : base("VAC", "FamMCCV,Ipertens,IpertensYtd,Diabete,DiabeteYtd,Ipercolest,IpercolestYtd,Fumo,FumoYtd,Alcool,AlcoolYtd,Sovrapp,SovrappYtd,Sedent,AdesTerap") { }
        public int Insert(int IdxPaziente, DateTime DataVisita, string FamMCCV, string Ipertens, string IpertensYtd, string Diabete, string DiabeteYtd, string Ipercolest, string IpercolestYtd, string Fumo, string FumoYtd, string Alcool, string AlcoolYtd, string Sovrapp, string SovrappYtd, string Sedent, string AdesTerap)
        {
            return insert(IdxPaziente, DataVisita, FamMCCV, Ipertens, IpertensYtd, Diabete, DiabeteYtd, Ipercolest, IpercolestYtd, Fumo, FumoYtd, Alcool, AlcoolYtd, Sovrapp, SovrappYtd, Sedent, AdesTerap);
        }
        public int Update(int IdxPaziente, DateTime DataVisita, string FamMCCV, string Ipertens, string IpertensYtd, string Diabete, string DiabeteYtd, string Ipercolest, string IpercolestYtd, string Fumo, string FumoYtd, string Alcool, string AlcoolYtd, string Sovrapp, string SovrappYtd, string Sedent, string AdesTerap)
        {
            return update(IdxPaziente, DataVisita, FamMCCV, Ipertens, IpertensYtd, Diabete, DiabeteYtd, Ipercolest, IpercolestYtd, Fumo, FumoYtd, Alcool, AlcoolYtd, Sovrapp, SovrappYtd, Sedent, AdesTerap);
        }
    }

    public class VCPTableAdapter : FormTableAdapter
    {
        public VCPTableAdapter() : base("VCP", "PlaccheVas") { }
        public int Insert(int IdxPaziente, DateTime DataVisita, string PlaccheVas) { return insert(IdxPaziente, DataVisita, PlaccheVas); }
        public int Update(int IdxPaziente, DateTime DataVisita, string PlaccheVas) { return update(IdxPaziente, DataVisita, PlaccheVas); }
    }

    public class VSVTableAdapter : FormTableAdapter
    {
        public VSVTableAdapter() : base("VSV", "Lavoro,Pesce,Cereali,StileVita,FreqAll,MezzoTrasp,Verdure,Legumi,Frutta,Noci,Grassi,Vino,CarneLatt") { }
        public int Insert(int IdxPaziente, DateTime DataVisita, string Lavoro, string Pesce, string Cereali, string StileVita, string FreqAll, string MezzoTrasp, string Verdure, string Legumi, string Frutta, string Noci, string Grassi, string Vino, string CarneLatt)
        {
            return insert(IdxPaziente, DataVisita, Lavoro, Pesce, Cereali, StileVita, FreqAll, MezzoTrasp, Verdure, Legumi, Frutta, Noci, Grassi, Vino, CarneLatt);
        }
        /// <summary>
        /// Returns the changed row count: 0 when no VSV row exists for that patient and date, and
        /// it never inserts one.
        /// </summary>
        public int Update(int IdxPaziente, DateTime DataVisita, string Lavoro, string Pesce, string Cereali, string StileVita, string FreqAll, string MezzoTrasp, string Verdure, string Legumi, string Frutta, string Noci, string Grassi, string Vino, string CarneLatt)
        {
            return update(IdxPaziente, DataVisita, Lavoro, Pesce, Cereali, StileVita, FreqAll, MezzoTrasp, Verdure, Legumi, Frutta, Noci, Grassi, Vino, CarneLatt);
        }
    }

    public class VVFGTTableAdapter : NoteTableAdapter
    {
        /// <summary>
        /// Reuses the Note-only form, so VVFGT needs just a Note column beside the two key columns.
        /// </summary>
        public VVFGTTableAdapter() : base("VVFGT") { }
    }
}
