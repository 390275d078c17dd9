/*
 * Shows localized information, warning, error and question dialogs from resource keys. Each public
 * MessageManager overload first turns its caption key and message key into text through the
 * private GetString overloads, along with up to three format arguments. Those overloads read the
 * static smb resource manager and fall back to StringManager only when smb returns null. The text
 * then goes to PTMessageBox. Unless the caller passed a window, PTMessageBox makes the main form's
 * last active popup the owner, cuts the message to MaxMessageLength characters and shows a Windows
 * Forms MessageBox through ex_show. Question dialogs turn the Win32 ID code that ex_show returns
 * back into a bool or a DialogResult.
 */
using System;
using System.Resources;
using System.Text;
using System.Runtime.InteropServices;


using System.Windows.Forms;

using APSTEnv;
using NPJDb.Exceptions;


namespace ObsaTia.Class
{
	/// <summary>
	/// 共通のメッセージを一元管理する
	/// </summary>
	public class MessageManager
	{
        /// <summary>
        /// Resource lookup shared by every GetString overload. It is built once, at type
        /// initialization, from typeof(MessageManager) and the base name ObsaTia.Resources.Message.
        /// A key it returns null for is looked up again in StringManager.
        /// </summary>
        private static StringManagerBase smb
            = new StringManagerBase(typeof(MessageManager), "ObsaTia.Resources.Message");

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public MessageManager()
		{
		}

        public static void InformationMessage(KeyString caption_key, KeyString message_key)
        {
            // Caption and message are resolved separately through GetString, so either key is
            // still shown if StringManager holds it and smb does not.
            string caption = GetString(caption_key);
            string message = GetString(message_key);
            InformationMessageBase(caption, message);
        }

        public static void InformationMessage(string caption_key, string message_key)
        {
            // The string-key overloads follow the same lookup as the KeyString ones; only the type
            // of the key differs.
            string caption = GetString(caption_key);
            string message = GetString(message_key);
            InformationMessageBase(caption, message);
        }


        public static void InformationMessage(KeyString caption_key, KeyStringWithArg message_key, object arg0)
        {
            string caption = GetString(caption_key);

            // Only the message receives the argument; the caption key is always resolved without
            // arguments.
            string message = GetString(message_key, arg0);

            InformationMessageBase(caption, message);
        }

        public static void InformationMessage(KeyString caption_key, KeyStringWithArg message_key, KeyString arg0)
        {
            string caption = GetString(caption_key);
            // Here arg0 is itself a key: it is resolved to text first, and that text becomes the
            // argument of message_key.
            string message = GetString(message_key, GetString(arg0));

            InformationMessageBase(caption, message);
        }

        public static void InformationMessage(IWin32Window owner, KeyString caption_key, KeyString message_key)
        {
            string caption = GetString(caption_key);
            string message = GetString(message_key);
            // The owner overloads read owner.Handle, so owner must not be null; the box is then
            // parented to that window instead of the window found by GetLastActiveWindow.
            InformationMessageBase(owner, caption, message);
        }

        public static void InformationMessage(IWin32Window owner, KeyString caption_key, KeyStringWithArg message_key, object arg0)
        {
            string caption = GetString(caption_key);
            string message = GetString(message_key, arg0);
            InformationMessageBase(owner, caption, message);
        }

        public static void InformationMessage(string caption_key, string message_key, object arg0)
        {
            string caption = GetString(caption_key);
            string message = GetString(message_key, arg0);
            InformationMessageBase(caption, message);
        }

        /// <summary>
        /// 情報ダイアログボックスを表示する
        /// </summary>
        /// <param name="caption_key">キャプション用キー</param>
        /// <param name="message_key">メッセージ用キー</param>
        /// <param name="arg0">キーの引数</param>
        public static void InformationMessage(KeyString caption_key, KeyStringWithArg message_key, object arg0, object arg1)
        {
            string caption = GetString(caption_key);
            string message = GetString(message_key, arg0, arg1);
            InformationMessageBase(caption, message);
        }

        /// <summary>
        /// 情報ダイアログボックスを表示する
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="caption_key">キャプション用キー</param>
        /// <param name="message_key">メッセージ用キー</param>
        /// <param name="arg0">キーの引数</param>
        public static void InformationMessage(IWin32Window owner, KeyString caption_key, KeyString message_key, object arg0, object arg1)
        {
            string caption = GetString(caption_key);
            // message_key is a plain KeyString here but still receives two arguments; the call
            // binds to the three-parameter GetString overload for KeyString.
            string message = GetString(message_key, arg0, arg1);
            InformationMessageBase(owner, caption, message);
        }

        public static void InformationMessage(string caption_key, string message_key, object arg0, object arg1)
        {
            string caption = GetString(caption_key);
            string message = GetString(message_key, arg0, arg1);
            InformationMessageBase(caption, message);
        }

        public static void InformationMessage(KeyString caption_key, KeyStringWithArg message_key, object arg0, object arg1, object arg2)
        {
            string caption = GetString(caption_key);
            // Three arguments bind to the four-parameter GetString overload rather than the params
            // one, because C# prefers a fixed-arity match over the expanded params form.
            string message = GetString(message_key, arg0, arg1, arg2);
            InformationMessageBase(caption, message);
        }

        public static void InformationMessage(string caption_key, string message_key, object arg0, object arg1, object arg2)
        {
            string caption = GetString(caption_key);
            string message = GetString(message_key, arg0, arg1, arg2);
            InformationMessageBase(caption, message);
        }







        public static void WarningMessage(KeyString caption_key, KeyString message_key)
        {
            string caption = GetString(caption_key);
            // Warning overloads mirror the information ones but end in WarningMessageBase, which
            // shows the exclamation icon.
            string message = GetString(message_key);
            WarningMessageBase(caption, message);
        }

        public static void WarningMessage(string caption_key, string message_key)
        {
            string caption = GetString(caption_key);
            string message = GetString(message_key);
            WarningMessageBase(caption, message);
        }

        public static void WarningMessage(KeyString caption_key, KeyStringWithArg message_key, object arg0)
        {
            string caption = GetString(caption_key);

            // arg0 is passed to the lookup as is; a KeyString given here is not resolved to text
            // first, unlike in the InformationMessage overload that takes a KeyString argument.
            string message = GetString(message_key, arg0);

            WarningMessageBase(caption, message);
        }

        public static void WarningMessage(string caption_key, string message_key,  object arg0)
        {
            string caption = GetString(caption_key);

            string message = GetString(message_key, arg0);

            WarningMessageBase(caption, message);
        }

        public static void WarningMessage(IWin32Window owner, KeyString caption_key, KeyString message_key)
        {
            string caption = GetString(caption_key);
            string message = GetString(message_key);

            // With an owner, the warning is parented to that window's handle rather than to the
            // last active popup of the main form.
            WarningMessageBase(owner, caption, message);
        }

        public static void WarningMessage(KeyString caption_key, KeyStringWithArg message_key, object arg0, object arg1)
        {
            string caption = GetString(caption_key);

            string message = GetString(message_key, arg0, arg1);

            WarningMessageBase(caption, message);
        }

        public static void WarningMessage(string caption_key, string message_key, object arg0, object arg1)
        {
            string caption = GetString(caption_key);
            string message = GetString(message_key, arg0, arg1);

            WarningMessageBase(caption, message);
        }

        public static void WarningMessage(IWin32Window owner, KeyString caption_key, KeyStringWithArg message_key, object arg0)
        {
            string caption = GetString(caption_key);
            // The owned variant fills the message with arg0 and parents the box to owner, so owner
            // must not be null.
            string message = GetString(message_key, arg0);

            WarningMessageBase(owner, caption, message);
        }

        public static void WarningMessage(IWin32Window owner, KeyString caption_key, KeyStringWithArg message_key, object arg0, object arg1)
        {
            string caption = GetString(caption_key);
            string message = GetString(message_key, arg0, arg1);

            WarningMessageBase(owner, caption, message);
        }

        public static void WarningMessage(KeyString caption_key, KeyStringWithArg message_key, object arg0, object arg1, object arg2)
        {
            string caption = GetString(caption_key);
            string message = GetString(message_key, arg0, arg1, arg2);

            WarningMessageBase(caption, message);
        }

        public static void ErrorMessage(KeyString caption_key, KeyString message_key)
        {
            // The error overloads have no private Base wrapper and call
            // PTMessageBox.ErrorMessageShow directly; that method adds the hand icon and the
            // length limit.
            PTMessageBox.ErrorMessageShow(GetString(caption_key), GetString(message_key));
        }

        public static void ErrorMessage(string caption_key, string message_key)
        {
            PTMessageBox.ErrorMessageShow(GetString(caption_key), GetString(message_key));
        }

        public static void ErrorMessage(IWin32Window owner, KeyString caption_key, KeyString message_key)
        {
            // owner.Handle is read before anything is shown, so a null owner throws here.
            PTMessageBox.ErrorMessageShow(owner.Handle, GetString(caption_key), GetString(message_key));
        }

        public static void ErrorMessage(IWin32Window owner, KeyString caption_key, KeyStringWithArg message_key, object args0)
        {
            PTMessageBox.ErrorMessageShow(owner.Handle, GetString(caption_key), GetString(message_key, args0));
        }

        public static void ErrorMessage(KeyString caption_key, KeyStringWithArg message_key, object args0)
        {
            // Without an owner, the error box is parented to whatever GetLastActiveWindow returns.
            PTMessageBox.ErrorMessageShow(GetString(caption_key), GetString(message_key, args0));
        }

        public static void ErrorMessage(KeyString caption_key, KeyStringWithArg message_key, object args0, object arg1)
        {
            PTMessageBox.ErrorMessageShow(GetString(caption_key), GetString(message_key, args0, arg1));
        }

        public static void ErrorMessage(KeyString caption_key, KeyStringWithArg message_key, object args0, object arg1, object arg2)
        {
            PTMessageBox.ErrorMessageShow(GetString(caption_key), GetString(message_key, args0, arg1, arg2));
        }

        public static void ErrorMessage(string caption_key, string message_key, object args0)
        {
            PTMessageBox.ErrorMessageShow(GetString(caption_key), GetString(message_key, args0));
        }

        public static void ErrorMessageNPJDB(KeyString caption_key, KeyStringWithArg message_key, NPJDBException npj_ex, object args0)
        {
            // args0 is replaced by the exception's own text: npj_ex.MessageManager_Key is resolved
            // with the caller's args0, and that finished string becomes the only argument of
            // message_key.
            args0 = GetString(npj_ex.MessageManager_Key, args0);

            PTMessageBox.ErrorMessageShow(GetString(caption_key), GetString(message_key, args0));
        }

        public static void ErrorMessageNPJDB(IWin32Window owner, KeyString caption_key, KeyString message_key, NPJDBException npj_ex, object args0)
        {
            // The same two-stage lookup as above, but the dialog is owned by the given window.
            args0 = GetString(npj_ex.MessageManager_Key, args0);

            PTMessageBox.ErrorMessageShow(owner.Handle, GetString(caption_key), GetString(message_key, args0));
        }

        public static void WarningMessageNPJDB(KeyString caption_key, KeyString message_key, NPJDBException npj_ex, object args0)
        {
            args0 = GetString(npj_ex.MessageManager_Key, args0);

            // The NPJDB warning variant substitutes args0 the same way and shows the exclamation
            // icon instead of the hand.
            PTMessageBox.WarningMessageShow(GetString(caption_key), GetString(message_key, args0));
        }

        public static void WarningMessageNPJDB(IWin32Window owner, KeyString caption_key, KeyStringWithArg message_key, NPJDBException npj_ex, object args0)
        {
            args0 = GetString(npj_ex.MessageManager_Key, args0);

            PTMessageBox.WarningMessageShow(owner.Handle, GetString(caption_key), GetString(message_key, args0));
        }

        public static bool YesNoMessage(KeyString caption_key, KeyString message_key)
        {
            // These shorthand overloads make Button1 (Yes) the default, so pressing Enter answers
            // Yes.
            return MessageManager.YesNoMessage(caption_key, message_key, MessageBoxDefaultButton.Button1);
        }

        public static bool YewNoMessage(IWin32Window owner, KeyString caption_key, KeyString message_key)
        {
            // YewNoMessage forwards to the owner overload of YesNoMessage, with Yes as the default
            // button.
            return MessageManager.YesNoMessage(owner, caption_key, message_key, MessageBoxDefaultButton.Button1);
        }

        public static bool YesNoMessage(string caption_key, string message_key)
        {
            return MessageManager.YesNoMessage(caption_key, message_key, MessageBoxDefaultButton.Button1);
        }
        public static bool YesNoMessage(string caption_key, KeyString message_key)
        {
            // message_key is turned into text with ToString, and the lookup then runs through the
            // string-key overloads on whatever that text is.
            return MessageManager.YesNoMessage(caption_key, message_key.ToString(), MessageBoxDefaultButton.Button1);
        }



        public static bool YesNoMessage(KeyString caption_key, KeyString message_key, MessageBoxDefaultButton defaultButton)
        {
            string caption = GetString(caption_key);
            string message = GetString(message_key);

            // YesNoMessageBase returns true only when ex_show reports IDYES; any other way of
            // closing the box counts as No.
            return YesNoMessageBase(caption, message, defaultButton);
        }

        /// <summary>
        /// Yes,Noボタンのメッセージボックスを表示します。
        /// </summary>
        public static bool YesNoMessage(IWin32Window owner, KeyString caption_key, KeyString message_key, MessageBoxDefaultButton defaultButton)
        {
            string caption = GetString(caption_key);
            string message = GetString(message_key);

            // The box is parented to owner.Handle, so a null owner throws before the dialog
            // appears.
            return YesNoMessageBase(owner, caption, message, defaultButton);
        }

        public static bool YesNoMessage(string caption_key, string message_key, MessageBoxDefaultButton defaultButton)
        {
            string caption = GetString(caption_key);
            string message = GetString(message_key);

            return YesNoMessageBase(caption, message, defaultButton);
        }
        public static bool YesNoMessage(KeyString caption_key, KeyStringWithArg message_key, object arg0)
        {
            // Forwards with Button1 as the default; the overloads taking arg0 and defaultButton do
            // the lookup.
            return YesNoMessage(caption_key, message_key, arg0, MessageBoxDefaultButton.Button1);
        }

        public static bool YesNoMessage(IWin32Window owner, KeyString caption_key, KeyStringWithArg message_key, object arg0)
        {
            return YesNoMessage(owner, caption_key, message_key, arg0, MessageBoxDefaultButton.Button1);
        }

        public static bool YesNoMessage(string caption_key, string message_key, object arg0)
        {
            return YesNoMessage(caption_key, message_key, arg0, MessageBoxDefaultButton.Button1);
        }

        public static bool YesNoMessage(KeyString caption_key, KeyStringWithArg message_key, object arg0, MessageBoxDefaultButton defaultButton)
        {
            string caption = GetString(caption_key);
            // The caller's defaultButton passes through unchanged; PTMessageBox treats any value
            // other than Button1 to Button3 as Button1.
            string message = GetString(message_key, arg0);

            return YesNoMessageBase(caption, message, defaultButton);
        }

        public static bool YesNoMessage(IWin32Window owner, KeyString caption_key, KeyStringWithArg message_key, object arg0, MessageBoxDefaultButton defaultButton)
        {
            string caption = GetString(caption_key);
            string message = GetString(message_key, arg0);

            return YesNoMessageBase(owner, caption, message, defaultButton);
        }

        public static bool YesNoMessage(string caption_key, string message_key, object arg0, MessageBoxDefaultButton defaultButton)
        {
            string caption = GetString(caption_key);
            string message = GetString(message_key, arg0);

            return YesNoMessageBase(caption, message, defaultButton);
        }

        public static bool YesNoMessage(KeyString caption_key, KeyStringWithArg message_key, object arg0, object arg1)
        {
            string caption = GetString(caption_key);
            string message = GetString(message_key, arg0, arg1);

            // The two- and three-argument forms have no defaultButton parameter and always use
            // Button1.
            return YesNoMessageBase(caption, message, MessageBoxDefaultButton.Button1);
        }

        public static bool YesNoMessage(KeyString caption_key, KeyStringWithArg message_key, object arg0, object arg1, object arg2)
        {
            string caption = GetString(caption_key);
            string message = GetString(message_key, arg0, arg1, arg2);

            return YesNoMessageBase(caption, message, MessageBoxDefaultButton.Button1);
        }

        public static bool YesNoMessageNegative(KeyString caption_key, KeyStringWithArg message_key, object arg0)
        {
            string caption = GetString(caption_key);
            string message = GetString(message_key, arg0);

            // The Negative variants make Button2 (No) the default and go through
            // YesNoWarningMessageBase, so pressing Enter answers No and the warning icon is shown.
            return YesNoWarningMessageBase(caption, message, MessageBoxDefaultButton.Button2);
        }

        public static bool YesNoMessageNegative(KeyString caption_key, KeyString message_key)
        {
            string caption = GetString(caption_key);
            string message = GetString(message_key);

            // The same No-by-default warning question, with a message that takes no arguments.
            return YesNoWarningMessageBase(caption, message, MessageBoxDefaultButton.Button2);
        }

        public static bool YesNoMessageNegative(KeyString caption_key, KeyStringWithArg message_key, object arg0, object arg1)
        {
            string caption = GetString(caption_key);
            string message = GetString(message_key, arg0, arg1);

            return YesNoWarningMessageBase(caption, message, MessageBoxDefaultButton.Button2);
        }

        private static bool YesNoWarningMessageBase(string caption, string message, MessageBoxDefaultButton defaultButton)
        {
            // Unlike the other question dialogs, this calls MessageBox.Show directly. No owner
            // window is passed, the message is not cut to MaxMessageLength, and only an explicit
            // Yes returns true.
            return MessageBox.Show(message, caption,
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Warning,
                defaultButton) == DialogResult.Yes;
        }

        /// <summary>
        /// YesNoCancel
        /// Yesが有効になっています。
        /// </summary>
        public static DialogResult YesNoCancelMessage(KeyString caption_key, KeyString message_key)
        {
            // Defaults to Button1, so Enter answers Yes; callers get the full DialogResult so they
            // can tell No from Cancel.
            return MessageManager.YesNoCancelMessage(caption_key, message_key, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult YesNoCancelMessage(string caption_key, string message_key)
        {
            return MessageManager.YesNoCancelMessage(caption_key, message_key, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult YesNoCancelMessage(KeyString caption_key, KeyString message_key, MessageBoxDefaultButton defaultButton)
        {
            string caption = GetString(caption_key);
            string message = GetString(message_key);

            // YesNoCancelMessageBase returns Yes, No or Cancel from PTMessageBox unchanged.
            return YesNoCancelMessageBase(caption, message, defaultButton);
        }

        public static DialogResult YesNoCancelMessage(string caption_key, string message_key, MessageBoxDefaultButton defaultButton)
        {
            string caption = GetString(caption_key);
            string message = GetString(message_key);

            return YesNoCancelMessageBase(caption, message, defaultButton);
        }

        public static DialogResult YesNoCancelMessage(KeyString caption_key, KeyStringWithArg message_key, object arg0)
        {
            // Defaults to Button1; the overload that also takes defaultButton does the lookup.
            return YesNoCancelMessage(caption_key, message_key, arg0, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult YesNoCancelMessage(string caption_key, string message_key, object arg0)
        {
            return YesNoCancelMessage(caption_key, message_key, arg0, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult YesNoCancelMessage(KeyString caption_key, KeyStringWithArg message_key, object arg0, MessageBoxDefaultButton defaultButton)
        {
            string caption = GetString(caption_key);
            if (caption == "")
            {
                StringManager.GetString(caption_key);
            }

            string message = GetString(message_key, arg0);

            return YesNoCancelMessageBase(caption, message, defaultButton);
        }

        public static DialogResult YesNoCancelMessage(string caption_key, string message_key, object arg0, MessageBoxDefaultButton defaultButton)
        {
            string caption = GetString(caption_key);
            if (caption == "")
            {
                StringManager.GetString(caption_key);
            }

            string message = GetString(message_key, arg0);

            return YesNoCancelMessageBase(caption, message, defaultButton);
        }

        public static void ProEasyErrorMessage(KeyString title, int err_code) 
        {
            string message = "";
            // ProServerLoadErrorMessage fills message through ref and reports whether err_code had
            // text. message starts empty so that it holds a defined value before the call.
            bool isFind = UnManageDLLCaller.ProServerLoadErrorMessage(err_code, ref message);

            if (isFind)
            {
                // The found text becomes the argument of the PROSERVER_EX_ERROR_RETURNED template.
                PTMessageBox.ErrorMessageShow(GetString(title), GetString(MMK.PROSERVER_EX_ERROR_RETURNED, message));
            }
            else
            {
                // For an unknown code, the NOT_DEFINE_ERROR text takes the argument's place, so
                // the caller still gets a box of the same form.
                PTMessageBox.ErrorMessageShow(GetString(title), GetString(MMK.PROSERVER_EX_ERROR_RETURNED, GetString(MMK.NOT_DEFINE_ERROR)));
            }
        }

        public static void ProEasyErrorMessage(string title, int err_code)
        {
            string message = "";
            // The same as the KeyString version; only the title lookup uses the string overload.
            bool isFind = UnManageDLLCaller.ProServerLoadErrorMessage(err_code, ref message);

            if (isFind)
            {
                PTMessageBox.ErrorMessageShow(GetString(title), GetString(MMK.PROSERVER_EX_ERROR_RETURNED, message));
            }
            else
            {
                PTMessageBox.ErrorMessageShow(GetString(title), GetString(MMK.PROSERVER_EX_ERROR_RETURNED, GetString(MMK.NOT_DEFINE_ERROR)));
            }
        }

        public static void ProEasyErrorMessage(IWin32Window owner, KeyString title, int err_code)
        {
            string message = "";
            bool isFind = UnManageDLLCaller.ProServerLoadErrorMessage(err_code, ref message);

            if (isFind)
            {
                // Owned by the given window, so owner must not be null; the unknown-code branch
                // below uses the same fallback text.
                PTMessageBox.ErrorMessageShow(owner.Handle, GetString(title), GetString(MMK.PROSERVER_EX_ERROR_RETURNED, message));
            }
            else
            {
                PTMessageBox.ErrorMessageShow(owner.Handle, GetString(title), GetString(MMK.PROSERVER_EX_ERROR_RETURNED, GetString(MMK.NOT_DEFINE_ERROR)));
            }
        }

        private static void InformationMessageBase(string caption, string message)
        {
            // No owner is given, so PTMessageBox makes the last active popup of the main form the
            // owner.
            PTMessageBox.InfoMessageShow(caption, message);
        }

        private static void InformationMessageBase(IWin32Window owner, string caption, string message)
        {
            PTMessageBox.InfoMessageShow(owner.Handle, caption, message);
        }

        private static void WarningMessageBase(string caption, string message)
        {
            PTMessageBox.WarningMessageShow(caption, message);
        }

        private static void WarningMessageBase(IWin32Window owner, string caption, string message)
        {
            PTMessageBox.WarningMessageShow(owner.Handle, caption, message);
        }

        private static DialogResult YesNoCancelMessageBase(string caption, string message, MessageBoxDefaultButton defaultButton)
        {
            // Passes the DialogResult from PTMessageBox through unchanged.
            return PTMessageBox.YesNoCancelMessageBase(caption, message, defaultButton);
        }

        private static bool YesNoMessageBase(string caption, string message, MessageBoxDefaultButton defaultButton)
        {
            // PTMessageBox.YesNoMessageBase only returns Yes or No, so comparing with Yes yields
            // the bool.
            return PTMessageBox.YesNoMessageBase(caption, message, defaultButton) == DialogResult.Yes ;
        }
       
        private static bool YesNoMessageBase(IWin32Window owner, string caption, string message, MessageBoxDefaultButton defaultButton)
        {
            return PTMessageBox.YesNoMessageBase(owner.Handle, caption, message, defaultButton) == DialogResult.Yes;
        }



        private static string GetString(KeyString keyword)
        {
            // smb is tried first, and only a null result falls back to StringManager, so an empty
            // string from smb is returned as is. If both return null, the null reaches
            // PTMessageBox, whose Length check then throws.
            string mes = MessageManager.smb.GetString(keyword);
            if (mes == null)
            {
                mes = StringManager.GetString(keyword);
            }

            return mes;
        }
        private static string GetString(string keyword)
        {
            // The string-key twin of the lookup above, with the same null fallback.
            string mes = MessageManager.smb.GetString(keyword);
            if (mes == null)
            {
                mes = StringManager.GetString(keyword);
            }

            return mes;
        }

        private static string GetString(KeyString keyword, object args0)
        {
            // The arguments go to both sources unchanged, so the fallback formats with the same
            // values.
            string mes = MessageManager.smb.GetString(keyword, args0);
            if (mes == null)
            {
                mes = StringManager.GetString(keyword, args0);
            }

            return mes;
        }
        private static string GetString(string keyword, object args0)
        {
            string mes = MessageManager.smb.GetString(keyword, args0);
            if (mes == null)
            {
                mes = StringManager.GetString(keyword, args0);
            }

            return mes;
        }
        
        private static string GetString(KeyString keyword, object args0, object args1)
        {
            string mes = MessageManager.smb.GetString(keyword, args0, args1);
            if (mes == null)
            {
                mes = StringManager.GetString(keyword, args0, args1);
            }

            return mes;
        }
        private static string GetString(string keyword, object args0, object args1)
        {
            string mes = MessageManager.smb.GetString(keyword, args0, args1);
            if (mes == null)
            {
                mes = StringManager.GetString(keyword, args0, args1);
            }

            return mes;
        }

        private static string GetString(KeyString keyword, object args0, object args1, object args2)
        {
            string mes = MessageManager.smb.GetString(keyword, args0, args1, args2);
            if (mes == null)
            {
                mes = StringManager.GetString(keyword, args0, args1, args2);
            }

            return mes;
        }
        private static string GetString(string keyword, object args0, object args1, object args2)
        {
            string mes = MessageManager.smb.GetString(keyword, args0, args1, args2);
            if (mes == null)
            {
                mes = StringManager.GetString(keyword, args0, args1, args2);
            }

            return mes;
        }
        private static string GetString(KeyString keyword, params object[] args)
        {
            // The params forms pass the whole array along. Calls with one to three arguments bind
            // to the fixed overloads above instead.
            string mes = MessageManager.smb.GetString(keyword, args);
            if (mes == null)
            {
                mes = StringManager.GetString(keyword, args);
            }

            return mes;
        }

        private static string GetString(string keyword, params object[] args)
        {
            string mes = MessageManager.smb.GetString(keyword, args);
            if (mes == null)
            {
                mes = StringManager.GetString(keyword, args);
            }

            return mes;
        }






	}

    /// <summary>
    /// WIN32 API のメッセージボックスの呼び出し用
    /// </summary>
    class PTMessageBox
    {
        // http://msdn.microsoft.com/ja-jp/library/cc364675.aspx
        const uint MB_ICONHAND = 0x00000010;
        /// <summary>
        /// The icon values share the 0xF0 bit range and ex_show tests that range for equality, so
        /// at most one icon flag may be set per call; for example, HAND | QUESTION gives 0x30,
        /// which reads as EXCLAMATION.
        /// </summary>
        const uint MB_ICONQUESTION = 0x00000020;
        const uint MB_ICONEXCLAMATION = 0x00000030;
        const uint MB_ICONASTERISK = 0x00000040;

        /// <summary>
        /// Button sets occupy the low four bits (0xF); zero there makes ex_show show a plain OK
        /// box.
        /// </summary>
        const uint MB_YESNOCANCEL = 0x00000003;
        const uint MB_YESNO = 0x00000004;

        /// <summary>
        /// Default-button values occupy the bits 0xF00; MB_DEFBUTTON1 is zero, so leaving it out
        /// gives the same result.
        /// </summary>
        const uint MB_DEFBUTTON1 = 0x00000000;
        const uint MB_DEFBUTTON2 = 0x00000100;
        const uint MB_DEFBUTTON3 = 0x00000200;

        const uint MB_TOPMOST = 0x00040000; // ウィンドウを常に表示

        /// <summary>
        /// Win32 return codes that ex_show produces from the DialogResult; any other result comes
        /// back as 1.
        /// </summary>
        const uint IDCANCEL = 0x00000002;
        const uint IDYES = 0x00000006;
        const uint IDNO = 0x00000007;

        /// <summary>
        /// A longer message is cut to its first 3000 characters before display; for example, a
        /// 3500-character message loses its last 500.
        /// </summary>
        public const int MaxMessageLength = 3000;

        /// <summary>
        /// MessageBoxW, shown through Windows Forms: the MB_ flags give the buttons, the icon and
        /// the default button, and the result is the IDxxx code of the button pressed.
        /// </summary>
        private static int ex_show(IntPtr hWnd, string text, string caption, uint type)
        {
            // Worked example: MB_ICONQUESTION | MB_YESNO | MB_DEFBUTTON2 is 0x124. Then 0x124 &
            // 0xF = 0x4 gives YesNo, & 0xF0 = 0x20 gives Question, and & 0xF00 = 0x100 gives
            // Button2.
            MessageBoxButtons buttons = (type & 0xF) == MB_YESNOCANCEL ? MessageBoxButtons.YesNoCancel
                : (type & 0xF) == MB_YESNO ? MessageBoxButtons.YesNo : MessageBoxButtons.OK;
            MessageBoxIcon icon = (type & 0xF0) == MB_ICONHAND ? MessageBoxIcon.Hand
                : (type & 0xF0) == MB_ICONQUESTION ? MessageBoxIcon.Question
                : (type & 0xF0) == MB_ICONEXCLAMATION ? MessageBoxIcon.Exclamation
                : (type & 0xF0) == MB_ICONASTERISK ? MessageBoxIcon.Asterisk : MessageBoxIcon.None;
            MessageBoxDefaultButton button = (type & 0xF00) == MB_DEFBUTTON3 ? MessageBoxDefaultButton.Button3
                : (type & 0xF00) == MB_DEFBUTTON2 ? MessageBoxDefaultButton.Button2 : MessageBoxDefaultButton.Button1;
            // Control.FromHandle returns null for IntPtr.Zero or for a handle that is not a
            // Windows Forms control of this process, and the box is then shown without an owner.
            Control owner = Control.FromHandle(hWnd);
            DialogResult result = (owner != null) ? MessageBox.Show(owner, text, caption, buttons, icon, button)
                : MessageBox.Show(text, caption, buttons, icon, button);
            // Results are turned back into Win32 IDs so callers can compare them with IDYES, IDNO
            // and IDCANCEL; OK and any other result give 1.
            return result == DialogResult.Yes ? (int)IDYES : result == DialogResult.No ? (int)IDNO
                : result == DialogResult.Cancel ? (int)IDCANCEL : 1;
        }

        /// <summary>
        /// プロセスの GetLastActivePopup 関数を API で取得します。
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "GetLastActivePopup")]
        public static extern IntPtr GetLastActivePopup(IntPtr hWnd);

        /// <summary>
        /// アクティブなウィンドウの取得；メインフォームの最後にアクティブなポップアップを優先
        /// </summary>
        public static IntPtr GetLastActiveWindow()
        {
            // With no main form there is no window to ask, so IntPtr.Zero is returned and ex_show
            // shows the box unowned.
            if (theApp.MainForm != null)
            {
                // GetLastActivePopup returns the main form's most recently active popup, or the
                // main form itself if there is none, so the box stacks above an open modal form.
                return GetLastActivePopup(theApp.MainForm.Handle);
            }
            else
            {
                return IntPtr.Zero;
            }
        }


        internal static void InfoMessageShow(string caption, string message)
        {
            // Callers without a window get the last active popup as owner.
            IntPtr owner = GetLastActiveWindow();

            InfoMessageShow(owner, caption, message);
        }
        internal static void InfoMessageShow(IntPtr owner, string caption, string message)
        {
            // Length is read first, so message must not be null; Substring keeps the first
            // MaxMessageLength characters.
            if (message.Length > PTMessageBox.MaxMessageLength)
            {
                message = message.Substring(0, PTMessageBox.MaxMessageLength);
            }

            // The return code is dropped, since an information box only has OK.
            PTMessageBox.ex_show(owner, message, caption,
                PTMessageBox.MB_TOPMOST | PTMessageBox.MB_ICONASTERISK);
        }

        internal static void WarningMessageShow(string caption, string message)
        {
            IntPtr owner = GetLastActiveWindow();

            WarningMessageShow(owner, caption, message);
        }
        internal static void WarningMessageShow(IntPtr owner, string caption, string message)
        {
            if (message.Length > PTMessageBox.MaxMessageLength)
            {
                message = message.Substring(0, PTMessageBox.MaxMessageLength);
            }

            // The same path as InfoMessageShow; only the icon flag differs.
            PTMessageBox.ex_show(owner, message, caption,
                PTMessageBox.MB_TOPMOST | PTMessageBox.MB_ICONEXCLAMATION);
        }

        internal static void ErrorMessageShow(string caption, string message)
        {
            IntPtr owner = GetLastActiveWindow();

            ErrorMessageShow(owner, caption, message);
        }
        internal static void ErrorMessageShow(IntPtr owner, string caption, string message)
        {
            if (message.Length > PTMessageBox.MaxMessageLength)
            {
                message = message.Substring(0, PTMessageBox.MaxMessageLength);
            }

            // The hand icon marks errors; the return code is dropped, as for the other OK boxes.
            PTMessageBox.ex_show(owner, message, caption,
                PTMessageBox.MB_TOPMOST | PTMessageBox.MB_ICONHAND);
        }

        internal static DialogResult YesNoMessageBase(string caption, string message, MessageBoxDefaultButton defaultButton)
        {
            // The owner comes from GetLastActiveWindow, as for the message-only boxes.
            IntPtr owner = PTMessageBox.GetLastActiveWindow();

            return YesNoMessageBase(owner, caption, message, defaultButton);
        }

        internal static DialogResult YesNoMessageBase(IntPtr owner, string caption, string message, MessageBoxDefaultButton defaultButton)
        {
            if (message.Length > PTMessageBox.MaxMessageLength)
            {
                message = message.Substring(0, PTMessageBox.MaxMessageLength);
            }

            // The branches differ only in the default-button flag; a defaultButton outside Button1
            // to Button3 falls through to the last branch and uses Button1.
            if (defaultButton == MessageBoxDefaultButton.Button1)
            {
                Int32 rc = PTMessageBox.ex_show(owner, message, caption,
                    PTMessageBox.MB_TOPMOST | PTMessageBox.MB_ICONQUESTION | PTMessageBox.MB_YESNO | PTMessageBox.MB_DEFBUTTON1);
                // Only IDYES counts as Yes; IDNO and the fallback code 1 both become No.
                if (rc != PTMessageBox.IDYES)
                {
                    return DialogResult.No;
                }
                else
                {
                    return DialogResult.Yes;
                }
            }
            else if (defaultButton == MessageBoxDefaultButton.Button2)
            {
                Int32 rc = PTMessageBox.ex_show(owner, message, caption,
                    PTMessageBox.MB_TOPMOST | PTMessageBox.MB_ICONQUESTION | PTMessageBox.MB_YESNO | PTMessageBox.MB_DEFBUTTON2);
                if (rc != PTMessageBox.IDYES)
                {
                    return DialogResult.No;
                }
                else
                {
                    return DialogResult.Yes;
                }
            }
            else if (defaultButton == MessageBoxDefaultButton.Button3)
            {
                Int32 rc = PTMessageBox.ex_show(owner, message, caption,
                    PTMessageBox.MB_TOPMOST | PTMessageBox.MB_ICONQUESTION | PTMessageBox.MB_YESNO | PTMessageBox.MB_DEFBUTTON3);
                if (rc != PTMessageBox.IDYES)
                {
                    return DialogResult.No;
                }
                else
                {
                    return DialogResult.Yes;
                }
            }
            else
            {
                // The fallback for any other enum value, identical to the Button1 branch.
                Int32 rc = PTMessageBox.ex_show(owner, message, caption,
                    PTMessageBox.MB_TOPMOST | PTMessageBox.MB_ICONQUESTION | PTMessageBox.MB_YESNO | PTMessageBox.MB_DEFBUTTON1);
                if (rc != PTMessageBox.IDYES)
                {
                    return DialogResult.No;
                }
                else
                {
                    return DialogResult.Yes;
                }
            }
        }

        internal static DialogResult YesNoCancelMessageBase(string caption, string message, MessageBoxDefaultButton defaultButton)
        {
            IntPtr owner = PTMessageBox.GetLastActiveWindow();

            return YesNoCancelMessageBase(owner, caption, message, defaultButton);
        }

        internal static DialogResult YesNoCancelMessageBase(IntPtr owner, string caption, string message, MessageBoxDefaultButton defaultButton)
        {
            // rc starts at 0 and is always overwritten by one of the branches below.
            Int32 rc = 0;
            if (message.Length > PTMessageBox.MaxMessageLength)
            {
                message = message.Substring(0, PTMessageBox.MaxMessageLength);
            }

            if (defaultButton == MessageBoxDefaultButton.Button1)
            {
                rc = PTMessageBox.ex_show(owner, message, caption,
                    PTMessageBox.MB_TOPMOST | PTMessageBox.MB_ICONQUESTION | PTMessageBox.MB_YESNOCANCEL | PTMessageBox.MB_DEFBUTTON1);
            }
            else if (defaultButton == MessageBoxDefaultButton.Button2)
            {
                rc = PTMessageBox.ex_show(owner, message, caption,
                    PTMessageBox.MB_TOPMOST | PTMessageBox.MB_ICONQUESTION | PTMessageBox.MB_YESNOCANCEL | PTMessageBox.MB_DEFBUTTON2);
            }
            else if (defaultButton == MessageBoxDefaultButton.Button3)
            {
                rc = PTMessageBox.ex_show(owner, message, caption,
                    PTMessageBox.MB_TOPMOST | PTMessageBox.MB_ICONQUESTION | PTMessageBox.MB_YESNOCANCEL | PTMessageBox.MB_DEFBUTTON3);
            }
            else
            {
                rc = PTMessageBox.ex_show(owner, message, caption,
                    PTMessageBox.MB_TOPMOST | PTMessageBox.MB_ICONQUESTION | PTMessageBox.MB_YESNOCANCEL | PTMessageBox.MB_DEFBUTTON1);
            }
            // IDYES, IDNO and IDCANCEL map to their DialogResult; the fallback code 1 from ex_show
            // lands in the last branch.
            if (rc == PTMessageBox.IDYES)
            {
                return DialogResult.Yes;
            }
            else if (rc == PTMessageBox.IDNO)
            {
                return DialogResult.No;
            }
            else if (rc == PTMessageBox.IDCANCEL)
            {
                return DialogResult.Cancel;
            }
            else
            {
                // その他の戻り値は Yes として扱う
                return DialogResult.Yes;
            }

        }
    }
}
