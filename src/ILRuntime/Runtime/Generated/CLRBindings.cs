/*
 * Initialize passes the AppDomain to the Register method of each generated binding class in turn.
 * The classes cover AppMain, BaseMono, the sign-in and payment data types, stream and text readers
 * and writers, and Unity events. AppMain calls it after loading the assembly and registering
 * adaptors, and before running Hotfix.Init.Start.
 */
namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Registers every generated binding in this folder with the AppDomain.
    /// </summary>
    public class CLRBindings
    {
        public static void Initialize(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            AppMain_Binding.Register(app);
            BaseMono_Binding.Register(app);
            GSDKUnityLib_Account_WXAccountInfo_Binding.Register(app);
            GSDKUnityLib_Account_WXLogin_WXLoginInfo_Binding.Register(app);
            GSDKUnityLib_Account_WXLogin_WXLoginResultInfo_Binding.Register(app);
            GSDKUnityLib_Account_YouguLogin_YouguLoginInfo_Binding.Register(app);
            GSDKUnityLib_Account_YouguLogin_YouguLoginResultInfo_Binding.Register(app);
            GSDKUnityLib_Pay_PayInfo_Binding.Register(app);
            GSDKUnityLib_Pay_PayResultInfo_Binding.Register(app);
            System_IO_Stream_Binding.Register(app);
            System_IO_StreamReader_Binding.Register(app);
            System_IO_StringWriter_Binding.Register(app);
            System_IO_TextReader_Binding.Register(app);
            UnityEngine_Event_Binding.Register(app);
            UnityEngine_Events_UnityAction_Binding.Register(app);
        }
    }
}
