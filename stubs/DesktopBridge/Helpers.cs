/*
 * Stand-in for the DesktopBridge.Helpers package, which no package registry here serves. Only the
 * member SDSettings calls: IsRunningAsUwp always answers no (not a store app, unpaid), wherever it
 * runs. It feeds SDSettings.sdPro, so the stand-in never turns it on.
 */
namespace DesktopBridge
{
    public class Helpers
    {
        public bool IsRunningAsUwp()
        {
            return false;
        }
    }
}
