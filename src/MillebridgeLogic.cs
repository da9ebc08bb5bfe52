/*
 * Groups the data calls the INAIL forms need behind one object. The constructor reads database
 * connection parameters from the Millewin connection string and builds four adapters that share
 * them: municipalities, descriptions, problems and patients. The user, options, the municipality
 * search and certificate insertion go straight to the IMillewin passed in. Only GetComuneFromIstat
 * catches errors, logging them and returning null; every other method lets exceptions reach the
 * caller.
 */
using Beans;
using Beans.Interface;
using Eu.Dedalus.MilleCommons.Beans;
using log4net;
using MilleBridge.Adapter;
using MilleBridge.Adapter.Interface;
using Millennium.Millewin.Contract;
using System;
using System.Collections.Generic;
using Utility;

namespace Inail
{
    public class MillebridgeLogic
    {
        /// <summary>
        /// Live Millewin session supplied by the caller; this class uses it but never connects or
        /// disconnects it.
        /// </summary>
        private IMillewin _mw = null;
        private DBConnectionParams _pars;
        private IComuniAdapter<ICity> _comuniAdapter;
        private IDescrizioniAdapter<SOVP> _descrizioniAdapter;
        private IProblemaPrescrAdapter<Problema> _problemiAdapter;
        private IPatientAdapter<IPaziente> _pazienteAdapter;
        private static ILog log;

        public MillebridgeLogic(IMillewin m)
        {
            RuntimeInit.Initialize();
            this._mw = m;
            // The parameters are parsed once here and shared by all four adapters; Pars exposes
            // the same object.
            this._pars = GenericUtils.GetParamsFromMillePs_dsn(GenericUtils.MilleDbCnnString());
            this._comuniAdapter = new ComuniAdapter(this._pars);
            this._descrizioniAdapter = new DescrizioniAdpater(this._pars);
            this._problemiAdapter = new ProblemaPrescrAdapter(this._pars);
            this._pazienteAdapter = new PazienteAdapter(this._pars);
        }

        public ICity GetComuneFromIstat(string istat)
        {
            // Callers get null both when the adapter returns null and when it throws, because the
            // exception is only logged.
            ICity comuneFromCodiceIstat = null;
            try
            {
                comuneFromCodiceIstat = this._comuniAdapter.GetComuneFromCodiceIstat(istat);
            }
            catch (Exception exception)
            {
                log.Error(this, exception);
            }
            return comuneFromCodiceIstat;
        }

        public List<Problema> GetListaProblemi(IIdMw _patientId)
        {
            // Only the patient id string varies from call to call; the boolean flags and the null
            // argument are always passed through unchanged.
            return this._problemiAdapter.GetProblemiByPatient(false, _patientId.IdStr, null, false, false, true, true);
        }

        public List<SOVP> GetSOVP(IIdMw idPaziente, string idProblema)
        {
            return this._descrizioniAdapter.GetDescrizioniByPatient(idPaziente.IdStr, null, idProblema);
        }

        public IUser GetUser()
        {
            return this._mw.User;
        }

        public IPaziente GetPaziente(IIdMw idPaz)
        {
            return this._pazienteAdapter.GetPatientFromId(idPaz.IdStr);
        }

        public void SetFornitoreInail(string fornitore)
        {
            // The supplier is stored as a user-level Millewin option, so it is saved for the
            // logged-in user rather than globally.
            this._mw.SetOpzione(TipoOpzione.Utente, EncodedStrings.Get(1933616404 ^ 1933621074), fornitore);
        }

        public string GetFornitoreInail()
        {
            return this._mw.GetOpzione(TipoOpzione.Utente, EncodedStrings.Get(~227839422 ^ -227844089));
        }

        public DBConnectionParams Pars
        {
            get
            {
                return this._pars;
            }
        }

        public List<Eu.Dedalus.MilleCommons.Beans.Comune> GetComuni(string nome)
        {
            return this._mw.GetComuni(nome);
        }

        public void InserisciCertificatoConAllegato(IIdMw _patient_id, string nomeCertificato, DateTime? dataInizio, int? giorniPrognosi)
        {
            // dataInizio.Value throws InvalidOperationException when dataInizio is null, so
            // callers must always pass a date. The date is passed twice, once as a plain DateTime
            // and once as the nullable value.
            this._mw.InserisciCertificatoConAllegato(_patient_id, EncodedStrings.Get(2139060290 << 5 ^ -269542874), EncodedStrings.Get(1319781555 ^ 1319786023), string.Empty, nomeCertificato, dataInizio.Value, dataInizio, giorniPrognosi, string.Empty);
        }

        /// <summary>
        /// The static constructor sets the shared logger before any instance can use it.
        /// </summary>
        static MillebridgeLogic()
        {
            RuntimeInit.Initialize();
            log = LogManager.GetLogger(typeof(MillebridgeLogic));
        }
    }
}
