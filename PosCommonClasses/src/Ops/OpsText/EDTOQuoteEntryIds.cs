/*
 * Six identifiers with implicit values 0 to 5, of which PROMPT_ENTER_QUOTE_TIME_DESC takes 4 and
 * PROMPT_ENTER_QUOTE_TIME_TITLE takes 5.
 */
namespace Elmetor.Ops.OpsText;

public enum EDTOQuoteEntryIds
{
    ManualEntryHeader,
    ManualEntryPrompt,
    CheckOverrideEntryHeader,
    DailyOverrideEntryHeader,
    PROMPT_ENTER_QUOTE_TIME_DESC,
    PROMPT_ENTER_QUOTE_TIME_TITLE,
}
