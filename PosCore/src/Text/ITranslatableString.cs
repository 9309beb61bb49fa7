/*
 * Interface for text fetched per language id, with a flag telling whether a translation exists.
 */
namespace Elmetor.PosCore.Text
{
    public interface ITranslatableString
    {
        bool HasTranslation { get; }
        string GetString(int languageId);
    }
}
