/*
 * Parses the command line into a processing mode, a protocol directory, a driver or list file
 * name, a language and a set of option flags. The first problem found is recorded as a message.
 * The constructor runs AnalizeArgs once; IsValid reports its result and ErrorArg holds the usage
 * text or the reason for failure. Switches are case-insensitive and stored lower-case in Options.
 * The only upper-case keys are R, added by -rebuild, and Q, added by -rebuild and by -f; other
 * code tests for these.
 */
using System;
using System.Collections;

namespace UpdatePlcInfo
{
	/// <summary>
	/// アップデートツールの起動パラメータを扱うクラス
	/// </summary>
	public class WakeupParam
	{
		private bool _isOk;
		private ProcessingMode _mode;
		private string _errArg;
		private string _protocolDir;
		private string _driverName;
		private string _fileName;
		private string _langName;
		/// <summary>
		/// Keys are switch names and every value is true, so only the presence of a key matters.
		/// </summary>
		private Hashtable _options;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="args">Main関数の引数</param>
		public WakeupParam(string[] args)
		{
			_isOk = false;
			_mode = ProcessingMode.DIRECT_MODE;
			_errArg = null;
			_protocolDir = null;
			_driverName = null;
			_fileName = null;
			_langName = null;
			_options = new Hashtable();

			// With no arguments, the usage text becomes the error, with the namespace filled into
			// both of its format slots.
			if (args.Length == 0)
			{
				_errArg = string.Format(Resources.ConstValue.UsageMessage, this.GetType().Namespace,
					this.GetType().Namespace);
				return;
			}

			_isOk = this.AnalizeArgs(args);
		}

		/// <summary>
		/// 起動パラメータの正当性を示すフラグ
		/// </summary>
		public bool IsValid
		{
			get
			{
				return _isOk;
			}
		}

		/// <summary>
		/// ダイレクトモードか
		/// </summary>
		public bool IsDirectMode
		{
			get
			{
				if (_mode != ProcessingMode.DIRECT_MODE)
				{
					return false;
				}

				return true;
			}
		}

		/// <summary>
		/// 一括モードか
		/// </summary>
		public bool IsFileMode
		{
			get
			{
				if (_mode != ProcessingMode.FILE_MODE)
				{
					return false;
				}

				return true;
			}
		}

		/// <summary>
		/// 処理モード
		/// </summary>
		public ProcessingMode Mode
		{
			get
			{
				return _mode;
			}
		}

		/// <summary>
		/// コマンドライン引数の正当性を示すフラグ
		/// </summary>
		public string ErrorArg
		{
			get
			{
				return _errArg;
			}
		}

		/// <summary>
		/// プロトコルドライバ格納ルートディレクトリ
		/// </summary>
		public string ProtocolDir
		{
			get
			{
				return _protocolDir;
			}
		}

		/// <summary>
		/// 情報更新を行うプロトコルドライバのDLL名
		/// </summary>
		public string DriverName
		{
			get
			{
				return _driverName;
			}
		}

		/// <summary>
		/// 情報削除を行うファイル名
		/// </summary>
		public string FileName
		{
			get
			{
				return _fileName;
			}
		}

		/// <summary>
		/// 言語名
		/// </summary>
		public string LanguageName
		{
			get
			{
				return _langName;
			}
		}

		/// <summary>
		/// コンソールモードか
		/// </summary>
		public bool IsConsoleMode
		{
			get
			{
				if (_options.Contains("c") == false)
				{
					return false;
				}

				return true;
			}
		}

		/// <summary>
		/// 静音モードか
		/// </summary>
		public bool IsQuietMode
		{
			get
			{
				// Q comes from -f or -rebuild, and q from an explicit -q.
				if (_options.Contains("q") == false && _options.Contains("Q") == false)
				{
					return false;
				}

				return true;
			}
		}

		/// <summary>
		/// ログファイル制限モードか
		/// </summary>
		public bool IsGovernLogFileMode
		{
			get
			{
				if (_options.Contains("nl") == false)
				{
					return false;
				}

				return true;
			}
		}

		/// <summary>
		/// ステータスファイル制限モードか
		/// </summary>
		public bool IsGovernStatusFileMode
		{
			get
			{
				if (_options.Contains("ns") == false)
				{
					return false;
				}

				return true;
			}
		}

		/// <summary>
		/// オプション全集合
		/// </summary>
		public Hashtable Options
		{
			get
			{
				return _options;
			}
		}
		/// <summary>
		/// コマンドライン引数を分析する
		/// </summary>
		/// <param name="args">
		/// アプリケーション起動時の引数
		/// </param>
		private bool AnalizeArgs(string[] args)
		{
			string prevSwitch = string.Empty;
			string curSwitch;

			foreach (string arg in args)
			{
				if (arg.StartsWith("-") == true)
				{
					// The switch name without the dash, lower-cased: -C gives c and -NL gives nl.
					curSwitch = arg.Substring(1, arg.Length - 1).ToLower();

					/* arg == -rebuild だったら、-R -Q オプションの指定にする */
					if (arg.ToLower().StartsWith("-rebuild"))
					{
						// Any argument starting with -rebuild adds R and Q and leaves prevSwitch
						// unchanged.
						_options.Add("R", true);
						_options.Add("Q", true);
					}
					else
					{
						// -f switches to file mode and implies quiet; the next plain argument is
						// taken as the file name.
						if (curSwitch.Equals("f"))
						{
							if (_options.Contains(curSwitch) == true)
							{
								_errArg = Resources.ConstValue.Argument_F_Overlap;
								return false;
							}

							_options.Add(curSwitch, true);
							_mode = ProcessingMode.FILE_MODE;
							_options.Add("Q", true);
						}
						else if (curSwitch.Equals("c") && !prevSwitch.Equals("f") && !prevSwitch.Equals("l"))
						{
							// c, and q below, are accepted only when no file name or language name
							// is pending after -f or -l. Otherwise they fall through to the
							// illegal-argument branch.
							if (_options.Contains(curSwitch) == true)
							{
								_errArg = Resources.ConstValue.Argument_C_Overlap;
								return false;
							}

							_options.Add(curSwitch, true);
						}
						else if (curSwitch.Equals("q") && !prevSwitch.Equals("f") && !prevSwitch.Equals("l"))
						{
							if (_options.Contains(curSwitch) == true)
							{
								_errArg = Resources.ConstValue.Argument_Q_Overlap;
								return false;
							}

							_options.Add(curSwitch, true);
						}
						else if (curSwitch.Equals("l") && !prevSwitch.Equals("f"))
						{
							// l is refused right after -f; the next plain argument becomes the
							// language.
							if (_options.Contains(curSwitch) == true)
							{
								_errArg = Resources.ConstValue.Argument_L_Overlap;
								return false;
							}

							_options.Add(curSwitch, true);
						}
						else if (curSwitch.Equals("nl"))
						{
							if (_options.Contains(curSwitch) == true)
							{
								// A repeated nl or ns reports the same overlap message as a
								// repeated l.
								_errArg = Resources.ConstValue.Argument_L_Overlap;
								return false;
							}

							_options.Add(curSwitch, true);
						}
						else if (curSwitch.Equals("ns"))
						{
							if (_options.Contains(curSwitch) == true)
							{
								_errArg = Resources.ConstValue.Argument_L_Overlap;
								return false;
							}

							_options.Add(curSwitch, true);
						}
						else
						{
							_errArg = string.Format(Resources.ConstValue.IllegalArgument, arg);
							return false;
						}

						// Remembered so that the next plain argument can be claimed as a file name
						// or language name.
						prevSwitch = curSwitch;
					}
				}
				/* 引数がスイッチでない場合 */
				else
				{
					/* 一括版の場合 */
					if (prevSwitch.Equals("f") && _fileName == null)
					{
						// Only the first argument after -f is taken as the file name. If a driver
						// name was given earlier, file mode rejects it.
						_fileName = arg;
						prevSwitch = string.Empty;

						if (_driverName != null)
						{
							_errArg = Resources.ConstValue.ExistDriverNameOnFileMode;
							return false;
						}

						continue;
					}

					/* 言語名 */
					if (prevSwitch.Equals("l") && _langName == null)
					{
						_langName = arg;
						prevSwitch = string.Empty;

						continue;
					}

					// Plain arguments not claimed by -f or -l fill the protocol directory first
					// and then the driver name; a third one is reported as the error. Example:
					// C:\Proto drv.dll -l ja gives directory C:\Proto, driver drv.dll and language
					// ja.
					if (!prevSwitch.Equals("f") && !prevSwitch.Equals("l") && _protocolDir == null)
					{
						_protocolDir = arg;
					}
					else if (!prevSwitch.Equals("f") && !prevSwitch.Equals("l") && _driverName == null)
					{
						_driverName = arg;
					}
					else
					{
						_errArg = arg;
						return false;
					}
				}
			}

			// The protocol directory is required in every mode, and -l must be followed by a name.
			if (_protocolDir == null)
			{
				_errArg = Resources.ConstValue.NothingProtocolDirectory;
				return false;
			}

			if (this.Options.Contains("l") && _langName == null)
			{
				_errArg = Resources.ConstValue.NothingLangName;
				return false;
			}

			// With -rebuild, neither a driver name nor a file name is required. Otherwise direct
			// mode needs the driver name and file mode needs the list file.
			if (this.Options.Contains("R") == false)
			{
				if (_mode == ProcessingMode.DIRECT_MODE)
				{
					if (_driverName == null)
					{
						_errArg = Resources.ConstValue.NothingDriverName;
						return false;
					}
				}
				else
				{
					if (_fileName == null)
					{
						_errArg = Resources.ConstValue.NothingFileName;
						return false;
					}
				}
			}
			return true;
		}
	}
}
