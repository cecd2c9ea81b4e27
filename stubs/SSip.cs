// Stand-in for the handheld device's soft input panel (on-screen keyboard). A desktop has a real
// keyboard, so there is nothing to show or hide.
namespace CymeNex
{
    public class SSip
    {
        public static void Show()
        {
        }

        public static void Hide()
        {
        }
    }
}
