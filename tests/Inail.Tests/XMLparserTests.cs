/*
 * Tests XMLparser's conversion of certificates to XML and back. Certificato builds one fully
 * populated certificate around a chosen prognosis. RoundTrip saves that certificate through GetXML
 * to a temporary file and reads it back with Deserialize. The tests then compare fields, prognosis
 * subtypes and hospitalisation subtypes. Other tests check that version "1.4" leaves out the user
 * certificate id, and that well-formed XML of another shape yields no certificate.
 */
using System;
using System.IO;
using Inail.Resources;
using Xunit;

namespace Inail.Tests
{
    public class XMLparserTests
    {
        /// <summary>
        /// Internal so the XSD tests can build the same certificate.
        /// </summary>
        internal static CertificatoMedicoType Certificato(iPrognosi prognosi)
        {
            // Nested members are assigned without being created here, so this relies on the
            // constructor supplying Medico, DatiCertificato, DatoreLavoro, Lavoratore and Evento
            // with their children.
            CertificatoMedicoType c = new CertificatoMedicoType();
            // Lower case on purpose: the round-trip test expects it back in upper case.
            c.Medico.CodiceFiscale = "bnclcu70a01h501x";
            c.Medico.Cognome = "BIANCHI";
            c.Medico.Nome = "LUCA";
            c.DatiCertificato.IdentificativoCertificatoUtente = "ID-1";
            c.DatiCertificato.CodiceIstat = "058091";
            c.DatiCertificato.TipoCertificato = PCDType.C;
            c.DatiCertificato.EsitoLesioni = SINOType.S;
            c.DatiCertificato.DescrizioneEsitoLesioni = "CICATRICE";
            c.DatiCertificato.InvaliditaRiconosciute = SINOType.N;
            c.DatiCertificato.EsameObiettivo = "DOLORE";
            c.DatiCertificato.Diagnosi = "DISTORSIONE";
            c.DatiCertificato.Prognosi = prognosi;
            // The default hospitalisation carries a facility name; one test replaces it with
            // Ricoverato.
            c.DatiCertificato.Ricovero = new StrutturaRicovero("OSPEDALE");
            c.DatoreLavoro.RagioneSociale = "ACME SRL";
            c.DatoreLavoro.Domicilio.Cap = "20121";
            c.Lavoratore.Anagrafica.CodiceFiscale = "RSSMRA80A01H501U";
            c.Lavoratore.Anagrafica.Cognome = "ROSSI";
            c.Lavoratore.Anagrafica.Nome = "MARIO";
            c.Lavoratore.Anagrafica.Sesso = FMType.M;
            c.Lavoratore.Anagrafica.DataNascita = new DateTime(1980, 1, 1);
            c.Lavoratore.Anagrafica.Cittadinanza = "ITALIA";
            c.Lavoratore.Anagrafica.DatiComunali.Nazione = "ITALIA";
            c.Lavoratore.ResidenzaLavoratore.Indirizzo = "VIA DEL CORSO";
            c.Lavoratore.ResidenzaLavoratore.CAP = "00184";
            c.Lavoratore.ResidenzaLavoratore.Civico = "10";
            c.Lavoratore.ResidenzaLavoratore.DatiComunali.Nazione = "ITALIA";
            c.Lavoratore.DomicilioLavoratore.RecapitoTelefonico.Cellulare.PrefissoInternazionale = "39";
            c.Lavoratore.DomicilioLavoratore.RecapitoTelefonico.Cellulare.Numero = "3331234567";
            c.Evento.DataEvento = new DateTime(2026, 11, 30);
            // The time is held as a full DateTime, but only its time of day is checked after the
            // round trip.
            c.Evento.OraEvento = new DateTime(2026, 11, 30, 8, 15, 0);
            c.Evento.LuogoEvento = "CANTIERE";
            c.Evento.DatiComunali.Nazione = "ITALIA";
            return c;
        }

        /// <summary>
        /// Returns the single certificate read back from what GetXML wrote, using separate parser
        /// instances for writing and reading.
        /// </summary>
        internal static CertificatoMedicoType RoundTrip(CertificatoMedicoType c)
        {
            string path = Path.GetTempFileName();
            try
            {
                new XMLparser("2.0").GetXML(c).Save(path);
                // Assert.Single fails the test if the file yields zero or several certificates.
                return Assert.Single(new XMLparser("2.0").Deserialize(path));
            }
            finally
            {
                // Runs even when an assertion fails, so no temporary file is left behind.
                File.Delete(path);
            }
        }

        [Fact]
        public void ACertificateWrittenByGetXmlIsReadBackWithTheSameValues()
        {
            CertificatoMedicoType back = RoundTrip(Certificato(new PrognosiNormale { DataInizioPrognosi = new DateTime(2026, 12, 1), DataFinePrognosi = new DateTime(2026, 12, 10) }));

            // The fiscal code was given as "bnclcu70a01h501x", so writing or reading upper-cases
            // it.
            Assert.Equal("BNCLCU70A01H501X", back.Medico.CodiceFiscale);
            Assert.Equal("ID-1", back.DatiCertificato.IdentificativoCertificatoUtente);
            Assert.Equal(PCDType.C, back.DatiCertificato.TipoCertificato);
            Assert.Equal(SINOType.S, back.DatiCertificato.EsitoLesioni);
            Assert.Equal("CICATRICE", back.DatiCertificato.DescrizioneEsitoLesioni);
            Assert.Equal(SINOType.N, back.DatiCertificato.InvaliditaRiconosciute);
            // IsType requires exactly PrognosiNormale, not a subtype, and returns it typed for the
            // date checks.
            PrognosiNormale pn = Assert.IsType<PrognosiNormale>(back.DatiCertificato.Prognosi);
            Assert.Equal(new DateTime(2026, 12, 1), pn.DataInizioPrognosi);
            Assert.Equal(new DateTime(2026, 12, 10), pn.DataFinePrognosi);
            // The facility name survives and is read back through GetValue.
            Assert.Equal("OSPEDALE", Assert.IsType<StrutturaRicovero>(back.DatiCertificato.Ricovero).GetValue());
            Assert.Equal("ACME SRL", back.DatoreLavoro.RagioneSociale);
            Assert.Equal("20121", back.DatoreLavoro.Domicilio.Cap);
            Assert.Equal(FMType.M, back.Lavoratore.Anagrafica.Sesso);
            Assert.Equal(new DateTime(1980, 1, 1), back.Lavoratore.Anagrafica.DataNascita);
            Assert.Equal("00184", back.Lavoratore.ResidenzaLavoratore.CAP);
            Assert.Equal("3331234567", back.Lavoratore.DomicilioLavoratore.RecapitoTelefonico.Cellulare.Numero);
            Assert.Equal(new DateTime(2026, 11, 30), back.Evento.DataEvento);
            // Only the time of day is compared, so the date part of the read-back value is not
            // relied on.
            Assert.Equal(new TimeSpan(8, 15, 0), back.Evento.OraEvento.Value.TimeOfDay);
            Assert.Equal("CANTIERE", back.Evento.LuogoEvento);
        }

        [Fact]
        public void TheOtherPrognosisKindsAndRicoveratoSurviveTheRoundTrip()
        {
            // A reserved prognosis with only a start date set.
            CertificatoMedicoType c = Certificato(new PrognosiRiservata { PrognosiR = SINOType.S, DataInizioPrognosi = new DateTime(2026, 12, 1) });
            // Replaces the default named facility with the variant that has no name.
            c.DatiCertificato.Ricovero = new Ricoverato();
            CertificatoMedicoType back = RoundTrip(c);
            PrognosiRiservata pr = Assert.IsType<PrognosiRiservata>(back.DatiCertificato.Prognosi);
            Assert.Equal(SINOType.S, pr.PrognosiR);
            Assert.Equal(new DateTime(2026, 12, 1), pr.DataInizioPrognosi);
            Assert.IsType<Ricoverato>(back.DatiCertificato.Ricovero);

            // Third prognosis kind, kept with the default hospitalisation.
            Assert.IsType<AssenzaPrognosi>(RoundTrip(Certificato(new AssenzaPrognosi())).DatiCertificato.Prognosi);
        }

        [Fact]
        public void Version14LeavesOutTheUserCertificateId()
        {
            // Zero matches anywhere in the document means version "1.4" writes no such element.
            Assert.Equal(0, new XMLparser("1.4").GetXML(Certificato(new AssenzaPrognosi())).GetElementsByTagName("IdentificativoCertificatoUtente").Count);
        }

        [Fact]
        public void AFileThatIsNotACertificateGivesNoCertificate()
        {
            string path = Path.GetTempFileName();
            // Well-formed XML without a certificate structure: Deserialize must return an empty
            // collection rather than throw.
            File.WriteAllText(path, "<Elenco><Altro/></Elenco>");
            try
            {
                Assert.Empty(new XMLparser("2.0").Deserialize(path));
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
