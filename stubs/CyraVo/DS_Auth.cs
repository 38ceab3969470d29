// Stand-in for the CyraVo library's typed tables and adapters of users (Utenti) and devices (AnagDevices),
// kept in the application's SQLite database.
using System;
using System.Data;
using ScheMe_Data;

namespace CyraVo
{
    public class DS_Auth
    {
        public class UtentiRow : DataRow
        {
            internal UtentiRow(DataRowBuilder rb) : base(rb) { }
            public string Cognome { get { return Convert.ToString(this["Cognome"]); } }
            public string Nome { get { return Convert.ToString(this["Nome"]); } }
            public string CodGruppo { get { return Convert.ToString(this["CodGruppo"]); } }
            public string authKey { get { return Convert.ToString(this["authKey"]); } }
            public int numAuth { get { return Convert.ToInt32(this["numAuth"]); } }
            public bool Attivo { get { return Convert.ToBoolean(this["Attivo"]); } }
        }

        public class UtentiDataTable : TypedTable<UtentiRow> { }

        public class AnagDevicesRow : DataRow
        {
            internal AnagDevicesRow(DataRowBuilder rb) : base(rb) { }
            public int IdxDevice { get { return Convert.ToInt32(this["IdxDevice"]); } }
            public string USER_NAME { get { return Convert.ToString(this["USER_NAME"]); } }
            public string lastIPv4 { get { return Convert.ToString(this["lastIPv4"]); } }
            public string Description { get { return Convert.ToString(this["Description"]); } }
        }

        public class AnagDevicesDataTable : TypedTable<AnagDevicesRow> { }
    }
}

namespace CyraVo.DS_AuthTableAdapters
{
    public class AnagDevicesTableAdapter
    {
        public DS_Auth.AnagDevicesDataTable getByDeviceSecret(string DeviceSecret)
        {
            return Db.Fill<DS_Auth.AnagDevicesDataTable>("SELECT * FROM AnagDevices WHERE DeviceSecret=@p0", DeviceSecret);
        }

        public int updateIP(int IdxDevice, DateTime lastAccess, string lastIPv4, string Description)
        {
            return Db.Exec("UPDATE AnagDevices SET lastAccess=@p1, lastIPv4=@p2, Description=@p3 WHERE IdxDevice=@p0", IdxDevice, lastAccess, lastIPv4, Description);
        }
    }

    public class UtentiTableAdapter
    {
        public DataTable GetData()
        {
            return Db.Fill("SELECT * FROM Utenti ORDER BY ReqReset DESC, Cognome, Nome");
        }

        public DS_Auth.UtentiDataTable getByEmail(string email)
        {
            return Db.Fill<DS_Auth.UtentiDataTable>("SELECT * FROM Utenti WHERE USER_NAME=@p0", email);
        }

        public int UpdateNumAuth(int delta, string email)
        {
            return Db.Exec("UPDATE Utenti SET numAuth=numAuth+@p0 WHERE USER_NAME=@p1", delta, email);
        }

        public int ToggleAttivo(string newAuthKey, string email)
        {
            return Db.Exec("UPDATE Utenti SET Attivo=1-Attivo, authKey=@p0 WHERE USER_NAME=@p1", newAuthKey, email);
        }

        public int rejectResetAK(string email)
        {
            return Db.Exec("UPDATE Utenti SET ReqReset=0 WHERE USER_NAME=@p0", email);
        }

        public int ResetKeyAndDevices(string newAuthKey, string email)
        {
            Db.Exec("DELETE FROM AnagDevices WHERE USER_NAME=@p0", email);
            return Db.Exec("UPDATE Utenti SET authKey=@p0, ReqReset=0 WHERE USER_NAME=@p1", newAuthKey, email);
        }
    }
}
