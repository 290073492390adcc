/*
 * Runs this assembly's NUnit tests in-process, acting as its own listener: it counts leaf results,
 * prints each one with any failure's message and stack trace, and turns the totals into the exit
 * code.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using NUnit.Framework.Api;
using NUnit.Framework.Interfaces;
using NUnit.Framework.Internal;

namespace tests
{
	// Runs every test of this assembly (or those whose full name matches the regex given) and ends
	// with the line "N passed, N failed".
	class Program : ITestListener
	{
		int passed, failed;
		/// <summary>
		/// Captured when the type loads, so output still reaches the real console if a test swaps
		/// Console.Out.
		/// </summary>
		static readonly System.IO.TextWriter output = Console.Out;

		public void TestStarted(ITest test) { }
		public void TestOutput(TestOutput text) { output.Write(text.Text); }
		public void SendMessage(TestMessage message) { }

		public void TestFinished(ITestResult result)
		{
			// Suites and fixtures finish here too; skipping them counts each test once.
			if (result.HasChildren)
				return;
			if (result.ResultState.Status == TestStatus.Passed)
				passed++;
			else if (result.ResultState.Status == TestStatus.Failed)
			{
				failed++;
				output.WriteLine("FAILED " + result.FullName + ": " + result.Message + Environment.NewLine + result.StackTrace);
			}
			output.WriteLine(result.ResultState.Status + " " + result.FullName);
		}

		[STAThread]
		static int Main(string[] args)
		{
			var runner = new NUnitTestAssemblyRunner(new DefaultTestAssemblyBuilder());
			var settings = new Dictionary<string, object>();
			runner.Load(Assembly.GetExecutingAssembly(), settings);
			var listener = new Program();
			// An argument becomes a regex on full test names, escaped for the filter XML; with
			// none, every test runs.
			runner.Run(listener, args.Length > 0 ? TestFilter.FromXml("<filter><test re='1'>" + System.Security.SecurityElement.Escape(args[0]) + "</test></filter>") : TestFilter.Empty);
			Console.WriteLine(listener.passed + " passed, " + listener.failed + " failed");
			// Exit code 0 needs no failures and at least one pass, so a filter that matches
			// nothing fails the run.
			return listener.failed == 0 && listener.passed > 0 ? 0 : 1;
		}
	}
}
