/*
 * Runs Lua scripts through SiCRTLuaEnvironment against functions registered from .NET. These are
 * glue classes whose attributed methods appear under the glue's table, single handlers added by
 * name, and static methods found by scanning an assembly. RunScript answers null on success and
 * error text otherwise, which the tests use to see whether a function is still registered. Results
 * a handler adds return to the script as Lua values, so numbers reach later handlers as doubles.
 * Disposing or clearing the collection takes its functions away.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using VelleVan;
using Xunit;

namespace Tests
{
    public class SimGlue : SiCLuaGlue
    {
        /// <summary>
        /// The functions of this glue sit under the global table Sim.
        /// </summary>
        public SimGlue() : base("Sim") { }

        /// <summary>
        /// Without a Function name the method name is used, giving Sim.Add; script numbers arrive
        /// as doubles, so the casts hold.
        /// </summary>
        [SiCLuaFunction(Help = "Adds two numbers")]
        public void Add(object sender, ZenviNiaLuaEventArgs args)
        {
            args.Results.Add((double)args.Arguments[0] + (double)args.Arguments[1]);
        }

        /// <summary>
        /// A dotted name nests the function, here as Sim.Tools.Greet.
        /// </summary>
        [SiCLuaFunction(Function = "Tools.Greet")]
        public void Hello(object sender, ZenviNiaLuaEventArgs args)
        {
            args.Results.Add("Hello " + args.Arguments[0]);
            // The count includes a trailing nil argument, so Greet('Ann', true, nil) adds 3, which
            // reaches Capture as 3.0.
            args.Results.Add(args.Arguments.Length);
        }

        /// <summary>
        /// This is not a valid Lua name, because it starts with a digit; registration skips it
        /// while the glue's other functions still work.
        /// </summary>
        [SiCLuaFunction(Function = "Tools.1st")]
        public void InvalidName(object sender, ZenviNiaLuaEventArgs args) { }

        [SiCLuaFunction]
        public void Fail(object sender, ZenviNiaLuaEventArgs args)
        {
            // The exception's message shows up in the error text that RunScript returns.
            throw new InvalidOperationException("cannot " + args.Arguments[0]);
        }
    }

    public static class StaticGlue
    {
        [SiCLuaFunction(Function = "Stat.Twice")]
        public static void Twice(object sender, ZenviNiaLuaEventArgs args)
        {
            args.Results.Add(2 * (double)args.Arguments[0]);
        }
    }

    public class VelleVanLuaTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this list starts empty in every test.
        /// </summary>
        private readonly List<object> captured = new List<object>();

        private void Capture(object sender, ZenviNiaLuaEventArgs args)
        {
            captured.AddRange(args.Arguments);
        }

        [Fact]
        public void ScriptCallsGlueFunctionsAndUsesTheirResults()
        {
            using (var glues = new SiCLuaGlueCollection())
            {
                glues.Add(new SimGlue());
                glues.AddHandler("Capture", Capture, "test sink");
                // Sim.Add(2, 3.5) gives 5.5, which the script doubles to 11.0; Greet returns its
                // greeting and its argument count as two values.
                Assert.Null(SiCRTLuaEnvironment.RunScript("local g, n = Sim.Tools.Greet('Ann', true, nil); Capture(Sim.Add(2, 3.5) * 2, g, n)"));
                Assert.Equal(new object[] { 11.0, "Hello Ann", 3.0 }, captured);
                Assert.Contains("cannot now", SiCRTLuaEnvironment.RunScript("Sim.Fail('now')"));
            }
            // After disposal the call fails with an error that names the field, so the Sim table
            // still exists but Add is gone.
            Assert.Contains("attempt to call field 'Add'", SiCRTLuaEnvironment.RunScript("Sim.Add(1, 2)"));
        }

        [Fact]
        public void AddAllRegistersPublicStaticFunctions()
        {
            using (var glues = new SiCLuaGlueCollection())
            {
                // Scans the assembly for attributed public static methods, which registers
                // Stat.Twice; 21 doubled gives 42.0.
                glues.AddAll(typeof(StaticGlue).Assembly);
                glues.AddHandler("Capture", Capture, null);
                Assert.Null(SiCRTLuaEnvironment.RunScript("Capture(Stat.Twice(21))"));
                glues.RemoveAll();
                // After RemoveAll the call fails, so captured keeps only 42.0.
                Assert.NotNull(SiCRTLuaEnvironment.RunScript("Stat.Twice(1)"));
            }
            Assert.Equal(new object[] { 42.0 }, captured);
        }

        [Fact]
        public void SingleHandlerIsAddedCalledAndRemoved()
        {
            using (var glues = new SiCLuaGlueCollection())
            {
                ZenviNiaLuaHandler handler = glues.AddHandler("Test.Capture", Capture, "records its arguments");
                Assert.Equal("records its arguments", handler.FunctionHelp);
                Assert.Null(SiCRTLuaEnvironment.RunScript("Test.Capture('x', 1)"));
                Assert.True(glues.RemoveHandler("Test.Capture"));
                // Once the handler is removed the name no longer resolves, so 'y' never reaches
                // captured.
                Assert.NotNull(SiCRTLuaEnvironment.RunScript("Test.Capture('y')"));
            }
            Assert.Equal(new object[] { "x", 1.0 }, captured);
        }

        [Fact]
        public void DuplicateNameIsRefused()
        {
            using (var glues = new SiCLuaGlueCollection())
            {
                Assert.NotNull(glues.AddHandler("Dup", Capture, null));
                // A second handler under a name already taken comes back as null, and registering
                // it directly throws.
                Assert.Null(glues.AddHandler("Dup", Capture, null));
                Assert.Throws<InvalidOperationException>(() => ZenviNiaLuaHandler.Register("Dup", Capture, null));
            }
        }

        [Fact]
        public void InvalidFunctionNameIsSkipped()
        {
            using (var glues = new SiCLuaGlueCollection())
            {
                glues.Add(new SimGlue());
                // Indexing by the invalid name finds nothing and the error text names it, while
                // Greet from the same glue still runs.
                Assert.Contains("1st", SiCRTLuaEnvironment.RunScript("Sim.Tools['1st']()"));
                Assert.Null(SiCRTLuaEnvironment.RunScript("Sim.Tools.Greet('x')"));
            }
        }

        /// <summary>
        /// Reports that every call needs marshalling, runs the delegate on a thread-pool thread,
        /// waits for the result and counts the calls.
        /// </summary>
        private class OtherThread : ISynchronizeInvoke
        {
            public int Calls;
            public bool InvokeRequired { get { return true; } }
            public IAsyncResult BeginInvoke(Delegate method, object[] args) { throw new NotSupportedException(); }
            public object EndInvoke(IAsyncResult result) { throw new NotSupportedException(); }
            public object Invoke(Delegate method, object[] args)
            {
                return Task.Run(() => { Calls++; return method.DynamicInvoke(args); }).Result;
            }
        }

        [Fact]
        public void CallRunsThroughTheSynchronizeInvoke()
        {
            var sync = new OtherThread();
            int calledOn = 0;
            using (var glues = new SiCLuaGlueCollection(sync))
            {
                glues.AddHandler("OnUi", (s, a) => { calledOn = Thread.CurrentThread.ManagedThreadId; a.Results.Add("done"); }, null);
                glues.AddHandler("Capture", Capture, null);
                Assert.Null(SiCRTLuaEnvironment.RunScript("Capture(OnUi())"));
            }
            // Both OnUi and Capture went through Invoke, and OnUi ran on a thread other than the
            // test's.
            Assert.Equal(2, sync.Calls);
            Assert.NotEqual(0, calledOn);
            Assert.NotEqual(Thread.CurrentThread.ManagedThreadId, calledOn);
            Assert.Equal(new object[] { "done" }, captured);
        }
    }
}
