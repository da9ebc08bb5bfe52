/*
 * Drives the INAIL certificate form through its pages as a user would, against the practice data,
 * reading and setting its fields and controls by name through Ui. Open signs in, builds the form,
 * creates its pages for a patient id and shows it. FillPage2 and FillPage3 enter the fields each
 * page needs for Avanti to move on, and OpenOnAFilledPage3 runs them in page order. Ui.Answering
 * wraps every step that may raise a message or dialog: as the assertions use it, it returns the
 * texts of the messages shown, and an optional handler acts on the dialog that opens. Certificates
 * are saved to and loaded from temporary files, which each test deletes in finally.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Inail.Resources;
using log4net;
using Xunit;

namespace Inail.Tests
{
    /// <summary>The certificate form as InailCom starts it, for the patients of the practice data.</summary>
    public class FrmCompilaINAILTests
    {
        /// <summary>
        /// A static constructor runs once for the class, so the repository is created a single time
        /// however many tests run.
        /// </summary>
        static FrmCompilaINAILTests()
        {
            // The host defines the repository that the form logs to.
            LogManager.CreateRepository("AutomaticLoginHtml");
        }

        /// <summary>
        /// Returns a form that is already shown and has its pages built for the patient id; callers
        /// dispose it with using.
        /// </summary>
        internal static frmCompilaINAIL Open(string patient)
        {
            DAO.Millewin.Millewin millewin = new DAO.Millewin.Millewin();
            // Signs in as the practice user whose details fill the certificate's doctor fields, as
            // the next test checks.
            millewin.Connetti("INAIL", string.Empty, "bianchi", "segreta", null);
            frmCompilaINAIL form = new frmCompilaINAIL(millewin);
            // A false result means the pages were not built, so the test stops here rather than
            // failing later on an empty form.
            Assert.True(form.CreatePages(patient));
            // Showing runs inside Answering so that any message raised while loading is answered
            // instead of blocking the test; DoEvents handles the pending window messages before
            // the controls are read.
            Ui.Answering(() => { form.Show(); Application.DoEvents(); });
            return form;
        }

        /// <summary>
        /// The certificate object that the pages fill and that the tests check instead of reading
        /// each control.
        /// </summary>
        private static CertificatoMedicoType Certificato(frmCompilaINAIL form)
        {
            return Ui.Field<CertificatoMedicoType>(form, "certificato");
        }

        /// <summary>
        /// Tells which page is on screen, since moving between pages is seen only through which
        /// page control is visible.
        /// </summary>
        private static bool Visible(frmCompilaINAIL form, string page)
        {
            return Ui.Field<Control>(form, page).Visible;
        }

        /// <summary>
        /// Enters the fields page 2 needs for Avanti to pass; the town is set as an ISTAT code on
        /// the certificate itself, so no town dialog is needed.
        /// </summary>
        private static Page2 FillPage2(frmCompilaINAIL form)
        {
            Page2 page2 = Ui.Field<Page2>(form, "page2");
            Ui.Field<TextBox>(page2, "txtIDMessaggio").Text = "ID-1";
            Certificato(form).DatiCertificato.CodiceIstat = "058091";
            // Index 0 of the prognosis combo is the choice that loads back as PrognosiNormale in
            // GeneraSavesAValidCertificateThatCaricaLoadsBack.
            Ui.Field<ComboBox>(page2, "cmbTipoCertificato").SelectedIndex = 0;
            Ui.Field<TextBox>(page2, "txtEsameObiettivo").Text = "DOLORE CERVICALE";
            Ui.Field<TextBox>(page2, "txtDiagnosi").Text = "DISTORSIONE DEL COLLO";
            Ui.Field<ComboBox>(page2, "cmbPrognosi").SelectedIndex = 0;
            Ui.Field<ComboBox>(page2, "cmbRicoveroOsped").SelectedIndex = 1;
            return page2;
        }

        /// <summary>
        /// Enters the fields page 3 needs for Save(true) to return true: an event place in Italy
        /// with its ISTAT code, an abandonment time within 00:00-23:59, the causes and the
        /// employer.
        /// </summary>
        private static void FillPage3(frmCompilaINAIL form)
        {
            Page3 page3 = Ui.Field<Page3>(form, "page3");
            Ui.Field<TextBox>(page3, "textBoxEventoLuogo").Text = "CANTIERE";
            Ui.Field<RadioButton>(page3, "radioButtonItalia").Checked = true;
            Certificato(form).Evento.DatiComunali.CodiceISTAT = "058091";
            Ui.Field<TextBox>(page3, "textBoxOraAbbandono").Text = "08:30";
            Ui.Field<TextBox>(page3, "textBoxCauseCircostanze").Text = "CADUTA DA SCALA";
            Ui.Field<TextBox>(page3, "textBoxRagioneSociale").Text = "ACME SRL";
        }

        /// <summary>
        /// Page 1 already passes for patient 1001 from the practice data, so the first Avanti needs
        /// no input; page 2 must be filled before the second Avanti, and page 3 is left on screen,
        /// filled.
        /// </summary>
        private static frmCompilaINAIL OpenOnAFilledPage3()
        {
            frmCompilaINAIL form = Open("1001");
            Ui.Answering(() => Ui.Call(form, "cmdAvanti_Click"));
            FillPage2(form);
            Ui.Answering(() => Ui.Call(form, "cmdAvanti_Click"));
            FillPage3(form);
            return form;
        }

        [Fact]
        public void StartSignsInAndOpensTheFormForThePatient()
        {
            frmCompilaINAIL shown = null;
            // The handler receives the form that Start opens and closes it so that Start can
            // return; the form's certificate can still be read afterwards.
            Ui.Answering(() => new InailCom().Start("bianchi", "segreta", "1001"), dialog =>
            {
                shown = (frmCompilaINAIL)dialog;
                dialog.Close();
            });
            Assert.Equal("BIANCHI", Certificato(shown).Medico.Cognome);
            Assert.Equal("ROSSI", Certificato(shown).Lavoratore.Anagrafica.Cognome);
        }

        /// <summary>
        /// Covers three cases: patient 1001 with its own domicile, patient 1002 with a domicile at
        /// the residence address, and an empty patient id.
        /// </summary>
        [Fact]
        public void CreatePagesFillsTheDoctorAndTheWorkerFromThePracticeData()
        {
            using (frmCompilaINAIL form = Open("1001"))
            {
                CertificatoMedicoType c = Certificato(form);
                Assert.Equal(new[] { "BIANCHI", "LUCA", "BNCLCU70A01H501X" }, new[] { c.Medico.Cognome, c.Medico.Nome, c.Medico.CodiceFiscale });
                Assert.Equal(new[] { "ROSSI", "MARIO", "RSSMRA80A01H501U" }, new[] { c.Lavoratore.Anagrafica.Cognome, c.Lavoratore.Anagrafica.Nome, c.Lavoratore.Anagrafica.CodiceFiscale });
                Assert.Equal(new DateTime(1980, 1, 1), c.Lavoratore.Anagrafica.DataNascita);
                Assert.Equal(FMType.M, c.Lavoratore.Anagrafica.Sesso);
                Assert.Equal(Constants.ITALY, c.Lavoratore.Anagrafica.DatiComunali.Nazione);
                Assert.Equal("ROMA", c.Lavoratore.Anagrafica.DatiComunali.NomeComune);
                Assert.Equal(new[] { "VIA DEL CORSO", "10", "00184", "058091", "RM01" }, new[] { c.Lavoratore.ResidenzaLavoratore.Indirizzo, c.Lavoratore.ResidenzaLavoratore.Civico, c.Lavoratore.ResidenzaLavoratore.CAP, c.Lavoratore.ResidenzaLavoratore.DatiComunali.CodiceISTAT, c.Lavoratore.ResidenzaLavoratore.ASL });
                Assert.Equal(new[] { "VIA DANTE", "20121", "015146", "MI01" }, new[] { c.Lavoratore.DomicilioLavoratore.Indirizzo, c.Lavoratore.DomicilioLavoratore.CAP, c.Lavoratore.DomicilioLavoratore.DatiComunali.CodiceISTAT, c.Lavoratore.DomicilioLavoratore.ASL });
                Assert.Equal("0612345678", c.Lavoratore.DomicilioLavoratore.RecapitoTelefonico.Telefono.Numero);
                Assert.Equal("3331234567", c.Lavoratore.DomicilioLavoratore.RecapitoTelefonico.Cellulare.Numero);
                // The nation combo on page 1 must select the same value as the certificate's
                // nation of birth.
                Assert.Equal(Constants.ITALY, Ui.Field<ComboBox>(Ui.Field<Page1>(form, "page1"), "cmbVigNazione").SelectedValue);
            }
            using (frmCompilaINAIL form = Open("1002"))
            {
                Assert.Equal("Z110", Certificato(form).Lavoratore.Anagrafica.DatiComunali.Nazione);
                // A domicile at the residence's address is not copied.
                Assert.Null(Certificato(form).Lavoratore.DomicilioLavoratore.Indirizzo);
            }
            // This form is made without signing in, since CreatePages is expected to refuse the
            // empty id with a message before it reads any data.
            using (frmCompilaINAIL form = new frmCompilaINAIL(new DAO.Millewin.Millewin()))
            {
                // Starts as true, so the assertion below shows that CreatePages itself returned
                // false.
                bool created = true;
                Assert.Equal(new[] { "Paziente non selezionato.\nUscire e riprovare." }, Ui.Answering(() => created = form.CreatePages("")));
                Assert.False(created);
            }
        }

        [Fact]
        public void AResidenceStreetEndingInADotKeepsItsOwnNumberAsCivico()
        {
            // Patient 1003's residence street ends in a dot, and Civico must still hold the
            // record's own number.
            using (frmCompilaINAIL form = Open("1003"))
            {
                Assert.Equal("7", Certificato(form).Lavoratore.ResidenzaLavoratore.Civico);
            }
        }

        /// <summary>
        /// Each Avanti is checked twice, by the messages it raises and by the page left visible, so
        /// a blocked step shows one message and keeps the same page.
        /// </summary>
        [Fact]
        public void AvantiMovesOnOnlyFromACompletePageAndIndietroGoesBack()
        {
            using (frmCompilaINAIL form = Open("1001"))
            {
                TextBox cognome = Ui.Field<TextBox>(Ui.Field<Page1>(form, "page1"), "tbLCognome");
                cognome.Text = "";
                Assert.Equal(new[] { "Inserire il cognome del lavoratore" }, Ui.Answering(() => Ui.Call(form, "cmdAvanti_Click")));
                Assert.True(Visible(form, "page1"));
                cognome.Text = "ROSSI";
                Assert.Empty(Ui.Answering(() => Ui.Call(form, "cmdAvanti_Click")));
                Assert.True(Visible(form, "page2"));

                // An empty page 2 raises exactly one message, so only the first missing field is
                // reported; its text is not checked here.
                Assert.Single(Ui.Answering(() => Ui.Call(form, "cmdAvanti_Click")));
                Assert.True(Visible(form, "page2"));
                FillPage2(form);
                Assert.Empty(Ui.Answering(() => Ui.Call(form, "cmdAvanti_Click")));
                Assert.True(Visible(form, "page3"));

                // Save(true) on page 3 is called directly: an empty event place makes it return
                // false with that message.
                Assert.Equal(new[] { "specificare il luogo dell'evento" }, Ui.Answering(() => Assert.False(Ui.Field<Page3>(form, "page3").Save(true))));
                FillPage3(form);
                Assert.Empty(Ui.Answering(() => Assert.True(Ui.Field<Page3>(form, "page3").Save(true))));

                // Indietro needs no complete page, and each click goes back a single page.
                Ui.Answering(() => Ui.Call(form, "btnIndietro_Click"));
                Assert.True(Visible(form, "page2"));
                Ui.Answering(() => Ui.Call(form, "btnIndietro_Click"));
                Assert.True(Visible(form, "page1"));
            }
        }

        [Fact]
        public void Page1AsksForTheCapOfANewTownAndTakesAResidenceAbroad()
        {
            using (frmCompilaINAIL form = Open("1001"))
            {
                Page1 page1 = Ui.Field<Page1>(form, "page1");
                // Picking a town other than the patient's through the search dialog leaves the
                // residence without a CAP, so Avanti then asks for it.
                Ui.Answering(() => Ui.Call(page1, "btnRicercaResComune_Click"), dialog =>
                {
                    Ui.Call(dialog, "txtComune_KeyDown");
                    Ui.Field<TextBox>(dialog, "txtComune").Text = "milano";
                    Ui.Call(dialog, "buttonSearch_Click");
                    Ui.Call(dialog, "buttonOk_Click");
                });
                Assert.Equal(new[] { "Inserire il CAP di residenza del lavoratore" }, Ui.Answering(() => Ui.Call(form, "cmdAvanti_Click")));

                // A residence marked with rbResPossessoNo, with a nation and a city, passes Avanti
                // with no CAP at all.
                Ui.Field<RadioButton>(page1, "rbResPossessoNo").Checked = true;
                Ui.Field<ComboBox>(page1, "cmbVigNazioneresid").SelectedValue = "Z110";
                Ui.Field<TextBox>(page1, "tbResCitta").Text = "PARIGI";
                Assert.Empty(Ui.Answering(() => Ui.Call(form, "cmdAvanti_Click")));
                Assert.True(Visible(form, "page2"));
            }
        }

        [Fact]
        public void TheEventAndAbandonmentTimesStopAt2359()
        {
            using (frmCompilaINAIL form = Open("1001"))
            {
                Page3 page3 = Ui.Field<Page3>(form, "page3");
                TextBox ora = Ui.Field<TextBox>(page3, "textBoxOraEvento");
                ora.Text = "24:00";
                // The validating handlers are called directly with a fresh CancelEventArgs; both
                // boxes refuse 24:00, written with or without the colon, each with its own message
                // text.
                Assert.Equal(new[] { "Ora non valida: 00:00 - 23:59" }, Ui.Answering(() => Ui.Call(page3, "textBoxOraEvento_Validating", ora, new CancelEventArgs())));
                TextBox abbandono = Ui.Field<TextBox>(page3, "textBoxOraAbbandono");
                abbandono.Text = "2400";
                Assert.Equal(new[] { "Ora non valida (00:00 - 23:59)" }, Ui.Answering(() => Ui.Call(page3, "textBoxOraAbbandono_Validating", abbandono, new CancelEventArgs())));
            }
        }

        [Fact]
        public void AnEventAbroadIsGeneratedAndCaricaLoadsItBack()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            try
            {
                using (frmCompilaINAIL form = OpenOnAFilledPage3())
                {
                    Page3 page3 = Ui.Field<Page3>(form, "page3");
                    Ui.Field<RadioButton>(page3, "radioButtonEstero").Checked = true;
                    Ui.Field<ComboBox>(page3, "comboBoxNazione").SelectedValue = "Z110";
                    Ui.Field<TextBox>(page3, "textBoxEventoComune").Text = "PARIGI";
                    // No message is expected because MILLEWIN_DEBUG is not set here, so the saved
                    // file is not validated and no confirmation is shown.
                    Assert.Empty(Ui.Answering(() => Ui.Call(form, "btnBinDoc_Click"), dialog => Ui.ChooseFile(dialog, path)));
                }
                // The file is loaded into a form for another patient, so the event nation and town
                // can only come from the file.
                using (frmCompilaINAIL form = Open("1002"))
                {
                    Ui.Answering(() => Ui.Call(form, "btnCaricaDoc_Click"), dialog => Ui.ChooseFile(dialog, path));
                    Page3 page3 = Ui.Field<Page3>(form, "page3");
                    Assert.Equal("Z110", Certificato(form).Evento.DatiComunali.Nazione);
                    // Loading must refresh page 3's controls as well as the certificate.
                    Assert.Equal("Z110", Ui.Field<ComboBox>(page3, "comboBoxNazione").SelectedValue);
                    Assert.Equal("PARIGI", Ui.Field<TextBox>(page3, "textBoxEventoComune").Text);
                }
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void ChoosingAProblemSetsTheDiagnosisAndTheLatestSubjectiveNote()
        {
            using (frmCompilaINAIL form = Open("1001"))
            {
                Page2 page2 = Ui.Field<Page2>(form, "page2");
                // The handler ticks the first problem in the dialog and confirms it, as a user
                // would.
                Ui.Answering(() => Ui.Call(page2, "picProblemi_Click"), dialog =>
                {
                    Ui.Field<ListView>(dialog, "listView1").Items[0].Checked = true;
                    Ui.Call(dialog, "button1_Click");
                });
                Assert.Equal("DISTORSIONE DEL COLLO", Ui.Field<TextBox>(page2, "txtDiagnosi").Text);
                // The objective-exam box takes the text of the problem's latest subjective note,
                // not its diagnosis.
                Assert.Equal("DOLORE CERVICALE PERSISTENTE", Ui.Field<TextBox>(page2, "txtEsameObiettivo").Text);
            }
        }

        [Fact]
        public void GeneraSavesAValidCertificateThatCaricaLoadsBack()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            string notACertificate = Path.GetTempFileName();
            File.WriteAllText(notACertificate, "<Elenco/>");
            try
            {
                using (frmCompilaINAIL form = OpenOnAFilledPage3())
                {
                    // In the host's debug mode the saved file is validated against Resources/Inail.xsd.
                    Environment.SetEnvironmentVariable("MILLEWIN_DEBUG", "1");
                    Assert.Equal(new[] { "Il file prodotto è valido e conforme al tracciato di Inail." }, Ui.Answering(() => Ui.Call(form, "btnBinDoc_Click"), dialog => Ui.ChooseFile(dialog, path)));
                }
                using (frmCompilaINAIL form = Open("1002"))
                {
                    // The town box unchecked sets the fixed town, which the loaded town replaces.
                    Ui.Field<CheckBox>(Ui.Field<Page2>(form, "page2"), "chkStrainiero").Checked = false;
                    // Unchecking chkStrainiero first puts a fixed town on the certificate, so the
                    // ISTAT code checked below proves that loading replaced it.
                    Assert.Empty(Ui.Answering(() => Ui.Call(form, "btnCaricaDoc_Click"), dialog => Ui.ChooseFile(dialog, path)));
                    CertificatoMedicoType c = Certificato(form);
                    // Patient 1002's form must now hold the saved worker's fiscal code, which
                    // shows that the loaded file overrides the data read from the practice.
                    Assert.Equal("RSSMRA80A01H501U", c.Lavoratore.Anagrafica.CodiceFiscale);
                    Assert.Equal("058091", c.DatiCertificato.CodiceIstat);
                    Assert.Equal("DISTORSIONE DEL COLLO", c.DatiCertificato.Diagnosi);
                    Assert.IsType<PrognosiNormale>(c.DatiCertificato.Prognosi);
                    Assert.Equal("CADUTA DA SCALA", c.Evento.CauseCircostanze);
                    Assert.Equal("ACME SRL", c.DatoreLavoro.RagioneSociale);
                    Assert.Equal("ROSSI", Ui.Field<TextBox>(Ui.Field<Page1>(form, "page1"), "tbLCognome").Text);

                    // A well-formed XML file with another root is rejected with a message.
                    Assert.Equal(new[] { "Il file selezionato non è valido." }, Ui.Answering(() => Ui.Call(form, "btnCaricaDoc_Click"), dialog => Ui.ChooseFile(dialog, notACertificate)));
                    // A rejected file leaves the same certificate object in place rather than a
                    // new or partly loaded one.
                    Assert.Same(c, Certificato(form));
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("MILLEWIN_DEBUG", null);
                File.Delete(path);
                File.Delete(notACertificate);
            }
        }
    }
}
