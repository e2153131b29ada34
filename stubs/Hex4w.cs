// Stand-in for the product library Hex4w.dll.
namespace CalveNex.Tools.Financial
{
    public static class Hex4w
    {
        public const string ProductName = "Calcium Hex4w Object Model";
    }
}
