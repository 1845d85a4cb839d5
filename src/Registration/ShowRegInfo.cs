using System;

namespace FileRecoveryWizard.Registration
{
    /// <summary>The registration states as Settings.DemoN holds them; NONE is the registered one.</summary>
    public static class DEMO_MODE
    {
        public const Settings.RegStatus NONE = Settings.RegStatus.ok;
    }

    public static class ShowRegInfo
    {
        public static void CreateTrialForm()
        {
            throw new NotImplementedException("issue 9: trial form");
        }
    }
}
