/*
 * Twelve identifiers with implicit values, from UnableToShowHub = 0 through EngageLoadError = 11,
 * where inserting a member shifts every member after it.
 */
namespace Elmetor.Ops.OpsText;

public enum EEngageIds
{
    UnableToShowHub,
    UnableToShowWelcome,
    EngageHasBeenDisabled,
    EngageCanBeEnabledInPMC,
    EnableEngage,
    DisableEngage,
    EnableEngagePrompt,
    EnterValidTipAmount,
    EngageEnabled,
    EngageDisabled,
    UnableToCreateEngageApplication,
    EngageLoadError,
}
