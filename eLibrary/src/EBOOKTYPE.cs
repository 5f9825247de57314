/*
 * Ebook formats, with UNKNOWN first so it is the default value.
 */
namespace eLibrary
{
    public enum EBOOKTYPE
    {
        UNKNOWN,
        PDF,
        CHM
    }
}
