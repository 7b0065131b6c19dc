/*
 * Command-line host that resolves foo.Workflow1 in the assembly named by the first argument,
 * converts each further Name=Value argument to the type of the public property of that name, and
 * creates and starts the workflow through WorkflowRuntime. Main returns 0 only if
 * OnWorkflowCompleted has set the shared completed flag; every failure prints one message line and
 * returns 1. The flag is read right after Start, which with the runtime used here runs the
 * workflow to its end before returning.
 */
namespace foo
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Reflection;
    using System.Workflow.Runtime;

    /// <summary>
    /// Runs foo.Workflow1 of the part named first, with Name=Value arguments for its properties.
    /// </summary>
    public static class Program
    {
        private static bool completed;

        public static int Main(string[] args)
        {
            // Reset on every call, because the tests call Main many times in one process and a
            // leftover true would report success for a failed start.
            completed = false;
            try
            {
                if (args.Length == 0)
                {
                    throw new ArgumentException("Usage: host <part> [Property=Value ...], for example: host 001_foo delayActivity1_TimeoutDuration1=00:00:02");
                }
                // For example, "001_foo" gives "foo.Workflow1, 001_foo"; a name that resolves to
                // no type gives null, reported as an unknown part.
                Type type = Type.GetType("foo.Workflow1, " + args[0]);
                if (type == null)
                {
                    throw new ArgumentException("Unknown part: " + args[0]);
                }
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                for (int i = 1; i < args.Length; i++)
                {
                    // The count of 2 keeps any later '=' in the value, so "a=b=c" gives "a" and
                    // "b=c"; an argument with no '=' gives one element and is refused.
                    string[] pair = args[i].Split('=', 2);
                    if (pair.Length != 2)
                    {
                        throw new ArgumentException("Expected Property=Value: " + args[i]);
                    }
                    // An unknown name keeps its text; CreateWorkflow refuses it by name.
                    PropertyInfo property = type.GetProperty(pair[0]);
                    // "00:00:02" for a TimeSpan property converts to two seconds; text the
                    // converter cannot parse, such as "soon", throws, and the catch prints that as
                    // the only line.
                    parameters[pair[0]] = property == null ? pair[1] : TypeDescriptor.GetConverter(property.PropertyType).ConvertFromInvariantString(pair[1]);
                }
                WorkflowRuntime runtime = new WorkflowRuntime();
                runtime.WorkflowCompleted += OnWorkflowCompleted;
                runtime.WorkflowTerminated += OnWorkflowTerminated;
                runtime.CreateWorkflow(type, parameters).Start();
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception.Message);
            }
            return completed ? 0 : 1;
        }

        private static void OnWorkflowCompleted(object sender, WorkflowCompletedEventArgs e)
        {
            completed = true;
            Console.WriteLine("Workflow1 completed");
            // Each value is printed with its own ToString, so a timeout of 0.1 s shows as
            // "00:00:00.1000000".
            foreach (KeyValuePair<string, object> parameter in e.OutputParameters)
            {
                Console.WriteLine("  {0} = {1}", parameter.Key, parameter.Value);
            }
        }

        /// <summary>
        /// Leaves completed false, so Main returns 1 after printing this one line.
        /// </summary>
        private static void OnWorkflowTerminated(object sender, WorkflowTerminatedEventArgs e)
        {
            Console.WriteLine("Workflow1 terminated: " + e.Exception.Message);
        }
    }
}
