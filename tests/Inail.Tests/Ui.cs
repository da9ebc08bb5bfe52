using System.Reflection;
using Xunit;

// The forms share the one Windows Forms thread of the process; the tests that change the
// practice data file name it through an environment variable.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Inail.Tests
{
    /// <summary>Reaches the private controls and handlers of the plug-in's forms.</summary>
    internal static class Ui
    {
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        public static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, Private).GetValue(form);
        }

        public static void Call(object form, string handler)
        {
            form.GetType().GetMethod(handler, Private).Invoke(form, new object[] { null, null });
        }
    }
}
