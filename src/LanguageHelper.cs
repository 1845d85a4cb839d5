using System;

namespace FileRecoveryWizard
{
    public class LanguageHelper
    {
        public string[] Init(string defaultName)
        {
            throw new NotImplementedException("issue 9: languages");
        }
    }
}
