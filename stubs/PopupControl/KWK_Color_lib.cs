// Stand-in for the colour part (`PopupControl.KWK_Color_lib`) of the popup-window library. The
// program only names the namespace in a using directive and calls nothing from it.
namespace PopupControl.KWK_Color_lib
{
    public static class ColorLib
    {
    }
}
