// Stand-in for the maker's message boxes (MessageManager), which can't be had here. It shows no
// window: each call writes one line to standard error, the error code or the caption and the text.
using System;

namespace MessageManager
{
    public enum NormalManagerButtons
    {
        OK
    }

    public static class ErrorManagerBox
    {
        public static void Show(string code)
        {
            Console.Error.WriteLine(code);
        }
    }

    public static class NormalManagerBox
    {
        public static void Show(string text)
        {
            Console.Error.WriteLine(text);
        }

        public static void Show(string caption, string text, NormalManagerButtons buttons)
        {
            Console.Error.WriteLine(caption + ": " + text);
        }
    }
}
