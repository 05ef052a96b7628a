using System;
using Autodesk.Revit.UI;

namespace SolvaRel.Common.Excecutors.AppDomainBasedStatic
{
    public static class TaskExecutor
    {
        public static void ExecuteTaskModalOrModless(Action task)
        {
            task();
        }

        /// <summary>
        /// Runs the task through an external event, where Revit lets a modeless form change the model.
        /// </summary>
        public static void ExecuteTaskModalOrModlessWithExternalEvent(Action task)
        {
            ExternalEvent.Create(new TaskHandler(task)).Raise();
        }

        private class TaskHandler : IExternalEventHandler
        {
            private readonly Action _task;
            public TaskHandler(Action task) { _task = task; }
            public void Execute(UIApplication app) => _task();
        }
    }
}
