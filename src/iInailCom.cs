/*
 * Exposes a COM interface with write-only Log, Debug and LogDir settings, plus Start taking
 * credentials and a patient id.
 */
namespace Inail
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// IDispatch-only means COM clients bind members by name at run time.
    /// </summary>
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface iInailCom
    {
        bool Log { set; }

        bool Debug { set; }

        string LogDir { set; }

        void Start(string MwUsername, string MwPassword, string patient_id);
    }
}
