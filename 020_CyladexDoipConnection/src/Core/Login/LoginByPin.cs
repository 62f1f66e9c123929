/*
 * Login info for the pincode login type, carrying a pin code fixed at construction.
 */
namespace Cyladex.Doip.Connection.Core.Login
{
    public class LoginByPin : ILoginInfo
    {
        public LoginType Type => LoginType.Pincode;
        public string PinCode { get; private set; }
        public LoginByPin(string pincode)
        {
            PinCode = pincode;
        }
    }
}
