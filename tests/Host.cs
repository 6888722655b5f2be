using System.IO;
using LightSwitchApplication;
using Microsoft.LightSwitch.Server;
using Xunit;

// The application and its intrinsic database are one per process, as under the host.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>Starts the application as the example host does, from the exports beside it.</summary>
    internal static class Host
    {
        internal static ServerHost Start()
        {
            return ServerHost.Start(Path.GetDirectoryName(typeof(Application).Assembly.Location));
        }

        /// <summary>The data workspace of a new context, as one request gets it.</summary>
        internal static DataWorkspace Workspace()
        {
            return (DataWorkspace)(ServerHost.Current ?? Start()).ApplicationFactory.CreateContext().DataWorkspace;
        }

        internal static TreeGridData Add(DataWorkspace workspace, string taskName, int? parentId = null)
        {
            TreeGridData task = workspace.ApplicationData.TreeGridDatas.AddNew();
            task.TaskId = 1;
            task.TaskName = taskName;
            task.StartDate = "2027-01-04";
            task.EndDate = "2027-01-08";
            task.Progress = "40";
            task.ParentId = parentId;
            return task;
        }
    }
}
