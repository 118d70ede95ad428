/*
 * Runs TestWorkflow to its end on a Windows Workflow runtime. It blocks the calling thread until
 * the workflow completes or terminates, and disposing the runtime at the end shuts it down.
 */
using System;
using System.Threading;
using System.Workflow.Runtime;
using System.Workflow.Runtime.Hosting;
using System.Workflow.Activities;


using de.ZalmeZo.Workflow;

namespace WorkflowConsoleApplication
{
    public class WorkflowHost
    {
        #region Methods

        public static void run()
        {
            using (WorkflowRuntime workflowRuntime = new WorkflowRuntime())
            {
                AutoResetEvent waitHandle = new AutoResetEvent(false);
                // Both handlers are attached before CreateWorkflow and Start, so even a workflow
                // that finishes at once still sets the event that WaitOne waits for. A termination
                // also prints its exception message.
                workflowRuntime.WorkflowCompleted += delegate(object sender, WorkflowCompletedEventArgs e) { waitHandle.Set(); };
                workflowRuntime.WorkflowTerminated += delegate(object sender, WorkflowTerminatedEventArgs e) { Console.WriteLine(e.Exception.Message); waitHandle.Set(); };

                WorkflowInstance instance = workflowRuntime.CreateWorkflow(typeof(TestWorkflow));
                instance.Start();

                waitHandle.WaitOne();

            }
        }
        #endregion
    }
}
