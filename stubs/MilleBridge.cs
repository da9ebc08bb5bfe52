// STAND-IN for the host's MilleBridge data library (namespaces MilleBridge, MilleBridge.Adapter and
// MilleBridge.Adapter.Interface): the CAP list of a town and the adapters that read towns,
// patients, problems and SOVP notes. All of them read the practice data file named by the
// DBConnectionParams they are built with (see PracticeData.cs). Lists are never null.

using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Beans;
using Eu.Dedalus.MilleCommons.Beans;
using HostStubs;
using MilleBridge.Adapter.Interface;
using Utility;

namespace MilleBridge
{
    public class CapManager : IDisposable
    {
        private readonly DBConnectionParams pars;

        public CapManager(DBConnectionParams pars)
        {
            this.pars = pars;
        }

        /// <summary>The CAPs of the town with that name (ignoring case), in file order; never null.</summary>
        public List<Cap> GetCapList(string nomeComune)
        {
            if (string.IsNullOrWhiteSpace(nomeComune))
                return new List<Cap>();
            string wanted = nomeComune.Trim();
            return PracticeData.Comuni(PracticeData.Load(this.pars))
                .Where(c => string.Equals(PracticeData.Text(c, "Nome"), wanted, StringComparison.OrdinalIgnoreCase))
                .Elements("cap")
                .Select(e => e.Value.Trim())
                .Where(id => id.Length > 0)
                .Distinct()
                .Select(id => new Cap(id))
                .ToList();
        }

        public void Dispose()
        {
        }
    }
}

namespace MilleBridge.Adapter.Interface
{
    public interface IComuniAdapter<T>
    {
        /// <summary>The town with that ISTAT code, or null.</summary>
        T GetComuneFromCodiceIstat(string codiceIstat);
    }

    public interface IDescrizioniAdapter<T>
    {
        List<T> GetDescrizioniByPatient(string idPaziente, string p2, string idProblema);
    }

    public interface IProblemaPrescrAdapter<T>
    {
        List<T> GetProblemiByPatient(bool p1, string idPaziente, string p3, bool p4, bool p5, bool p6, bool p7);
    }

    public interface IPatientAdapter<T>
    {
        /// <summary>The patient with that id, or null.</summary>
        T GetPatientFromId(string idPaziente);
    }
}

namespace MilleBridge.Adapter
{
    public class ComuniAdapter : IComuniAdapter<ICity>
    {
        private readonly DBConnectionParams pars;

        public ComuniAdapter(DBConnectionParams pars)
        {
            this.pars = pars;
        }

        public ICity GetComuneFromCodiceIstat(string codiceIstat)
        {
            return PracticeData.FindComuneByIstat(PracticeData.Load(this.pars), codiceIstat);
        }
    }

    public class DescrizioniAdpater : IDescrizioniAdapter<SOVP>
    {
        private readonly DBConnectionParams pars;

        public DescrizioniAdpater(DBConnectionParams pars)
        {
            this.pars = pars;
        }

        /// <summary>
        /// The SOVP notes of that patient's problem, in file order; with no idProblema, those of all
        /// the patient's problems. p2 is not used by the stand-in. Never null.
        /// </summary>
        public List<SOVP> GetDescrizioniByPatient(string idPaziente, string p2, string idProblema)
        {
            XElement paziente = PracticeData.FindPaziente(PracticeData.Load(this.pars), idPaziente);
            if (paziente == null)
                return new List<SOVP>();
            return paziente.Elements("problema")
                .Where(p => string.IsNullOrEmpty(idProblema) || PracticeData.Text(p, "IdProblemaMw") == idProblema)
                .Elements("sovp")
                .Select(ReadSovp)
                .ToList();
        }

        private static SOVP ReadSovp(XElement sovp)
        {
            string tipo = PracticeData.Text(sovp, "Tipo");
            SOVPType? parsed = null;
            if (!string.IsNullOrEmpty(tipo))
                parsed = (SOVPType)Enum.Parse(typeof(SOVPType), tipo, true);
            return new SOVP(parsed, PracticeData.Date(sovp, "DataOpen"), PracticeData.Text(sovp, "Descrizione"));
        }
    }

    public class ProblemaPrescrAdapter : IProblemaPrescrAdapter<Problema>
    {
        private readonly DBConnectionParams pars;

        public ProblemaPrescrAdapter(DBConnectionParams pars)
        {
            this.pars = pars;
        }

        /// <summary>
        /// The patient's problems in file order; empty for an unknown patient. The flags and p3 are
        /// not used by the stand-in (their meaning is not visible from the plug-in).
        /// </summary>
        public List<Problema> GetProblemiByPatient(bool p1, string idPaziente, string p3, bool p4, bool p5, bool p6, bool p7)
        {
            XElement paziente = PracticeData.FindPaziente(PracticeData.Load(this.pars), idPaziente);
            if (paziente == null)
                return new List<Problema>();
            return paziente.Elements("problema")
                .Select(p => new Problema(
                    PracticeData.Text(p, "IdProblemaMw"),
                    PracticeData.Text(p, "Icd9"),
                    PracticeData.Text(p, "Descrizione")))
                .ToList();
        }
    }

    public class PazienteAdapter : IPatientAdapter<IPaziente>
    {
        private readonly DBConnectionParams pars;

        public PazienteAdapter(DBConnectionParams pars)
        {
            this.pars = pars;
        }

        public IPaziente GetPatientFromId(string idPaziente)
        {
            XElement root = PracticeData.Load(this.pars);
            XElement paziente = PracticeData.FindPaziente(root, idPaziente);
            return paziente == null ? null : new Paziente(root, paziente);
        }

        private sealed class Paziente : IPaziente
        {
            public Paziente(XElement root, XElement p)
            {
                this.Nome = PracticeData.Text(p, "Nome");
                this.Cognome = PracticeData.Text(p, "Cognome");
                this.CodiceFiscale = PracticeData.Text(p, "CodiceFiscale");
                this.DataNascita = PracticeData.Date(p, "DataNascita");
                this.CodiceComuneNascita = PracticeData.Text(p, "CodiceComuneNascita");
                this.ComuneNascita = PracticeData.Text(p, "ComuneNascita");
                this.ProvinciaNascita = PracticeData.Text(p, "ProvinciaNascita");
                this.Sesso = (Sesso)Enum.Parse(typeof(Sesso), PracticeData.Text(p, "Sesso"), true);
                this.Email = PracticeData.Text(p, "Email");
                this.Telefono = PracticeData.Text(p, "Telefono");
                this.Cellulare = PracticeData.Text(p, "Cellulare");
                this.Residenza = ReadIndirizzo(root, p.Element("residenza"));
                this.Domicilio = ReadIndirizzo(root, p.Element("domicilio"));
                this.Appartenenza = ReadAsl(p.Element("appartenenza"));
                this.Assistenza = ReadAsl(p.Element("assistenza"));
            }

            public string Nome { get; private set; }
            public string Cognome { get; private set; }
            public string CodiceFiscale { get; private set; }
            public DateTime? DataNascita { get; private set; }
            public string CodiceComuneNascita { get; private set; }
            public string ComuneNascita { get; private set; }
            public string ProvinciaNascita { get; private set; }
            public Sesso Sesso { get; private set; }
            public string Email { get; private set; }
            public string Telefono { get; private set; }
            public string Cellulare { get; private set; }
            public Indirizzo Residenza { get; private set; }
            public Indirizzo Domicilio { get; private set; }
            public Asl Appartenenza { get; private set; }
            public Asl Assistenza { get; private set; }

            private static Indirizzo ReadIndirizzo(XElement root, XElement a)
            {
                if (a == null)
                    return null;
                return new Indirizzo(
                    PracticeData.FindComuneByIstat(root, PracticeData.Text(a, "CodiceIstat")),
                    PracticeData.Text(a, "Cap"),
                    PracticeData.Text(a, "Via"),
                    PracticeData.Text(a, "Numero"),
                    PracticeData.Text(a, "Provincia"));
            }

            private static Asl ReadAsl(XElement a)
            {
                return a == null ? null : new Asl(PracticeData.Text(a, "Provincia"), PracticeData.Text(a, "Codice"));
            }
        }
    }
}
