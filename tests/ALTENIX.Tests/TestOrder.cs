// The tests share one main window, one set of settings and one database and run one at a time (see
// MainWindowTests): they run in the order of their names, so every checkout runs them in one order.
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

[assembly: TestCollectionOrderer("ALTENIX.Tests.ByName", "ALTENIX.Tests")]
[assembly: TestCaseOrderer("ALTENIX.Tests.ByName", "ALTENIX.Tests")]
[assembly: ALTENIX.Tests.WinFormsContext]

namespace ALTENIX.Tests
{
    // As in the program, where Application.Run installs it: a background worker's completion comes back
    // to the thread of the form that started it (xunit's own context would send it to the thread pool,
    // so a worker could close its "please wait" dialog before that dialog was shown). An exception left
    // unhandled in a form's event fails the test that raised it: without a handler Mono would close
    // every open form (Application.Exit) or wait on its error dialog.
    public class WinFormsContextAttribute : BeforeAfterTestAttribute
    {
        static Exception unhandled;
        // The program's message filter that lets a line removed from a bound grid delete its DataRow
        // (Program.Main installs it too).
        static WinFormsContextAttribute()
        {
            System.Windows.Forms.Application.ThreadException += (s, e) => unhandled = unhandled ?? e.Exception;
            System.Windows.Forms.Application.AddMessageFilter(new ALTENIX.PL.GridRowDelete());
        }

        public override void Before(System.Reflection.MethodInfo methodUnderTest)
        {
            unhandled = null;
            System.Threading.SynchronizationContext.SetSynchronizationContext(new System.Windows.Forms.WindowsFormsSynchronizationContext());
        }

        public override void After(System.Reflection.MethodInfo methodUnderTest)
        {
            if (unhandled != null) throw new Exception("unhandled in a form's event", unhandled);
        }
    }

    public class ByName : ITestCollectionOrderer, ITestCaseOrderer
    {
        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> collections) =>
            collections.OrderBy(c => c.DisplayName, StringComparer.Ordinal);

        public IEnumerable<T> OrderTestCases<T>(IEnumerable<T> testCases) where T : ITestCase =>
            testCases.OrderBy(t => t.DisplayName, StringComparer.Ordinal);
    }
}
