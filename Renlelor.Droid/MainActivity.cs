using Xamarin.Forms.Platform.Terminal;

namespace Renlelor.Droid
{
    // As the Android MainActivity does: initialise Forms on the platform (here the console
    // stand-in) and load the app; the screen then reads the user's commands.
    public class MainActivity
    {
        static void Main()
        {
            Forms.Init();
            Forms.LoadApplication(new App());
            Screen.Run();
        }
    }
}
