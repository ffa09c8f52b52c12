/*
 * Declares an empty class with only a default constructor.
 */
namespace PDFGenerator
{
    public class Note
    {
        public Note()
        {
        }
    }
}
