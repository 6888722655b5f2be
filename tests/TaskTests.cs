/*
 * Tests TreeGridData through data workspaces (adding, changing, deleting, required values, change
 * notices) and the implementation object context directly. Workspace tests share the process-wide
 * database, so each test marks its rows with its own random name and checks counts before and
 * after. Context tests open a database named after the test, so they start empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LightSwitchApplication;
using Xunit;
using Store = LightSwitchApplication.Implementation;

namespace Tests
{
    public class TaskTests
    {
        private readonly string name = Guid.NewGuid().ToString("N");

        /// <summary>
        /// Reads through a new workspace, so it gives what is stored and null once no task has the
        /// id.
        /// </summary>
        private static TreeGridData Read(int id)
        {
            return Host.Workspace().ApplicationData.TreeGridDatas.SingleOrDefault(t => t.Id == id);
        }

        [Fact]
        public void AddedTasksAreStoredWithGeneratedIdsAndRowVersions()
        {
            DataWorkspace workspace = Host.Workspace();
            TreeGridData parent = Host.Add(workspace, name);
            // The parent is saved first so that its generated Id exists before the child refers to
            // it.
            workspace.ApplicationData.SaveChanges();
            TreeGridData child = Host.Add(workspace, name, parent.Id);
            workspace.ApplicationData.SaveChanges();

            List<TreeGridData> stored = Host.Workspace().ApplicationData.TreeGridDatas.Where(t => t.TaskName == name).ToList();
            // Expects the query to give the tasks in the order they were saved.
            Assert.Equal(new[] { parent.Id, child.Id }, stored.Select(t => t.Id));
            Assert.NotEqual(parent.Id, child.Id);
            Assert.Null(stored[0].ParentId);
            Assert.Equal(parent.Id, stored[1].ParentId);
            // The save writes the stored row version back into the object that was saved.
            Assert.Equal(parent.RowVersion, stored[0].RowVersion);
            Assert.NotEqual(stored[0].RowVersion, stored[1].RowVersion);
        }

        [Fact]
        public void AChangedTaskIsStoredWithANewRowVersion()
        {
            DataWorkspace workspace = Host.Workspace();
            TreeGridData task = Host.Add(workspace, name);
            // A second task shows that refusing the Id change leaves other rows as they were.
            TreeGridData other = Host.Add(workspace, name + "-other");
            workspace.ApplicationData.SaveChanges();

            workspace = Host.Workspace();
            TreeGridData read = workspace.ApplicationData.TreeGridDatas.Single(t => t.Id == task.Id);
            read.Progress = "60";
            // Setting Id on a read task throws, yet the workspace still saves the Progress change
            // afterwards.
            Assert.Throws<InvalidOperationException>(() => read.Id = other.Id);
            workspace.ApplicationData.SaveChanges();

            Assert.Equal("60", Read(task.Id).Progress);
            // A stored change gives the row a new version.
            Assert.NotEqual(task.RowVersion, Read(task.Id).RowVersion);
            Assert.Equal(name + "-other", Read(other.Id).TaskName);
        }

        [Fact]
        public void ADeletedTaskIsGone()
        {
            DataWorkspace workspace = Host.Workspace();
            TreeGridData task = Host.Add(workspace, name);
            workspace.ApplicationData.SaveChanges();

            workspace = Host.Workspace();
            // Delete only marks the task; it leaves the store on the next save.
            workspace.ApplicationData.TreeGridDatas.Single(t => t.Id == task.Id).Delete();
            workspace.ApplicationData.SaveChanges();

            Assert.Null(Read(task.Id));
        }

        [Fact]
        public void ASaveWithTaskNameLeftEmptyIsRefusedAndStoresNoneOfItsTasks()
        {
            // All rows are counted, since the refused task with an empty name would not match this
            // test's name.
            int before = Host.Workspace().ApplicationData.TreeGridDatas.Count();
            DataWorkspace workspace = Host.Workspace();
            Host.Add(workspace, name);
            Host.Add(workspace, "");

            // The whole save fails with the display name of TaskName in the message.
            Exception error = Assert.Throws<InvalidOperationException>(() => workspace.ApplicationData.SaveChanges());
            Assert.Equal("Task Name is required.", error.Message);
            // The count is unchanged, so the valid task of the same save was not stored either.
            Assert.Equal(before, Host.Workspace().ApplicationData.TreeGridDatas.Count());
        }

        [Fact]
        public void ATaskAddedAndDeletedBeforeASaveIsNeverStored()
        {
            int before = Host.Workspace().ApplicationData.TreeGridDatas.Count();
            DataWorkspace workspace = Host.Workspace();
            // A task deleted before any save is dropped from the workspace, so the save stores
            // nothing.
            Host.Add(workspace, name).Delete();
            workspace.ApplicationData.SaveChanges();

            Assert.Equal(before, Host.Workspace().ApplicationData.TreeGridDatas.Count());
        }

        [Fact]
        public void ChangesOfTheImplementationEntityReachTheEntitysPropertyChanged()
        {
            DataWorkspace workspace = Host.Workspace();
            TreeGridData task = Host.Add(workspace, name);
            List<string> changed = new List<string>();
            // The handler is attached after Add has set its values, so only later changes are
            // recorded.
            task.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);

            task.Progress = "50";
            workspace.ApplicationData.SaveChanges();

            // Progress comes from the assignment; Id and RowVersion are filled in by the save, in
            // that order.
            Assert.Equal(new[] { "Progress", "Id", "RowVersion" }, changed);
        }

        [Fact]
        public void ATaskMadeWithNoSetGetsItsImplementationFromTheTypeMapping()
        {
            Host.Start();
            // Host.Start comes first because a task made with no set takes its implementation from
            // the running application's type mapping.
            TreeGridData task = new TreeGridData();
            task.TaskName = name;

            Assert.Equal(name, task.TaskName);
            // A task that belongs to no set cannot be deleted.
            Assert.Throws<InvalidOperationException>(() => task.Delete());
        }

        private static Store.ApplicationData Context(string database)
        {
            string metadata = "res://LightSwitchApplication/ApplicationData.csdl|res://LightSwitchApplication/ApplicationData.ssdl|res://LightSwitchApplication/ApplicationData.msl";
            // The metadata points to the model resources in the application assembly; the database
            // is named after the test, so a second context with the same name reads what the first
            // one saved.
            return new Store.ApplicationData("metadata=" + metadata + ";provider=System.Data.SqlClient;provider connection string=\"Database=" + database + "\"");
        }

        [Fact]
        public void TheObjectContextStoresAndReadsTasks()
        {
            Store.ApplicationData context = Context(name);
            context.AddToTreeGridDatas(Store.TreeGridData.CreateTreeGridData(0, null, 1, "Design", "2027-01-04", "2027-01-08", "40"));
            context.AddToTreeGridDatas(Store.TreeGridData.CreateTreeGridData(0, null, 2, "Build", "2027-01-11", "2027-01-15", "0"));
            // The ids passed as 0 are replaced by the store on save; in a new database the two
            // rows get 1 and 2, as the checks below expect.
            context.SaveChanges();

            Store.TreeGridData[] stored = Context(name).TreeGridDatas.ToArray();
            Assert.Equal(new[] { 1, 2 }, stored.Select(t => t.Id));
            Assert.Equal(new[] { "Design", "Build" }, stored.Select(t => t.TaskName));
            // Each row version is 8 bytes.
            Assert.All(stored, t => Assert.Equal(8, t.RowVersion.Length));
        }

        [Fact]
        public void AStoreSaveThatFailsStoresNoneOfItsObjects()
        {
            Store.ApplicationData context = Context(name);
            context.AddToTreeGridDatas(Store.TreeGridData.CreateTreeGridData(0, null, 1, "Design", "2027-01-04", "2027-01-08", "40"));
            // The second object has a null TaskName, which the save refuses.
            context.AddToTreeGridDatas(Store.TreeGridData.CreateTreeGridData(0, null, 2, null, "2027-01-11", "2027-01-15", "0"));

            Exception error = Assert.Throws<InvalidOperationException>(() => context.SaveChanges());
            Assert.Contains("TaskName", error.Message);
            // The database stays empty, so the first, valid object was not stored either.
            Assert.Empty(Context(name).TreeGridDatas);
        }
    }
}
