/*
 * Starts the app once for the test collection: it captures the console in Printed, sets the device
 * id, runs the API server's entry point on a background thread at a free loopback port, routes
 * HttpClient through that server as a proxy, waits until it answers, and then starts Forms and App
 * as MainActivity does.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using Renlelor;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Terminal;
using Xunit;

// The head as MainActivity starts it, with the API server in-process and the console kept in Printed.
public class Head
{
    public static readonly StringWriter Printed = new StringWriter();
    public static WebProxy Proxy;
    public readonly Page FirstPage;

    public Head()
    {
        Console.SetOut(Printed);
        Environment.SetEnvironmentVariable("RENLELOR_DEVICE_ID", "tablet-01");
        // Binding port 0 gets a free port from the OS; stopping the listener frees that port for
        // the server.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var url = "http://" + listener.LocalEndpoint;
        listener.Stop();
        var server = Assembly.Load("Server").EntryPoint;
        new Thread(() => server.Invoke(null, new object[] { new[] { "--urls", url, "--contentRoot", AppContext.BaseDirectory, "--Logging:LogLevel:Default=Warning" } })) { IsBackground = true }.Start();
        HttpClient.DefaultProxy = Proxy = new WebProxy(url);
        // Allows 20 seconds because the server starts on its own thread; Try counts exceptions
        // raised before it listens as not done.
        Until(() => new HttpClient().GetAsync(url + "/api/atendimentos.php").Result.IsSuccessStatusCode, 20);

        Forms.Init();
        Forms.LoadApplication(new App());
        FirstPage = Screen.Page;
    }

    public static void Until(Func<bool> done, int seconds = 5)
    {
        var end = DateTime.Now.AddSeconds(seconds);
        while (!Try(done) && DateTime.Now < end)
            Thread.Sleep(50);
        Assert.True(done());
    }

    static bool Try(Func<bool> done)
    {
        try { return done(); }
        catch (Exception) { return false; }
    }

    // A port with no server, for the app's failed calls.
    public static readonly Uri Closed = new Uri("http://127.0.0.1:1");
}

[CollectionDefinition("head")]
public class HeadCollection : ICollectionFixture<Head>
{
}
