/*
 * Builds the generic menu item once with only content and once with a name plus content, and
 * prints each one's name and typed content. It then sets a string through the untyped base
 * reference and reads the int-typed view, catching the InvalidCastException that read may raise.
 */
using System;
using NorteNix.Datatypes.UI;

namespace NorteNixExample
{
    class Program
    {
        static void Main(string[] args)
        {
            var count = new DSMoreContentMenuItem<int>(3);
            Console.WriteLine("content only: Name=" + (count.Name ?? "(none)") + " TypedContent=" + count.TypedContent);

            var city = new DSMoreContentMenuItem<string>("City", "Jaipur");
            Console.WriteLine("named: Name=" + city.Name + " TypedContent=" + city.TypedContent);
            city.TypedContent = "Udaipur";
            Console.WriteLine("after TypedContent set: Content=" + city.Content);

            // The same object seen as the non-generic base, whose Content setter accepts any
            // object.
            DSMoreContentMenuItem plain = count;
            plain.Content = "three";
            try
            {
                Console.WriteLine(count.TypedContent);
            }
            catch (InvalidCastException ex)
            {
                Console.WriteLine("base Content set to a string: " + ex.GetType().Name + ": " + ex.Message);
            }
        }
    }
}
