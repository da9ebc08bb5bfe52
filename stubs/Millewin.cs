// STAND-IN for the host's Millewin connection library (namespaces Millennium.Millewin.Contract and
// DAO.Millewin): the connection to the practice (sign-in, signed-in user, per-user options, town
// search and code look-ups, attaching a certificate to a patient) and the manager proxy with its
// debug switch. Everything is read from and written to the practice data file (see
// PracticeData.cs). Sign-in is a plain username/password match against that file. The debug switch
// is the environment variable MILLEWIN_DEBUG ("1" or "true", any case).

using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Beans;
using Beans.Interface;
using Eu.Dedalus.MilleCommons.Beans;
using HostStubs;
using Utility;

namespace Millennium.Millewin.Contract
{
    /// <summary>Scope of an option.</summary>
    public enum TipoOpzione
    {
        /// <summary>Kept per signed-in user.</summary>
        Utente
    }

    public interface IMillewin
    {
        /// <summary>The signed-in user, or null.</summary>
        IUser User { get; }

        void Connetti(string applicazione, string p2, string username, string password, object p5);

        void Disconnetti();

        string GetOpzione(TipoOpzione tipo, string chiave);

        void SetOpzione(TipoOpzione tipo, string chiave, string valore);

        /// <summary>Towns whose name contains the text, ignoring case; never null.</summary>
        List<Comune> GetComuni(string nome);

        /// <summary>Belfiore code of the town with that ISTAT code, or null.</summary>
        string DecodificaCatastaleDaIstat(string codiceIstat);

        /// <summary>Name of the town with that Belfiore code, or null.</summary>
        string DecodificaComuneDaCatastale(string codiceCatastale);

        void InserisciCertificatoConAllegato(IIdMw paziente, string p2, string p3, string p4,
            string percorsoAllegato, DateTime data, DateTime? dataInizio, int? giorni, string p9);
    }
}

namespace DAO.Millewin
{
    using Millennium.Millewin.Contract;

    public class Millewin : IMillewin
    {
        private readonly DBConnectionParams pars;
        private Utente user;

        public Millewin()
        {
            this.pars = GenericUtils.GetParamsFromMillePs_dsn(GenericUtils.MilleDbCnnString());
        }

        public IUser User
        {
            get { return this.user; }
        }

        /// <summary>
        /// Signs in the user with that username (any case) and password (exact); with no such user,
        /// User is left null. The other arguments are not used by the stand-in.
        /// </summary>
        public void Connetti(string applicazione, string p2, string username, string password, object p5)
        {
            this.user = null;
            XElement found = PracticeData.FindUtente(PracticeData.Load(this.pars), username);
            if (found != null && password != null && PracticeData.Text(found, "password") == password)
                this.user = new Utente(found);
        }

        /// <summary>Signs out; does nothing when nobody is signed in.</summary>
        public void Disconnetti()
        {
            this.user = null;
        }

        /// <summary>The signed-in user's option with that key, or null (also when nobody is signed in).</summary>
        public string GetOpzione(TipoOpzione tipo, string chiave)
        {
            if (this.user == null)
                return null;
            XElement option = FindOption(PracticeData.FindUtente(PracticeData.Load(this.pars), this.user.Username), tipo, chiave);
            return PracticeData.Text(option, "valore");
        }

        /// <summary>Stores the signed-in user's option in the data file; a null value removes it.</summary>
        public void SetOpzione(TipoOpzione tipo, string chiave, string valore)
        {
            string username = this.user.Username;
            PracticeData.Update(this.pars, root =>
            {
                XElement utente = PracticeData.FindUtente(root, username);
                XElement option = FindOption(utente, tipo, chiave);
                if (valore == null)
                {
                    if (option != null)
                        option.Remove();
                }
                else if (option == null)
                {
                    utente.Add(new XElement("opzione",
                        new XAttribute("tipo", tipo.ToString()),
                        new XAttribute("chiave", chiave),
                        new XAttribute("valore", valore)));
                }
                else
                {
                    option.SetAttributeValue("valore", valore);
                }
            });
        }

        public List<Comune> GetComuni(string nome)
        {
            if (string.IsNullOrWhiteSpace(nome))
                return new List<Comune>();
            string wanted = nome.Trim();
            return PracticeData.Comuni(PracticeData.Load(this.pars))
                .Where(c => (PracticeData.Text(c, "Nome") ?? string.Empty).IndexOf(wanted, StringComparison.OrdinalIgnoreCase) >= 0)
                .Select(PracticeData.ReadComune)
                .ToList();
        }

        public string DecodificaCatastaleDaIstat(string codiceIstat)
        {
            Comune comune = PracticeData.FindComuneByIstat(PracticeData.Load(this.pars), codiceIstat);
            return comune == null ? null : comune.CodiceCatastale;
        }

        public string DecodificaComuneDaCatastale(string codiceCatastale)
        {
            if (string.IsNullOrWhiteSpace(codiceCatastale))
                return null;
            string wanted = codiceCatastale.Trim();
            XElement found = PracticeData.Comuni(PracticeData.Load(this.pars))
                .FirstOrDefault(c => string.Equals(PracticeData.Text(c, "CodiceCatastale"), wanted, StringComparison.OrdinalIgnoreCase));
            return PracticeData.Text(found, "Nome");
        }

        /// <summary>
        /// Appends a &lt;certificato&gt; record to the data file for an existing patient. The
        /// attachment is recorded by path, not copied. The meaning of p2, p3, p4 and p9 is not
        /// visible from the plug-in; they are stored as given.
        /// </summary>
        public void InserisciCertificatoConAllegato(IIdMw paziente, string p2, string p3, string p4,
            string percorsoAllegato, DateTime data, DateTime? dataInizio, int? giorni, string p9)
        {
            string id = paziente.IdStr;
            string username = this.user == null ? null : this.user.Username;
            PracticeData.Update(this.pars, root =>
            {
                XElement record = new XElement("certificato",
                    new XAttribute("paziente", id),
                    new XAttribute("data", PracticeData.Format(data)));
                if (username != null)
                    record.SetAttributeValue("utente", username);
                if (dataInizio.HasValue)
                    record.SetAttributeValue("dataInizio", PracticeData.Format(dataInizio.Value));
                if (giorni.HasValue)
                    record.SetAttributeValue("giorni", giorni.Value);
                record.SetAttributeValue("allegato", percorsoAllegato);
                record.SetAttributeValue("p2", p2);
                record.SetAttributeValue("p3", p3);
                record.SetAttributeValue("p4", p4);
                record.SetAttributeValue("p9", p9);
                PracticeData.Child(root, "certificati").Add(record);
            });
        }

        private static XElement FindOption(XElement utente, TipoOpzione tipo, string chiave)
        {
            if (utente == null)
                return null;
            return utente.Elements("opzione").FirstOrDefault(o =>
                PracticeData.Text(o, "tipo") == tipo.ToString() && PracticeData.Text(o, "chiave") == chiave);
        }

        private sealed class Utente : IUser
        {
            public Utente(XElement utente)
            {
                this.Username = PracticeData.Text(utente, "username");
                this.Nome = PracticeData.Text(utente, "Nome");
                this.Cognome = PracticeData.Text(utente, "Cognome");
                this.CodiceFiscale = PracticeData.Text(utente, "CodiceFiscale");
            }

            public string Username { get; private set; }
            public string Nome { get; private set; }
            public string Cognome { get; private set; }
            public string CodiceFiscale { get; private set; }
        }
    }

    /// <summary>The process-wide manager of the host connection.</summary>
    public class ManagerProxy
    {
        private static ManagerProxy instance;

        private ManagerProxy()
        {
            this.DebugMessageManager = new DebugMessageManager();
        }

        /// <summary>Makes the process-wide instance if it does not exist yet.</summary>
        public static void InitMW()
        {
            getInstance();
        }

        public static ManagerProxy getInstance()
        {
            if (instance == null)
                instance = new ManagerProxy();
            return instance;
        }

        public DebugMessageManager DebugMessageManager { get; private set; }
    }

    public class DebugMessageManager
    {
        /// <summary>Environment variable that turns debugging on ("1" or "true", any case).</summary>
        public const string DebugVariable = "MILLEWIN_DEBUG";

        /// <summary>Read at every call.</summary>
        public bool IsMwDebugging()
        {
            string value = Environment.GetEnvironmentVariable(DebugVariable);
            if (value == null)
                return false;
            value = value.Trim();
            return value == "1" || string.Equals(value, "true", StringComparison.OrdinalIgnoreCase);
        }
    }
}
