// Stand-in for GTA IV's .NET ScriptHook (ScriptHookDotNet.dll), written from the CarShop mod's
// calls alone: what the game draws and shows on screen, printed as it happens.
using System;
using System.Drawing;
using System.Globalization;

namespace GTA
{
    public enum FontScaling { FontSize }

    public sealed class Graphics
    {
        internal Graphics() { }

        // The stand-in's screen is 1280 x 720, with the radar in its lower left corner.
        public RectangleF GetRadarRectangle(FontScaling scaling) { return new RectangleF(40f, 520f, 200f, 160f); }

        public void DrawRectangle(float x, float y, float width, float height, Color color)
        {
            Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "rectangle at ({0:0.#}, {1:0.#}) size {2:0.#} x {3:0.#} colour {4}", x, y, width, height, Name(color)));
        }

        public void DrawText(string text, float x, float y, Color color)
        {
            Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "text \"{0}\" at ({1:0.#}, {2:0.#}) colour {3}", text, x, y, Name(color)));
        }

        static string Name(Color color)
        {
            return color.IsNamedColor ? color.Name : string.Format("argb({0},{1},{2},{3})", color.A, color.R, color.G, color.B);
        }
    }
}

namespace GTA.Native
{
    public static class Function
    {
        public static void Call(string name, params object[] arguments)
        {
            if (name != "PRINT_STRING_WITH_LITERAL_STRING_NOW") throw new NotSupportedException("native " + name);
            Console.WriteLine("text on screen: " + arguments[1] + " (" + arguments[2] + " ms)");
        }
    }
}
