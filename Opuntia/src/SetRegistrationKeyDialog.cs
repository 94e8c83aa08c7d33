namespace Opuntia
{
    /// <summary>
    /// Asks for the registration key; UserInput pre-fills the box and returns what was entered.
    /// </summary>
    public class SetRegistrationKeyDialog : VerySimpleInputDialog
    {
        public SetRegistrationKeyDialog()
            : base(LangManager.GetInstance().GetText("Please enter your registration key") + ":", "", LangManager.GetInstance().GetText("Registration"))
        {
        }
    }
}
