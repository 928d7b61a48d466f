/*
 * The launch count and a disabled flag live in settings. Started must run once per launch for that
 * launch to count. DoAction runs the prompt only when it is due.
 */
using System;

namespace Zendelix.Services
{
    // Asks for a rating after a number of launches; a "rate" or a "don't show" answer ends the asking.
    public class AppRater
    {
        private const string LaunchesKey = "apprater_launches";
        private const string DisabledKey = "apprater_disabled";

        private readonly ISettingsManager _settings;
        private readonly ILocalization _localization;
        private readonly Workspace _workspace;
        private readonly int _launchesUntilPrompt;

        public AppRater(ISettingsManager settings, ILocalization localization, Workspace workspace, int launchesUntilPrompt)
        {
            _settings = settings;
            _localization = localization;
            _workspace = workspace;
            _launchesUntilPrompt = launchesUntilPrompt;
        }

        public int Launches => _settings.GetObject<int>(LaunchesKey);

        public bool IsPromptDue => !_settings.GetObject<bool>(DisabledKey) && Launches >= _launchesUntilPrompt;

        public void Started()
        {
            _settings.SetObject(LaunchesKey, Launches + 1);
        }

        public bool DoAction(Action action)
        {
            if (!IsPromptDue)
            {
                return false;
            }
            // The count is reset before the action runs. With a threshold of 5, the next prompt is
            // due after five more Started calls, unless an answer has disabled prompts.
            _settings.SetObject(LaunchesKey, 0);
            action();
            return true;
        }

        public void OnRateAppTapped(bool rate)
        {
            _settings.SetObject(DisabledKey, true);
        }

        public void OnFeedbackTapped(bool sendFeedback)
        {
            // Declining feedback ends the prompts; agreeing keeps them, so the launch count
            // decides when the next one comes.
            if (!sendFeedback)
            {
                _settings.SetObject(DisabledKey, true);
            }
        }
    }
}
