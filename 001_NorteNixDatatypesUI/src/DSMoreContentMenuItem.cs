/*
 * Gives the base menu item a typed view of its content, passing the name and content to the base
 * constructors.
 */
namespace NorteNix.Datatypes.UI
{
    public class DSMoreContentMenuItem<T> : DSMoreContentMenuItem
    {
        public DSMoreContentMenuItem(T Content) : 
            base(Content)
        {
            
        }

        public DSMoreContentMenuItem(string Name, T Content) :
            base(Name, Content)
        {

        }

        public T TypedContent
        {
            get
            {
                // The cast fails at run time if Content was set through the base class to a value
                // that is not a T.
                return (T)base.Content;
            }
            set
            {
                base.Content = value;
            }
        }
    }
}
