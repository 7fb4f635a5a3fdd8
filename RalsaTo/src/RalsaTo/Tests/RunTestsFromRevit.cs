using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Reflection;
using System.IO;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using Autodesk.Revit.Attributes;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace RalsaTo.Tests
{
    /// <summary>
    /// Attribute to mark classes that will contain test methods
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true, AllowMultiple = true)]
    sealed class RvtTestClass : System.Attribute { }

    /// <summary>
    /// Attribute to mark methods that are unit testing methods
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    sealed class RvtTestMethod : System.Attribute { }

    /// <summary>
    /// Our main class that will run unit tests 
    /// and produce an HTML output
    /// </summary>
    [TransactionAttribute(TransactionMode.Manual)]
    [RegenerationAttribute(RegenerationOption.Manual)]
    class RunTestsFromRevit : IExternalCommand
    {
        /// <summary>
        /// Only types in this assembly with RvtTestClass are run, one instance each, and each
        /// public method with RvtTestMethod gets the command data as its single argument.
        /// </summary>
        [DebuggerStepThrough]
        public Autodesk.Revit.UI.Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            //Find all classes decorated with the [RvtTestClass] attribute.
            var types = this.GetType().Assembly.GetTypes();
            List<object> tests = new List<object>();

            foreach (var type in types)
            {
                var attributes = type.GetCustomAttributes(true);
                foreach (var attribute in attributes)
                {
                    if(attribute is RvtTestClass)
                    {
                        // A type without a public parameterless constructor throws here and stops
                        // the whole run before any report is written.
                        var testClassInstance = Activator.CreateInstance(type);
                        tests.Add(testClassInstance);
                        // AllowMultiple lets a type carry the attribute more than once; the break
                        // keeps it to a single instance.
                        break;
                    }
                }
            }
            
            // Once we have a list of test method info objects, we loop through them
            // invoking them with the right parameters.
            var totallyAll = 0;
            var failed = 0;
            var report = new HtmlReport();
            foreach (var test in tests)
            {
                var testType = test.GetType();
                // GetMethods returns public methods only, so a private method with the attribute
                // is never run.
                foreach (var testMethod in testType.GetMethods())
                {
                    var attributes = testMethod.GetCustomAttributes(true);
                    foreach (var attribute in attributes)
                    {
                        if (attribute is RvtTestMethod)
                        {
                            var timer = new Stopwatch();
                            try
                            {
                                totallyAll++;
                                timer.Start();
                                testMethod.Invoke(test, new object[] { commandData });
                                timer.Stop();
                                report.Success(test.GetType().Name, "Passed OK", timer.ElapsedMilliseconds);
                                // Leaves the attribute loop so a method with the attribute applied
                                // twice is run and counted once.
                                break;
                            }
                            catch (Exception ex)
                            {
                                failed++;
                                if ((ex.InnerException ?? ex) is AssertFailedException)
                                {
                                    // Invoke wraps whatever the test throws in
                                    // TargetInvocationException, so the assertion is the inner
                                    // exception.
                                    if (ex.InnerException!=null)
                                    {
                                        ex = ex.InnerException;
                                    }
                                    // The timer is never stopped on failure, but
                                    // ElapsedMilliseconds still gives the time up to this point.
                                    report.AssertionFailed(test.GetType().Name, ex.Message, timer.ElapsedMilliseconds, ex.StackTrace);
                                }
                                else
                                {
                                    if (ex.InnerException != null)
                                    {
                                        ex = ex.InnerException;
                                    }
                                    report.Error(test.GetType().Name, ex.Message, timer.ElapsedMilliseconds, ex.StackTrace);
                                }
                                // Without this break, a method with a repeated attribute would run
                                // again after it failed.
                                break;
                            }
                        }
                    }
                }
            }

            // Per-test rows come from the report calls above; the totals are appended after all
            // tests have run.
            report.Appendix += string.Format("<p>Number of tests: {0}</p>",totallyAll);
            report.Appendix += string.Format("<p>Failed: {0}</p>", failed);

            string reportFile = Path.GetTempFileName();
            // The empty file GetTempFileName created is deleted; the report takes its name with
            // the extension changed.
            File.Delete(reportFile);
            reportFile = Path.ChangeExtension(reportFile, ".html");
            File.WriteAllText(reportFile, report.HTML);

            // Opens the report with the program the shell associates with .html files.
            System.Diagnostics.Process.Start(reportFile);

            return Autodesk.Revit.UI.Result.Succeeded;
        }
    }
}
