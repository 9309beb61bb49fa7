/*
 * Translation lookup contract: text is found by language id plus a context or module and enum
 * name; every overload also takes defaultText.
 */
namespace Elmetor.PosCore.Common.Classes
{
    public interface ITranslatorCommon
    {
        string TranslateText(int langId, string langContext, string textId, string defaultText);
        string TranslateText(int langId, string moduleName, string enumName, string textId, string defaultText);
        string TranslateText(int langId, string moduleName, string enumName, string textId, string defaultText,
            string criticalText);
    }
}
