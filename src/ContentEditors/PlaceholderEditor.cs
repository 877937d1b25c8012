/*
 * Declares an empty class in this namespace, with no members.
 */
namespace AttachFile.ContentEditors
{
    class PlaceholderEditor
    {
    }
}
