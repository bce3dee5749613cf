// Stand-in for pingak9's native dialog plug-in, a phone's own dialog box: the dialog is printed,
// and its one button is pressed at the next frame, when its action runs.
using System;
using System.Collections.Generic;

namespace pingak9
{
    public class NativeDialog
    {
        private static readonly List<KeyValuePair<string, Action>> openDialogs = new List<KeyValuePair<string, Action>>();

        public static void OpenDialog(string title, string message, string yesButton, Action yesAction)
        {
            Console.WriteLine("[dialog] " + title + ": " + message + " [" + yesButton + "]");
            openDialogs.Add(new KeyValuePair<string, Action>(yesButton, yesAction));
        }

        internal static void PressOpenDialogs()
        {
            KeyValuePair<string, Action>[] pressing = openDialogs.ToArray();
            openDialogs.Clear();
            foreach (KeyValuePair<string, Action> dialog in pressing)
            {
                Console.WriteLine("[dialog] pressed " + dialog.Key);
                dialog.Value?.Invoke();
            }
        }

        internal static void CloseAll()
        {
            openDialogs.Clear();
        }
    }
}
