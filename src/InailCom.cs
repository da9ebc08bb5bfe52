/*
 * COM entry point that opens the INAIL compile form for one patient. Callers set Log and LogDir
 * through write-only properties and then call Start. Start connects to Millewin if no user is
 * logged in, passes those settings to the form, and shows the form only when CreatePages succeeds.
 * The Millewin connection is closed both when an exception escapes and after the form returns
 * normally.
 */
namespace Inail
{
    using DAO.Millewin;
    using log4net;
    using Millennium.Millewin.Contract;
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using Utility;

    /// <summary>
    /// COM clients create the class by this ProgId, and ClassInterfaceType.None exposes only the
    /// members of iInailCom.
    /// </summary>
    [ComVisible(true), ClassInterface(ClassInterfaceType.None), ProgId("InailCom1.0")]
    public class InailCom : iInailCom
    {
        private bool log;
        private bool debug;
        private string logDir;

        public InailCom()
        {
            RuntimeInit.Initialize();
        }

        ~InailCom()
        {
        }

        public bool Log
        {
            set
            {
                this.log = value;
            }
        }

        public bool Debug
        {
            set
            {
                this.debug = value;
            }
        }

        public string LogDir
        {
            set
            {
                this.logDir = value;
            }
        }

        public void Start(string MwUsername, string MwPassword, string patient_id)
        {
            IMillewin millewin = new DAO.Millewin.Millewin();
            ManagerProxy.InitMW();
            // The username and password are used only when no user is present on the new Millewin
            // object.
            if (millewin.User == null)
            {
                millewin.Connetti(EncodedStrings.Get(unchecked(93262391 + 293159707) ^ 386418538), string.Empty, MwUsername, MwPassword, null);
            }
            using (frmCompilaINAIL inail = new frmCompilaINAIL(millewin))
            {
                try
                {
                    inail.Log = this.log;
                    inail.LogDir = this.logDir;
                    // If CreatePages returns false, the form is never shown and Start returns
                    // normally after disconnecting.
                    if (inail.CreatePages(patient_id))
                    {
                        inail.ShowDialog();
                    }
                }
                catch (Exception exception)
                {
                    // The disconnect after the using block is skipped when an exception is thrown,
                    // so it is done here before the rethrow; the using block disposes the form
                    // either way.
                    if (millewin != null)
                    {
                        millewin.Disconnetti();
                        millewin = null;
                    }
                    throw exception;
                }
            }
            if (millewin != null)
            {
                millewin.Disconnetti();
                millewin = null;
            }
        }
    }
}
