// Namespaces that files of the program import and take nothing from.
namespace Explorer { }
namespace FileRecoveryWizard.Controls.ucNavigator { }
namespace My.Utilites { }
