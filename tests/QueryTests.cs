/*
 * Tests the single-record queries of ApplicationData and the text endpoint
 * ApplicationDataDataService, both against the intrinsic database that all tests of the process
 * share. Each test saves rows under its own random name, so rows left by other tests don't disturb
 * its checks. The endpoint tests send whole requests of the form verb, set and ampersand-separated
 * pairs, then compare the one-line text answers.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using LightSwitchApplication;
using LightSwitchApplication.Implementation;
using Xunit;
using TreeGridData = LightSwitchApplication.TreeGridData;

namespace Tests
{
    public class QueryTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so every test gets its own name; the "N"
        /// format gives 32 hex digits with no hyphens, so the name can sit unescaped in request
        /// text and in the pattern below.
        /// </summary>
        private readonly string name = Guid.NewGuid().ToString("N");

        [Fact]
        public void SingleGivesTheTaskWithTheIdAndRefusesAMissingId()
        {
            DataWorkspace workspace = Host.Workspace();
            TreeGridData task = Host.Add(workspace, name);
            workspace.ApplicationData.SaveChanges();

            // A new workspace reads the saved row, not the object still held by the workspace that
            // added it.
            Assert.Equal(name, Host.Workspace().ApplicationData.TreeGridDatas_Single(task.Id).TaskName);
            // -1 stands for an id no saved task has; the message names the set and the id.
            Exception error = Assert.Throws<InvalidOperationException>(() => Host.Workspace().ApplicationData.TreeGridDatas_Single(-1));
            Assert.Equal("No record of TreeGridDatas has Id -1.", error.Message);
        }

        [Fact]
        public void SingleOrDefaultGivesNullForAMissingId()
        {
            Assert.Null(Host.Workspace().ApplicationData.TreeGridDatas_SingleOrDefault(-1));
        }

        [Fact]
        public void TheEndpointAddsListsLooksUpChangesAndDeletesTasks()
        {
            Host.Start();
            // The endpoint is built only after Host.Start, so the application it serves is already
            // running.
            ApplicationDataDataService endpoint = new ApplicationDataDataService();

            string posted = endpoint.ProcessRequest("POST TreeGridDatas TaskId=1&TaskName=" + name + "&StartDate=2027-01-04&EndDate=2027-01-08&Progress=40");
            // The backreference makes the match fail unless the Id field equals the key in
            // parentheses; a null ParentId prints as nothing, and the 16 hex digits are the 8
            // bytes of the row version. A failed match gives an empty group, which the next check
            // catches.
            string id = Regex.Match(posted, @"^TreeGridDatas\((\d+)\) Id=\1 RowVersion=[0-9A-F]{16} TaskId=1 TaskName=" + name + " StartDate=2027-01-04 EndDate=2027-01-08 Progress=40 ParentId=$").Groups[1].Value;
            Assert.NotEqual("", id);
            // The listing has one task per line; TrimEnd removes any carriage return before the
            // lines are compared with the answer to the POST.
            Assert.Contains(posted, endpoint.ProcessRequest("GET TreeGridDatas").Split('\n').Select(line => line.TrimEnd('\r')));
            Assert.Equal(posted, endpoint.ProcessRequest("GET TreeGridDatas_Single?Id=" + id));

            // MERGE changes only the pairs it is given and answers with the whole changed line;
            // ParentId here is the task's own id.
            Assert.EndsWith("Progress=60 ParentId=" + id, endpoint.ProcessRequest("MERGE TreeGridDatas(" + id + ") Progress=60&ParentId=" + id));
            Assert.Equal("deleted TreeGridDatas(" + id + ")", endpoint.ProcessRequest("DELETE TreeGridDatas(" + id + ")"));
            Assert.Equal("null", endpoint.ProcessRequest("GET TreeGridDatas_SingleOrDefault?Id=" + id));
        }

        [Fact]
        public void TheEndpointAnswersAnErrorAndGoesOnWithTheNextRequest()
        {
            Host.Start();
            ApplicationDataDataService endpoint = new ApplicationDataDataService();

            // Errors come back as text after "error: " instead of as exceptions, and the same
            // endpoint keeps answering; an empty value counts as a missing Task Name, named by its
            // display name.
            Assert.Equal("error: Task Name is required.", endpoint.ProcessRequest("POST TreeGridDatas TaskId=1&TaskName=&StartDate=2027-01-04&EndDate=2027-01-08&Progress=40"));
            Assert.Equal("error: TreeGridDatas(-1) was not found.", endpoint.ProcessRequest("MERGE TreeGridDatas(-1) Progress=60"));
            Assert.Equal("error: No record of TreeGridDatas has Id -1.", endpoint.ProcessRequest("GET TreeGridDatas_Single?Id=-1"));
            Assert.Equal("error: TreeGridData has no property Priority.", endpoint.ProcessRequest("POST TreeGridDatas Priority=1"));
            Assert.StartsWith("error: The verb PATCH", endpoint.ProcessRequest("PATCH TreeGridDatas"));
            Assert.Equal("null", endpoint.ProcessRequest("GET TreeGridDatas_SingleOrDefault?Id=-1"));
        }
    }
}
