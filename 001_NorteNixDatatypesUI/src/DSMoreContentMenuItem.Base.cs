/*
 * A menu entry that holds an optional name and content of any type; the one-argument constructor
 * leaves Name null.
 */
namespace NorteNix.Datatypes.UI
{
    public class DSMoreContentMenuItem
    {
        public DSMoreContentMenuItem(object Content)
        {
            this.Content = Content;
        }

        public DSMoreContentMenuItem(string Name, object Content)
        {
            this.Name = Name;
            this.Content = Content;
        }

        public string Name { get; set; }

        public object Content { get; set; }
    }
}
