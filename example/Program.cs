using System;
using LightSwitchApplication.Implementation;
using Microsoft.LightSwitch.Server;

/// <summary>
/// The host: starts the application from the exports beside it, then hands each line of standard
/// input to the ApplicationData endpoint and prints the answer.
/// </summary>
internal static class Program
{
    private static void Main()
    {
        ServerHost host = ServerHost.Start(AppDomain.CurrentDomain.BaseDirectory);
        Console.WriteLine("Started module " + host.Definition.Module.Name + " (" + host.Definition.Module.DisplayName + ")");
        ApplicationDataDataService endpoint = new ApplicationDataDataService();
        string request;
        while ((request = Console.ReadLine()) != null)
        {
            if (request.Trim().Length > 0)
                Console.WriteLine(endpoint.ProcessRequest(request));
        }
    }
}
