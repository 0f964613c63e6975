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
    // so a worker could close its "please wait" dialog before that dialog was shown).
    public class WinFormsContextAttribute : BeforeAfterTestAttribute
    {
        public override void Before(System.Reflection.MethodInfo methodUnderTest) =>
            System.Threading.SynchronizationContext.SetSynchronizationContext(new System.Windows.Forms.WindowsFormsSynchronizationContext());
    }

    public class ByName : ITestCollectionOrderer, ITestCaseOrderer
    {
        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> collections) =>
            collections.OrderBy(c => c.DisplayName, StringComparer.Ordinal);

        public IEnumerable<T> OrderTestCases<T>(IEnumerable<T> testCases) where T : ITestCase =>
            testCases.OrderBy(t => t.DisplayName, StringComparer.Ordinal);
    }
}
