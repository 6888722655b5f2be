/*
 * Checks that starting the host loads the model through the application's loader, makes the
 * application its module, and fills the permission list from the model.
 */
using LightSwitchApplication;
using Microsoft.LightSwitch.Server;
using Xunit;

namespace Tests
{
    public class StartTests
    {
        [Fact]
        public void StartLoadsTheModelThroughTheLoaderAndGivesTheApplicationAsItsModule()
        {
            ServerHost host = Host.Start();

            // Same requires one instance, not two equal ones.
            Assert.Same(Application.Current, host.Module);
            Assert.Same(host.Definition, Application.Current.Definition);
            Assert.Equal("LightSwitchServiceApplication", host.Definition.Module.Name);
            Assert.Equal("Task Service", host.Definition.Module.DisplayName);
            Assert.Contains(Permissions.SecurityAdministration, host.Definition.Permissions);
        }

        [Fact]
        public void AllPermissionsAreThoseOfTheModel()
        {
            Host.Start();

            // The model declares exactly one permission.
            Assert.Equal(new[] { Permissions.SecurityAdministration }, Permissions.AllPermissions);
        }
    }
}
