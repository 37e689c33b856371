/*
 * Two menu item kinds: Browse has the underlying value 0 and About has 1.
 */
namespace IxvaVia.Models
{
    public enum MenuItemType
    {
        Browse,
        About
    }
}
