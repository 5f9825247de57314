/*
 * Three list display modes: details, large icons and small icons.
 */
namespace eLibrary
{
    public enum LIST_VIEW
    {
        DETAILS,
        LARGE_ICONS,
        SMALL_ICONS

    }
}
