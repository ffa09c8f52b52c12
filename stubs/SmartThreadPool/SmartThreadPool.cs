// Plain stand-in for Amib.Threading.SmartThreadPool (not served by any registry).
// 009's PDFGenerator.cs declares a field of this type and never assigns or calls it:
// the type alone is what the code needs.
namespace Amib.Threading
{
    public class SmartThreadPool
    {
    }
}
