// STAND-IN for the host's bean libraries (namespaces Beans.Interface, Beans and
// Eu.Dedalus.MilleCommons.Beans): the ids, user, patient, problem, SOVP, CAP and town objects that
// the plug-in reads. Written from what the plug-in's callers use; the objects are read-only and are
// filled from the practice data file (see PracticeData.cs).

using System;
using Beans.Interface;
using Eu.Dedalus.MilleCommons.Beans;

namespace Beans.Interface
{
    /// <summary>Id of a host record, in the text form the adapters accept.</summary>
    public interface IIdMw
    {
        string IdStr { get; }
    }
}

namespace Beans
{
    /// <summary>Id of a patient; IdStr is the id as given.</summary>
    public class IdMwPatient : IIdMw
    {
        private readonly string idStr;

        public IdMwPatient(string patientId)
        {
            this.idStr = patientId;
        }

        public string IdStr
        {
            get { return this.idStr; }
        }
    }

    /// <summary>The signed-in doctor.</summary>
    public interface IUser
    {
        string Nome { get; }
        string Cognome { get; }
        string CodiceFiscale { get; }
    }

    public enum Sesso
    {
        MASCHILE,
        FEMMINILE
    }

    /// <summary>A residence or domicile address. Comune is null when its ISTAT code is unknown.</summary>
    public class Indirizzo
    {
        public Indirizzo(ICity comune, string cap, string via, string numero, string provincia)
        {
            this.Comune = comune;
            this.Cap = cap;
            this.Via = via;
            this.Numero = numero;
            this.Provincia = provincia;
        }

        public ICity Comune { get; private set; }
        public string Cap { get; private set; }
        public string Via { get; private set; }
        public string Numero { get; private set; }
        public string Provincia { get; private set; }
    }

    /// <summary>A local health unit (ASL): province and code, e.g. "RM" and "01".</summary>
    public class Asl
    {
        public Asl(string provincia, string codice)
        {
            this.Provincia = provincia;
            this.Codice = codice;
        }

        public string Provincia { get; private set; }
        public string Codice { get; private set; }
    }

    /// <summary>A patient's record. CodiceComuneNascita is an ISTAT code.</summary>
    public interface IPaziente
    {
        string Nome { get; }
        string Cognome { get; }
        string CodiceFiscale { get; }
        DateTime? DataNascita { get; }
        string CodiceComuneNascita { get; }
        string ComuneNascita { get; }
        string ProvinciaNascita { get; }
        Sesso Sesso { get; }
        string Email { get; }
        string Telefono { get; }
        string Cellulare { get; }
        Indirizzo Residenza { get; }
        Indirizzo Domicilio { get; }
        Asl Appartenenza { get; }
        Asl Assistenza { get; }
    }

    /// <summary>A problem (diagnosis) on a patient's record.</summary>
    public class Problema
    {
        public Problema(string idProblemaMw, string icd9, string descrizione)
        {
            this.IdProblemaMw = idProblemaMw;
            this.Icd9 = icd9;
            this.Descrizione = descrizione;
        }

        public string IdProblemaMw { get; private set; }
        public string Icd9 { get; private set; }
        public string Descrizione { get; private set; }
    }

    public enum SOVPType
    {
        Soggettivo,
        Oggettivo
    }

    /// <summary>A dated note (subjective, objective, ...) attached to a problem.</summary>
    public class SOVP
    {
        public SOVP(SOVPType? tipo, DateTime? dataOpen, string descrizione)
        {
            this.Tipo = tipo;
            this.DataOpen = dataOpen;
            this.Descrizione = descrizione;
        }

        public SOVPType? Tipo { get; private set; }
        public DateTime? DataOpen { get; private set; }
        public string Descrizione { get; private set; }
    }

    /// <summary>A postal code (CAP) of a town; Id is the 5-digit code as text.</summary>
    public class Cap
    {
        public Cap(string id)
        {
            this.Id = id;
        }

        public string Id { get; private set; }
    }
}

namespace Eu.Dedalus.MilleCommons.Beans
{
    /// <summary>A town, or a foreign country (Provincia "EE").</summary>
    public interface ICity
    {
        string Nome { get; }
        string Provincia { get; }
        /// <summary>Belfiore code, e.g. "H501".</summary>
        string CodiceCatastale { get; }
        /// <summary>ISTAT code with its leading zeros, e.g. "058091".</summary>
        string CodiceIstat { get; }
    }

    public class Comune : ICity
    {
        public Comune(string nome, string provincia, string codiceCatastale, string codiceIstat)
        {
            this.Nome = nome;
            this.Provincia = provincia;
            this.CodiceCatastale = codiceCatastale;
            this.CodiceIstat = codiceIstat;
        }

        public string Nome { get; private set; }
        public string Provincia { get; private set; }
        public string CodiceCatastale { get; private set; }
        public string CodiceIstat { get; private set; }
    }
}
