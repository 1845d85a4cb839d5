namespace FileRecoveryWizard.Classes
{
    /// <summary>
    /// Settings.DemoN read as a number: the three registration states, and an evaluation build
    /// that has no registration step.
    /// </summary>
    public enum DemoNumbers
    {
        registered,
        trial,
        blocked,
        evaluation
    }
}
