// Stand-in for the sign-in and billing SDK (GSDKUnityLib): only the data types, fields, properties
// and enums that the generated bindings name. It signs nobody in and takes no payment.
namespace GSDKUnityLib.Account
{
    public class AccountInfo
    {
    }

    public class WXAccountInfo
    {
        public string AccountID { get; set; }
        public string ExtraJson { get; set; }
    }

    public enum LoginType
    {
        Guest,
        Phone,
        WX
    }
}

namespace GSDKUnityLib.Account.Login
{
    public enum ELoginResultStatus
    {
        Success,
        Failed,
        Cancel
    }
}

namespace GSDKUnityLib.Account.WXLogin
{
    public class WXLoginInfo
    {
        public bool isPhone;
    }

    public enum EWXLoginResultStatus
    {
        Success,
        Failed,
        Cancel
    }

    public class WXLoginResultInfo
    {
        public EWXLoginResultStatus Status;
        public WXAccountInfo wxAccountInfo;
    }
}

namespace GSDKUnityLib.Account.YouguLogin
{
    public class YouguLoginInfo
    {
        public bool isPhone;
    }

    public class YouguLoginResultInfo
    {
        public Login.ELoginResultStatus Status;
        public LoginType LoginType;
        public AccountInfo AccountInfo;
    }
}

namespace GSDKUnityLib.Pay
{
    public class PayInfo
    {
        public string PropID;
        public long PriceInCurrency;
        public string PropName;
        public string PropDesc;
        public string UserID;
        public string ServerID;
        public string UserAccount;
        public bool IsPhone;
        public bool IsVisitor;
        public long TotalPay;
    }

    public enum EPayResultStatus
    {
        Success,
        Failed,
        Cancel
    }

    public class PayResultInfo
    {
        public EPayResultStatus Status;
        public string InfoStr;
    }
}
