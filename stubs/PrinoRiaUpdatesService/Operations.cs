// The PrinoRiaUpdates web service's operations (one public method per SOAP operation, arguments bound by position); shared helpers here.
using System;
using System.Data;
using System.Globalization;

namespace PrinoRiaUpdatesService
{
    public partial class Operations
    {
        protected const string Main = "nordario_myschool";
        protected static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        protected Database Db;
        protected Server Server;

        public Operations(Server server) { Server = server; Db = server.Db; }

        // The login user id ("UID") with its client, campus, session and board; null when unknown.
        DataTable Users(string pUserName) =>
            Db.Table(Main, "SELECT U.*, C.cCurrentSession AS cSession, C.cBoardName FROM APP_Users U JOIN APP_Campus C ON C.nCampusID = U.nCampusID WHERE U.cUserID = @p0", pUserName ?? "");
        protected DataRow FindUser(string pUserName) { var t = Users(pUserName); return t.Rows.Count > 0 ? t.Rows[0] : null; }
        // An unknown user (logged out, say) is a row of nulls: the queries find nothing for it, as a real service's would.
        protected DataRow User(string pUserName) { var t = Users(pUserName); return t.Rows.Count > 0 ? t.Rows[0] : t.NewRow(); }

        // The user's own database: "My<ClientID>" (the main one for an unknown user).
        protected static string My(DataRow user) => user["nClientID"] is DBNull ? Main : "My" + user["nClientID"];
        protected static long Campus(DataRow user) => L(user["nCampusID"]);
        protected static long L(object v) => v == null || v == DBNull.Value ? 0 : Convert.ToInt64(v);
        protected static string Money(object v) => (v == null || v == DBNull.Value ? 0m : Convert.ToDecimal(v, Inv)).ToString("0.00", Inv);

        public static int SmsParts(string msg) => (msg ?? "").Length <= 160 ? 1 : (msg.Length + 152) / 153;

        // A push to one device; kept in Server.Pushes as token|title|body|type.
        protected void Push(string token, string title, string body, string type)
        {
            if (string.IsNullOrEmpty(token)) return;
            lock (Server.Pushes) Server.Pushes.Add(token + "|" + title + "|" + body + "|" + type);
        }
    }
}
